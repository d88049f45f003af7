/*
 * Maintains raw-material rows in the MT_ycl table from a form with a searchable grid, keyed by the
 * code column. rRest, or the no-picture filter, fills the grid from the search box text. The
 * toolbar handlers read the selected rows' codes from the 原料编码 column. Adding, copying and editing
 * go through the P1002B dialog and store its picture as JPEG bytes, while deleting removes the
 * selected codes. An Excel import is previewed in P1001A and then updates or inserts each code,
 * and barcodes of the selected codes are printed through a hidden barcode control. Each successful
 * write reloads the grid with rRest, and on load rRut sets the buttons from the user's privileges
 * before the first rRest.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using Common;
using DBUtility;
using System.ComponentModel;
using System.Text;
using System.Drawing.Imaging;

namespace UIProduct
{
    public partial class P1002 : BaseForm.FormBase
    {
        private IContainer components = null;
        /// <summary>
        /// Read from ClassTools.ConnStr when the form is constructed, and used by both grid queries
        /// to open a new connection on each load.
        /// </summary>
        string connStr = DBUtility.ClassTools.ConnStr;
        private BindingNavigator bindingNavigator1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton but_add;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton but_Edit;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton but_copy;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton but_del;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton toolStripButton1;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton but_exit;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv1;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv2;
        private DevExpress.XtraEditors.SearchControl searchControl1;
        private Cobainsoft.Windows.Forms.BarcodeControl barcodeControl1;
        /// <summary>
        /// Holds the privilege row returned by CheckUserPrivilage in rRut; its write_ and delete_
        /// flags decide which toolbar buttons stay enabled.
        /// </summary>
        private Model.sys_role_progModel sys_role_progModel = new Model.sys_role_progModel();
        private BLL.sys_role_progBLL sys_role_prog = new BLL.sys_role_progBLL();
        /// <summary>
        /// Key for this form in the privilege lookup, passed together with the current user id.
        /// </summary>
        public string form_id = "P1002";
        private OpenFileDialog openFileDialog1;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ToolStripSeparator toolStripSeparator7;

 
        #region//释放资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        public P1002()
        {
            InitializeComponent();
        }
        #region//系统权限
        /// <summary>
        /// 常规菜单：退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void but_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        public void rRest()
        {

            // Matches the search text anywhere in the code or the spec. An empty key gives '%%',
            // which lists every row whose code or spec is not NULL. The Chinese aliases are the
            // grid captions, and the print, copy, edit and delete handlers read cells by 原料编码.
            string sqlStr = "select a.ycode  as 原料编码,ygg as 原料规格,y_len as 原料长度,y_pic as 图片,yremark as 备注 from MT_ycl as a where a.ycode like '%'+@key+'%' or a.ygg like '%'+@key+'%' order by ycode";
            // Filled inside the try. If the query fails, the method returns before rebinding, so
            // the grid keeps showing its previous rows.
            DataSet ds = new DataSet();
            SqlConnection conn = new SqlConnection(connStr);
            try
            {
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = conn;
                myCommand.CommandText = sqlStr;
                // A null search text is sent as an empty key, which turns both LIKE patterns into
                // '%%'.
                myCommand.Parameters.AddWithValue("@key", this.searchControl1.Text ?? "");
                conn.Open();
                SqlDataAdapter myCommand1 = new SqlDataAdapter(myCommand);
                myCommand1.Fill(ds, "dt1");

            }
            catch (Exception err)
            {
                MessageBoxEx.ShowErrorBox("错误:" + err.Message);
                return;
            }
            finally
            {
                if (conn != null)
                    conn.Dispose();
            }
            // Clearing the columns lets the grid build new ones from the freshly bound table's
            // aliases. This matters because rRest and toolStripButton4_Click bind tables with
            // different captions.
            this.dgv1.Columns.Clear();
            this.dgv1.GroupSummary.Clear();
            gridControl1.DataSource = ds.Tables[0];
        }
        /// <summary>
        /// 根据权限限制用户操作
        /// </summary>
        public void rRut()
        {
            // Every button is enabled first so that the flags below only ever switch buttons off.
            // Print, refresh and the no-picture list are never disabled here.
            but_exit.Enabled = true;
            but_add.Enabled = true;
            but_copy.Enabled = true;
            but_del.Enabled = true;
            but_Edit.Enabled = true;
            but_exit.Enabled = true;
            toolStripButton1.Enabled = true;
            toolStripButton2.Enabled = true;
            sys_role_progModel = sys_role_prog.CheckUserPrivilage(Model.SysComm.sys_uid, form_id);
            // A write_ of 0 disables every button that writes through the dialog or the import:
            // add, copy, edit and Excel import.
            if (sys_role_progModel.write_ == 0)
            {
                but_add.Enabled = false;
                but_copy.Enabled = false;
                but_Edit.Enabled = false;
                toolStripButton1.Enabled = false;
            }
            if (sys_role_progModel.delete_ == 0)
            {
                but_del.Enabled = false;
            }

        }
        #endregion
        #region//初始化外观
        /// <summary>
        /// Privileges are applied before the first load, so the buttons are already limited when
        /// the rows appear.
        /// </summary>
        private void P1001_Load(object sender, EventArgs e)
        {
            rRut();//调用权限
            rRest();
        }
        private void searchControl1_Properties_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter triggers a reload; other keys just edit the search text.
            if (e.KeyCode == Keys.Enter)
            {
                rRest();
            }

        }

        #endregion
        #region 删除数据
        private void but_del_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除选中数据吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                List<CommandInfo> sq = new List<CommandInfo>();
                int[] rows = this.dgv1.GetSelectedRows();
                // One parameterised delete is queued per selected row, and all of them are passed
                // together to a single ExecuteSqlTran call. With nothing selected the list stays
                // empty and no message is shown.
                for (int i = 0; i < rows.Length; i++)
                {
                    StringBuilder strSql = new StringBuilder();
                    strSql.Append(" delete from MT_ycl where ycode=@ycode");
                    SqlParameter[] parameters = {
					new SqlParameter("@ycode", SqlDbType.VarChar,30)         };
                    // The key is the trimmed display text of the 原料编码 cell, sent as a VarChar of
                    // length 30.
                    parameters[0].Value = dgv1.GetRowCellDisplayText(rows[i], "原料编码").ToString().Trim();
                    sq.Add(new CommandInfo(strSql.ToString(), parameters));
                }
                if (sq.Count > 0)
                {
                    try
                    {
                        DbHelperSQL.ExecuteSqlTran(sq);
                        rRest();
                        MessageBox.Show("删除成功！");
                    }
                    catch (Exception)
                    {
                        // On failure the grid is not reloaded, so it still shows the rows as they
                        // were before the delete.
                        MessageBox.Show("删除失败！");
                    }
                }
            }
        }
        #endregion
        #region  打印条码
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            int[] rows = this.dgv1.GetSelectedRows();
            if (rows.Length < 1)
            {
                MessageBox.Show("请选择一条数据进行打印");
                return;
            }
            if (MessageBox.Show("确定打印选中数据吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                PrintDialog p = new PrintDialog();
                // The dialog only supplies the printer name; each row is then printed on its own
                // PrintDocument sent to that printer.
                if (p.ShowDialog()== DialogResult.OK)
                {
                    for (int i = 0; i < rows.Length; i++)
                    {
                        PrintDocument pd = new PrintDocument();
                        // PaperSize takes hundredths of an inch, so 400 by 200 gives a 4 by 2 inch
                        // label.
                        PaperSize ps = new PaperSize("First custom size", 400, 200);
                        pd.DefaultPageSettings.PaperSize = ps;
                        pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
                        PrintPreviewDialog ppd = new PrintPreviewDialog();
                        ppd.Document = pd;
                        // The hidden barcode control is loaded with this row's code before Print.
                        // pd_PrintPage reads the control while Print runs, so each document draws
                        // its own row's code.
                        barcodeControl1.Data = dgv1.GetRowCellDisplayText(rows[i], "原料编码").ToString().Trim();
                        barcodeControl1.Caption = dgv1.GetRowCellDisplayText(rows[i], "原料编码").ToString().Trim();
                        // StandardPrintController prints without the page-progress status window.
                        PrintController printController = new StandardPrintController();
                        pd.PrintController = printController;
                        pd.PrinterSettings.PrinterName = p.PrinterSettings.PrinterName;
                        pd.Print();
                    }
                }
            }
        }
        void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Draws the hidden barcode control's current data onto the page, at its client
            // rectangle shifted 20 right and 20 up.
            Graphics g = e.Graphics;
            Rectangle rect = barcodeControl1.ClientRectangle;
            rect = new Rectangle(rect.X + 20, rect.Y - 20, rect.Width, rect.Height);
            barcodeControl1.Draw(g, rect, GraphicsUnit.Inch, 0.01F, 0, null);
        }
        #endregion
        /// <summary>
        /// Turns null into DBNull.Value, because a SqlParameter whose Value is null is not sent as
        /// SQL NULL.
        /// </summary>
        public static object SqlNull(object obj)
        {
            if (obj == null)
                return DBNull.Value;
            else
                return obj;
        }
        /// <summary>
        /// Re-encodes the image as JPEG and returns the bytes. When the image is null, Save throws,
        /// and the callers catch that and store no picture.
        /// </summary>
        byte[] GetImageBytes(Image image)
        {
            MemoryStream stream = new MemoryStream();
            image.Save(stream, ImageFormat.Jpeg);// 如若不指定 ImageFormat，出来的图片和Stream中数据不一样
            byte[] bytes = new byte[stream.Length];
            // Saving leaves the position at the end of the stream, so it is rewound before the
            // bytes are read back.
            stream.Position = 0;
            stream.Read(bytes, 0, bytes.Length);
            stream.Close();
            return bytes;
        }

        private void but_add_Click(object sender, EventArgs e)
        {
            // Opens P1002B with mode 新增 and an empty code. The insert below runs only if the
            // dialog returns OK.
            P1002B m = new P1002B("新增", "");
            if (m.ShowDialog() == DialogResult.OK)
            {
          
                Byte[] imgByte = null;
                try
                {
                    // If the dialog has no picture or the encoding throws, the empty catch leaves
                    // imgByte null, and SqlNull then writes NULL into y_pic.
                    imgByte = GetImageBytes(m.pictureEdit1.Image);
                }
                catch
                { }
                List<CommandInfo> sq = new List<CommandInfo>();
                SqlParameter[] parameters = {
					new SqlParameter("@ycode", m.textEdit1.Text.Trim()),
                    new SqlParameter("@ygg", m.textEdit3.Text.Trim()),
					new SqlParameter("@y_pic", SqlDbType.Image),
                    new SqlParameter("@yremark", m.textEdit8.Text.Trim()),
                    new SqlParameter("@y_len",m.textEdit9.Text.Trim()==""?"0":m.textEdit9.Text.Trim()),
                      };
                parameters[2].Value = SqlNull(imgByte);

                StringBuilder strSql = new StringBuilder();
                strSql.Append(@"insert into MT_ycl(ycode,ygg,y_len,yremark,y_pic) values
                            (@ycode,@ygg,@y_len,@yremark,@y_pic)");
                sq.Add(new CommandInfo(strSql.ToString(), parameters));
                if (sq.Count > 0)
                {
                    try
                    {
                        DbHelperSQL.ExecuteSqlTran(sq);
                        rRest();
                        MessageBox.Show("保存成功！");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("保存失敗！"+ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Copy opens P1002B in 新增 mode with the first selected row's code. Its result is saved
        /// with an insert, so it creates a new row rather than changing the source row.
        /// </summary>
        private void but_copy_Click(object sender, EventArgs e)
        {
            int[] rows = this.dgv1.GetSelectedRows();
            if (rows.Length < 1)
            {
                MessageBox.Show("请选择一条数据进行复制");
                return;
            }
            P1002B m = new P1002B("新增", dgv1.GetRowCellDisplayText(rows[0], "原料编码").ToString().Trim());
            if (m.ShowDialog() == DialogResult.OK)
            {
                Byte[] imgByte = null;
                try
                {
                    imgByte = GetImageBytes(m.pictureEdit1.Image);
                }
                catch
                { }
                List<CommandInfo> sq = new List<CommandInfo>();
                SqlParameter[] parameters = {
					new SqlParameter("@ycode", m.textEdit1.Text.Trim()),
                    new SqlParameter("@ygg", m.textEdit3.Text.Trim()),
					new SqlParameter("@y_pic", SqlDbType.Image),
                    new SqlParameter("@yremark", m.textEdit8.Text.Trim()),
                    new SqlParameter("@y_len",m.textEdit9.Text.Trim()==""?"0":m.textEdit9.Text.Trim()),
                      };
                parameters[2].Value = SqlNull(imgByte);

                StringBuilder strSql = new StringBuilder();
                strSql.Append(@"insert into MT_ycl(ycode,ygg,y_len,yremark,y_pic) values
                            (@ycode,@ygg,@y_len,@yremark,@y_pic)");
                sq.Add(new CommandInfo(strSql.ToString(), parameters));
                if (sq.Count > 0)
                {
                    try
                    {
                        DbHelperSQL.ExecuteSqlTran(sq);
                        rRest();
                        MessageBox.Show("保存成功！");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("保存失敗！"+ex.Message);
                    }
                }
            }
        }

        private void but_Edit_Click(object sender, EventArgs e)
        {
            int[] rows = this.dgv1.GetSelectedRows();
            if (rows.Length < 1)
            {
                MessageBox.Show("请选择一条数据进行修改");
                return;
            }
            // Only the first selected row is opened, even when several are selected.
            P1002B m = new P1002B("修改", dgv1.GetRowCellDisplayText(rows[0], "原料编码").ToString().Trim());
            if (m.ShowDialog() == DialogResult.OK)
            {
                Byte[] imgByte = null;
                try
                {
                    imgByte = GetImageBytes(m.pictureEdit1.Image);
                }
                catch
                { }
                List<CommandInfo> sq = new List<CommandInfo>();
                SqlParameter[] parameters = {
					new SqlParameter("@ycode", m.textEdit1.Text.Trim()),
                    new SqlParameter("@ygg", m.textEdit3.Text.Trim()),
					new SqlParameter("@y_pic", SqlDbType.Image),
                    new SqlParameter("@yremark", m.textEdit8.Text.Trim()),
                    new SqlParameter("@y_len",m.textEdit9.Text.Trim()==""?"0":m.textEdit9.Text.Trim()),
                      };
                parameters[2].Value = SqlNull(imgByte);

                StringBuilder strSql = new StringBuilder();
                // The row is matched by the code read back from the dialog. All four other columns
                // are overwritten, including y_pic, which becomes NULL when the dialog has no
                // picture.
                strSql.Append(@"update MT_ycl set ygg=@ygg,yremark=@yremark,y_len=@y_len,y_pic=@y_pic where ycode=@ycode");
                sq.Add(new CommandInfo(strSql.ToString(), parameters));
                if (sq.Count > 0)
                {
                    try
                    {
                        DbHelperSQL.ExecuteSqlTran(sq);
                        rRest();
                        MessageBox.Show("保存成功！");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("保存失敗！" + ex.Message);
                    }
                }
            }
        }
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
                // The return value is ignored: the import runs in openFileDialog1_FileOk, which is
                // raised only when a file is accepted.
                openFileDialog1.ShowDialog();    
        }

        /// <summary>
        /// Reads the first sheet into a table of strings. Row 0 gives the column names, and each
        /// later row whose cells are all empty is dropped. A file whose extension is neither .xls
        /// nor .xlsx yields an empty table with no columns.
        /// </summary>
        public static DataTable ImportExcel(string filePath)
        {
            DataTable dt = new DataTable();
            using (FileStream fileStream = File.OpenRead(filePath))
            {
                NPOI.SS.UserModel.IWorkbook wd = null;
                string FilenameAndDiretoryName = filePath.Substring(filePath.LastIndexOf(".")).ToLower();
                if (FilenameAndDiretoryName == ".xlsx"
                || FilenameAndDiretoryName == ".xls")
                {
                    if (FilenameAndDiretoryName == ".xlsx")
                    {
                        // .xlsx files are opened with the XSSF workbook and .xls files with the
                        // HSSF workbook.
                        wd = new NPOI.XSSF.UserModel.XSSFWorkbook(fileStream);
                    }
                    else
                    {
                        wd = new NPOI.HSSF.UserModel.HSSFWorkbook(fileStream);
                    }
                    NPOI.SS.UserModel.ISheet sheet = wd.GetSheetAt(0);
                    NPOI.SS.UserModel.IRow row_title = sheet.GetRow(0);
                    //定义列
                    for (int j = row_title.FirstCellNum; j < row_title.Cells.Count; j++)
                    {
                        // Header cells are read with StringCellValue, so each header text becomes
                        // a column name that the import handler looks up later.
                        DataColumn datacolumn = new DataColumn(row_title.GetCell(j).StringCellValue);
                        dt.Columns.Add(datacolumn);
                    }
                    //定义行
                    for (int i = 1; i <= sheet.LastRowNum; i++)
                    {
                        bool isdtnull = false;
                        DataRow datarow = dt.NewRow();
                        NPOI.SS.UserModel.IRow row_value = sheet.GetRow(i);
                        // Cells are read by index from 0 up to the column count. A missing row or
                        // cell becomes an empty string through GetCellValue.
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            NPOI.SS.UserModel.ICell icell = row_value?.GetCell(j);
                            datarow[j] = GetCellValue(sheet.GetRow(i)?.GetCell(j));
                            // The flag becomes true as soon as any cell has text, so a row is kept
                            // if at least one of its cells is non-empty.
                            if (datarow[j].ToString() != "")
                                isdtnull = true;
                        }
                        //行添加列
                        if (isdtnull)
                            dt.Rows.Add(datarow);
                    }
                }
            }
            return dt;
        }
        /// <summary>
        /// Converts one cell to text by its type. A null or blank cell gives an empty string, which
        /// ImportExcel treats as no data.
        /// </summary>
        private static string GetCellValue(NPOI.SS.UserModel.ICell cell)
        {
            if (cell == null)
                return string.Empty;
            switch (cell.CellType)
            {
                case NPOI.SS.UserModel.CellType.Blank:
                    return string.Empty;
                case NPOI.SS.UserModel.CellType.Boolean:
                    return cell.BooleanCellValue.ToString();
                case NPOI.SS.UserModel.CellType.Error:
                    return cell.ErrorCellValue.ToString();
                case NPOI.SS.UserModel.CellType.Formula:
                    try
                    {
                        // EvaluateInCell replaces the formula with its computed result in the
                        // in-memory workbook, and the cell's text is then returned trimmed.
                        NPOI.SS.UserModel.IFormulaEvaluator eva = cell.Sheet.Workbook.GetCreationHelper().CreateFormulaEvaluator();
                        eva.EvaluateInCell(cell);
                        return cell.ToString().Trim();
                    }
                    catch
                    {
                        return cell.NumericCellValue.ToString();
                    }
                case NPOI.SS.UserModel.CellType.Numeric:
                    // Numeric cells with a date format are returned as a DateTime string in the
                    // current culture; all other numeric cells are returned as numbers.
                    if (NPOI.SS.UserModel.DateUtil.IsCellDateFormatted(cell))
                    {
                        return cell.DateCellValue.ToString();
                    }
                    return cell.NumericCellValue.ToString();
                case NPOI.SS.UserModel.CellType.String:
                    return cell.StringCellValue;
            }
            return cell.ToString();
        }

        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            DataTable dt = ImportExcel(openFileDialog1.FileName);
            if (dt.Rows.Count > 0)
            {
                // Only 原料编码 is checked here. A file without 原料规格 or 原料长度 fails when those columns
                // are read below, and that failure is caught by the outer handler.
                if (!dt.Columns.Contains("原料编码") )
                {
                    MessageBox.Show("EXCEL格式错误！");
                    return;
                }
                P1001A pp = new P1001A();
                // The parsed table is shown in P1001A for preview. Nothing is written unless that
                // dialog returns OK.
                pp.dgv2.DataSource = dt;
                if (pp.ShowDialog() == DialogResult.OK)
                {
                    List<CommandInfo> sq = new List<CommandInfo>();
                    try
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Rows with a blank code are skipped.
                            if (dt.Rows[i]["原料编码"].ToString().Trim() != "")
                            {
                                SqlParameter[] parameters = {
                                        new SqlParameter("@ycode", dt.Rows[i]["原料编码"].ToString()),
                                        new SqlParameter("@ygg",dt.Rows[i]["原料规格"].ToString() ),
                                        new SqlParameter("@y_len",  Common.CommFunc.ConvertDBNullToDecimal(dt.Rows[i]["原料长度"].ToString()))
                                      };
                                StringBuilder strSql = new StringBuilder();
                                // Whether a code already exists is checked against the table while
                                // the batch is being built. So if a code appears twice in the file
                                // and is not yet in the table, both of its rows are queued as
                                // inserts.
                                if (DbHelperSQL.Exists("select count(*) from MT_ycl where ycode='" + dt.Rows[i]["原料编码"].ToString().Replace("'", "''") + "'"))
                                {
                                    // Existing codes get only their spec and length updated, so
                                    // their picture and remark are kept. New codes are inserted
                                    // without a picture or remark.
                                    strSql.Append(@"update MT_ycl set ygg=@ygg,y_len=@y_len where ycode=@ycode");
                                }
                                else
                                {
                                    strSql.Append(@"insert into MT_ycl(ycode,ygg,y_len) values
                            (@ycode,@ygg,@y_len)");
                                   
                                }
                                sq.Add(new CommandInfo(strSql.ToString(), parameters));
                            }
                        }
                        if (sq.Count > 0)
                        {
                            try
                            {
                                DbHelperSQL.ExecuteSqlTran(sq);
                                rRest();
                                MessageBox.Show("成功导入！");
                            }
                            catch (Exception ex)
                            {
                                // Failures from running the batch show the full exception text,
                                // while failures from building the batch fall to the outer catch
                                // below.
                                MessageBox.Show("导入失败！" + ex.ToString());
                            }
                        }
                    }
                    catch
                    {
                        MessageBox.Show("导入有错，请检查！");
                    }
                }
            }
            else
            {
                // Also reached when the extension is not accepted, since ImportExcel then returns
                // an empty table.
                MessageBox.Show("所选的EXCEL不存在数据");
            }
        }

        /// <summary>
        /// Reloads the normal list, which also replaces the no-picture list.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            rRest();
        }

        /// <summary>
        /// Leaving the search box reloads the grid, even if the text has not changed.
        /// </summary>
        private void searchControl1_Properties_Leave(object sender, EventArgs e)
        {
            rRest();
        }

        /// <summary>
        /// Lists only rows without a picture, filtered by the same search text. The parentheses
        /// around the two LIKE tests are required: AND binds tighter than OR, so without them a
        /// code match would be listed even when it has a picture. The code column has the same
        /// caption 原料编码 as in rRest, which every handler reads; the other captions differ from
        /// rRest's.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)//点击查看没有图片信息的
        {   string sqlStr = "select a.ycode  as 原料编码,ygg as 规格,y_len as 产品长度,y_pic as 图片,yremark as 备注 from MT_ycl as a where y_pic is null and (a.ycode like '%'+@key+'%' or a.ygg like '%'+@key+'%') order by ycode";
            DataSet ds = new DataSet();
            SqlConnection conn = new SqlConnection(connStr);
            try
            {
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = conn;
                myCommand.CommandText = sqlStr;
                myCommand.Parameters.AddWithValue("@key", this.searchControl1.Text ?? "");
                conn.Open();
                SqlDataAdapter myCommand1 = new SqlDataAdapter(myCommand);
                myCommand1.Fill(ds, "dt1");
            }
            catch (Exception err)
            {
                MessageBoxEx.ShowErrorBox("错误:" + err.Message);
                return;
            }
            finally
            {
                if (conn != null)
                    conn.Dispose();
            }
            this.dgv1.Columns.Clear();
            this.dgv1.GroupSummary.Clear();
            gridControl1.DataSource = ds.Tables[0];
        }

        #region  Windows 窗体设计器生成的代码

        /// <summary>
        ///    设计器支持所需的方法 - 不要使用代码编辑器修改
        ///    此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(P1002));
            this.dgv2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.dgv1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.but_add = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.but_Edit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.but_copy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.but_del = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.but_exit = new System.Windows.Forms.ToolStripButton();
            this.searchControl1 = new DevExpress.XtraEditors.SearchControl();
            this.barcodeControl1 = new Cobainsoft.Windows.Forms.BarcodeControl();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv2
            // 
            this.dgv2.GridControl = this.gridControl1;
            this.dgv2.Name = "dgv2";
            this.dgv2.OptionsBehavior.ReadOnly = true;
            this.dgv2.OptionsView.ShowGroupPanel = false;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.dgv2;
            gridLevelNode1.RelationName = "工序单价";
            this.gridControl1.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControl1.Location = new System.Drawing.Point(0, 25);
            this.gridControl1.MainView = this.dgv1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(930, 519);
            this.gridControl1.TabIndex = 5;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv1,
            this.dgv2});
            // 
            // dgv1
            // 
            this.dgv1.GridControl = this.gridControl1;
            this.dgv1.Name = "dgv1";
            this.dgv1.OptionsBehavior.ReadOnly = true;
            this.dgv1.OptionsSelection.MultiSelect = true;
            this.dgv1.OptionsView.RowAutoHeight = true;
            this.dgv1.OptionsView.ShowGroupPanel = false;
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = null;
            this.bindingNavigator1.CountItem = null;
            this.bindingNavigator1.DeleteItem = null;
            this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator3,
            this.but_add,
            this.toolStripSeparator1,
            this.but_Edit,
            this.toolStripSeparator4,
            this.but_copy,
            this.toolStripSeparator2,
            this.but_del,
            this.toolStripSeparator5,
            this.toolStripButton1,
            this.toolStripSeparator8,
            this.toolStripButton2,
            this.toolStripSeparator6,
            this.toolStripButton3,
            this.toolStripSeparator11,
            this.toolStripButton4,
            this.toolStripSeparator7,
            this.but_exit});
            this.bindingNavigator1.Location = new System.Drawing.Point(0, 0);
            this.bindingNavigator1.MoveFirstItem = null;
            this.bindingNavigator1.MoveLastItem = null;
            this.bindingNavigator1.MoveNextItem = null;
            this.bindingNavigator1.MovePreviousItem = null;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = null;
            this.bindingNavigator1.Size = new System.Drawing.Size(930, 25);
            this.bindingNavigator1.TabIndex = 4;
            this.bindingNavigator1.Text = "bindingNavigator1";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // but_add
            // 
            this.but_add.BackColor = System.Drawing.Color.Transparent;
            this.but_add.Image = ((System.Drawing.Image)(resources.GetObject("but_add.Image")));
            this.but_add.Name = "but_add";
            this.but_add.RightToLeftAutoMirrorImage = true;
            this.but_add.Size = new System.Drawing.Size(52, 22);
            this.but_add.Text = "新增";
            this.but_add.Click += new System.EventHandler(this.but_add_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // but_Edit
            // 
            this.but_Edit.Image = ((System.Drawing.Image)(resources.GetObject("but_Edit.Image")));
            this.but_Edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.but_Edit.Name = "but_Edit";
            this.but_Edit.Size = new System.Drawing.Size(52, 22);
            this.but_Edit.Text = "修改";
            this.but_Edit.Click += new System.EventHandler(this.but_Edit_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // but_copy
            // 
            this.but_copy.Image = ((System.Drawing.Image)(resources.GetObject("but_copy.Image")));
            this.but_copy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.but_copy.Name = "but_copy";
            this.but_copy.Size = new System.Drawing.Size(52, 22);
            this.but_copy.Text = "复制";
            this.but_copy.Click += new System.EventHandler(this.but_copy_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // but_del
            // 
            this.but_del.Image = ((System.Drawing.Image)(resources.GetObject("but_del.Image")));
            this.but_del.Name = "but_del";
            this.but_del.RightToLeftAutoMirrorImage = true;
            this.but_del.Size = new System.Drawing.Size(52, 22);
            this.but_del.Text = "删除";
            this.but_del.Click += new System.EventHandler(this.but_del_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::UIProduct.Properties.Resources.Excel2;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(76, 22);
            this.toolStripButton1.Text = "导入数据";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = global::UIProduct.Properties.Resources.print2;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(100, 22);
            this.toolStripButton2.Text = "打印选中条码";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = global::UIProduct.Properties.Resources.refresh1;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(52, 22);
            this.toolStripButton3.Text = "刷新";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // but_exit
            // 
            this.but_exit.Image = ((System.Drawing.Image)(resources.GetObject("but_exit.Image")));
            this.but_exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.but_exit.Name = "but_exit";
            this.but_exit.Size = new System.Drawing.Size(52, 22);
            this.but_exit.Text = "退出";
            this.but_exit.Click += new System.EventHandler(this.but_exit_Click);
            // 
            // searchControl1
            // 
            this.searchControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchControl1.Location = new System.Drawing.Point(709, 3);
            this.searchControl1.Name = "searchControl1";
            this.searchControl1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Repository.ClearButton(),
            new DevExpress.XtraEditors.Repository.SearchButton()});
            this.searchControl1.Properties.NullValuePrompt = "请输入原材料编码、规格";
            this.searchControl1.Properties.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchControl1_Properties_KeyDown);
            this.searchControl1.Properties.Leave += new System.EventHandler(this.searchControl1_Properties_Leave);
            this.searchControl1.Size = new System.Drawing.Size(219, 20);
            this.searchControl1.TabIndex = 6;
            // 
            // barcodeControl1
            // 
            this.barcodeControl1.AddOnCaption = null;
            this.barcodeControl1.AddOnData = null;
            this.barcodeControl1.BackColor = System.Drawing.Color.White;
            this.barcodeControl1.BarcodeType = ((Cobainsoft.Windows.Forms.BarcodeType)(24));
            this.barcodeControl1.Caption = "123456789fdfd";
            this.barcodeControl1.CopyRight = "";
            this.barcodeControl1.Data = "123456789";
            this.barcodeControl1.Font = new System.Drawing.Font("Arial", 40F);
            this.barcodeControl1.ForeColor = System.Drawing.Color.Black;
            this.barcodeControl1.InvalidDataAction = Cobainsoft.Windows.Forms.InvalidDataAction.Ignore;
            this.barcodeControl1.Location = new System.Drawing.Point(519, 145);
            this.barcodeControl1.LowerTopTextBy = 0F;
            this.barcodeControl1.Name = "barcodeControl1";
            this.barcodeControl1.PixelAligned = false;
            this.barcodeControl1.RaiseBottomTextBy = 0F;
            this.barcodeControl1.Size = new System.Drawing.Size(350, 197);
            this.barcodeControl1.TabIndex = 27;
            this.barcodeControl1.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "EXCEL文件|*.xls;*.xlsx";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = global::UIProduct.Properties.Resources.Find2;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(124, 22);
            this.toolStripButton4.Text = "查看没有图片信息";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // P1002
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(930, 544);
            this.Controls.Add(this.barcodeControl1);
            this.Controls.Add(this.searchControl1);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.bindingNavigator1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "P1002";
            this.Text = "[P1002]原材料信息管理";
            this.Load += new System.EventHandler(this.P1001_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchControl1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

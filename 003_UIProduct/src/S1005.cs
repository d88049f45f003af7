/*
 * Adjusts the stored inventory of either finished products or raw materials from an Excel sheet,
 * and shows the current stock in a read-only grid. The constructor picks the mode from the type
 * string. That choice, held in stype and mtable, decides which code column an import requires,
 * which table it empties and refills, and which rows bind() reads. The input button opens the file
 * dialog. Confirming a file runs openFileDialog1_FileOk, which loads the sheet into the shared dt
 * field, checks its columns and, after a confirmation, submits a delete plus one insert per row in
 * a single ExecuteSqlTran call, then rebinds the grid. Export writes the grid's columns and rows
 * to an .xls file through NPOI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using Model;
using Common;
using Common.Excel;
using System.IO;

namespace UIProduct
{
    public partial class S1005 : BaseForm.FormBase
    {
        /// <summary>
        /// Any type string other than 成品 switches the form to raw-material mode, changing the form
        /// id, the target table and the window title; stype keeps the passed value for every later
        /// branch.
        /// </summary>
        public S1005(string _stype)
        {
            InitializeComponent();

            this.stype = _stype;

            if (this.stype != "成品")
            {
                this.formid = "S1006";
                this.mtable = "MT_Y_STcoK";
                this.Text = "[S1006]原材料库存调整";
            }

            // Without the blank new-row placeholder, RowCount in ExportToExcel97 counts only rows
            // that bind() loaded, so no placeholder cell with a null Value reaches the export
            // loop.
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.ReadOnly = true;
         
        }
        /// <summary>
        /// Only the exact text 成品 selects finished-product mode, and every other check in this form
        /// tests just for that value.
        /// </summary>
        public string stype;
        string connStr = DBUtility.ClassTools.ConnStr;
        public string formid = "S1005";
        /// <summary>
        /// This is the table the import empties; in raw-material mode the constructor points it at
        /// the raw-material table instead.
        /// </summary>
        public string mtable = "MT_C_STcoK";//成品库存表
        int err = 0;

        private void but_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only shows the dialog. The import itself runs in openFileDialog1_FileOk, which fires
        /// only when the user confirms a file, so cancelling imports nothing.
        /// </summary>
        private void but_Input_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.ShowDialog();
        }
        /// <summary>
        /// Left-pads str with zeros up to len characters: num(4, "13") gives "0013", while a string
        /// already len characters or longer, such as "10000", is returned unchanged.
        /// </summary>
        public string num(int len, string str)
        {
            while (len > str.Length)
            {
                str = "0" + str;
            }

            return str;
        }
        /// <summary>
        /// Holds the sheet read by the last import. The import handler and the save-initial-stock
        /// handler both read it, and it stays null until a file has been read.
        /// </summary>
        DataTable dt;

        /// <summary>
        /// Queues one receipt header in MT_in and, for each sheet row with a non-blank HU, an
        /// update or insert of MT_Stock plus a receipt detail line, then submits them together. Its
        /// button is hidden in the designer. It reads HU-based columns, so a sheet without one of
        /// them throws while commands are being built, and the outer catch handles it.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {

            err = 0;
            if (dt.Rows.Count > 0)
            {
                if (MessageBox.Show("确定要保存初始化数据吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {

                    List<DBUtility.CommandInfo> list = new List<DBUtility.CommandInfo>();
                    try
                    {
                        // A receipt number is I, then an eight-digit day stamp, then a four-digit
                        // sequence.
                        string dno = "I" + DateTime.Now.ToString("yyyyMMdd");

                        string newdno = "";
                        DataSet ds;
                    
                        // Finds today's highest receipt number whose last four characters are
                        // numeric; the descending order puts it in the first row.
                        ds = DBUtility.DbHelperSQL.Query("select dno from MT_in where dno like '" + dno + "%' and isnumeric(right(rtrim(ltrim(dno))," + 4 + "))!=0 order by dno desc");
                        if (ds.Tables["ds"].Rows.Count > 0)
                        {
                            // Takes the last four characters, adds one and zero-pads the result,
                            // so a latest number ending in 0012 gives a new one ending in 0013.
                            newdno = dno + num(4, Convert.ToString((int.Parse(ds.Tables["ds"].Rows[0]["dno"].ToString().Trim().Substring(ds.Tables["ds"].Rows[0]["dno"].ToString().Trim().Length - 4, 4)) + 1)));
                        }
                        else
                        {
              
                            // If no receipt exists yet for today, the sequence starts at 0001.
                            newdno = dno + num(4, "1");
                        }

                        string sql;
                  
                        //在入库表中增加一条入库记录
                        try
                        {
                            sql = @"insert into [MT_in] ([dno],[sType],[dDate],[cMemo],[status] ,[create_by],[create_dt],[post_by],[post_dt])
                                            values (@dno,'正常入库',getdate(),'库存初始化','已提交' ,@create_by,getdate(),@create_by,getdate())";
                            SqlParameter[] mps ={
                                new SqlParameter("@dno", newdno),
                                new SqlParameter("@create_by", Model.SysComm.sys_UserName ?? "")};
                            // The header is queued ahead of every detail line that carries the
                            // same newdno.
                            list.Add(new DBUtility.CommandInfo(sql.ToString(), mps));
                        }
                        catch (Exception ix)
                        {
                            MessageBoxEx.ShowErrorBox("保存错误:" + ix.Message);
                            return;
                        }

                     
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // A row with a blank HU is skipped entirely and gets neither a stock
                            // row nor a detail line.
                            if (dt.Rows[i]["HU"].ToString().Trim() != "")
                            {

                                SqlParameter[] ps ={
                                new SqlParameter("@BarCode",dt.Rows[i]["HU"].ToString()),
                                new SqlParameter("@Package_Number",dt.Rows[i]["Package Number"].ToString()),
                                new SqlParameter("@WBS_Element",dt.Rows[i]["WBS Element"].ToString()),
                                new SqlParameter("@Packaging_type",dt.Rows[i]["Packaging mat. type"].ToString()),
                                 new SqlParameter("@cweight", CommFunc.ConvertDBNullToFloat(dt.Rows[i]["Total Weight"].ToString())),
                                new SqlParameter("@unit",dt.Rows[i]["Weight unit"].ToString()),
                                new SqlParameter("@Loading_weight", CommFunc.ConvertDBNullToFloat(dt.Rows[i]["Loading weight"].ToString())),
                                new SqlParameter("@Length", CommFunc.ConvertDBNullToFloat(dt.Rows[i]["Length"].ToString())),
                                new SqlParameter("@width", CommFunc.ConvertDBNullToFloat(dt.Rows[i]["width"].ToString())),
                                new SqlParameter("@Hight",CommFunc.ConvertDBNullToFloat(dt.Rows[i]["Hight"].ToString())),
                                new SqlParameter("@Dimension",dt.Rows[i]["Unit of Dimension"].ToString()),
                               new SqlParameter("@Handled_by",dt.Rows[i]["Handled by"].ToString()),
                                new SqlParameter("@Division",dt.Rows[i]["Division"].ToString()),
                                new SqlParameter("@Remark",dt.Rows[i]["Remark-1"].ToString()),
                                new SqlParameter("@status","已入库"),
                                new SqlParameter("@create_by",(object)Model.SysComm.sys_UserName),
                                new SqlParameter("@location", dt.Rows[i]["库位"].ToString()),
                                new SqlParameter("@stype",(object)this.stype)};//库存表

                                StringBuilder sb = new StringBuilder();
                      
                                // The choice between update and insert is made per row while the
                                // list is built, before any command runs. If two sheet rows share
                                // an HU that is not yet stored, both are queued as inserts.
                                if (DBUtility.DbHelperSQL.Exists("select count(*) from MT_Stock where barcode=@BarCode", new SqlParameter("@BarCode", dt.Rows[i]["HU"].ToString())))
                                {
                                    sb.Append(@"update MT_Stock set Package_Number=@Package_Number,WBS_Element=@WBS_Element,Packaging_type=@Packaging_type,status=@status
                            ,cweight=@cweight,unit=@unit,Loading_weight=@Loading_weight,Length=@Length,width=@width,Hight=@Hight,Dimension=@Dimension,Handled_by=@Handled_by,Division=@Division,Remark=@Remark,stype=@stype,create_by=@create_by,location=@location where barcode=@BarCode");
                                }
                                else
                                {
                                    sb.Append(@"insert into MT_Stock(BarCode,Package_Number,WBS_Element,Packaging_type
                            ,cweight,unit,Loading_weight,Length,width,Hight,Dimension,Handled_by,Division,Remark,status,stype,create_by,location) values
                            (@BarCode,@Package_Number,@WBS_Element,@Packaging_type
                            ,@cweight,@unit,@Loading_weight,@Length,@width,@Hight,@Dimension,@Handled_by,@Division,@Remark,@status,@stype,@create_by,@location)");
                                }

                                list.Add(new DBUtility.CommandInfo(sb.ToString(), ps));
               
                                //在下面表中增加入库记录
                                sql = "";
                                // Each stocked barcode also gets a detail line under newdno, with
                                // its scan time taken from the sheet's Date-In column.
                                sql = @" insert into MT_In_Detail ([dno],barcode,location,scan_by,scan_dt)
                                            values(@dno,@barcode,@location,@scan_by,@scan_dt)";
                                SqlParameter[] dps ={
                                new SqlParameter("@dno", newdno),
                                new SqlParameter("@barcode", dt.Rows[i]["HU"].ToString()),
                                new SqlParameter("@location", dt.Rows[i]["库位"].ToString()),
                                new SqlParameter("@scan_by", Model.SysComm.sys_UserName ?? ""),
                                new SqlParameter("@scan_dt", (object)CommFunc.ConvertDBNullToDateTime(dt.Rows[i]["Date-In"].ToString()))};
                          
                                list.Add(new DBUtility.CommandInfo(sql.ToString(), dps));
               

                            }
                        }

                        // The header command is always in the list at this point, so the batch
                        // runs even when every row was skipped.
                        if (list.Count > 0)
                        {
                            try
                            {
                                // The header, stock and detail commands all go in one call, and a
                                // failure is reported with the full exception text.
                                DBUtility.DbHelperSQL.ExecuteSqlTran(list);

                                MessageBox.Show("成功导入！");
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("导入失败！" + ex.ToString());
                            }
                        }
                    }
                    catch
                    {
                        // Catches errors raised while building commands, for example a missing
                        // sheet column; nothing has been submitted at that point.
                        MessageBox.Show("导入有错，请检查！");
                    }
                }
            }
            else
            {
                MessageBox.Show("请先导入数据！");
            }
        }


      

        /// <summary>
        /// Runs when the user confirms a file. The first half loads and checks the sheet. The
        /// second half depends only on dt holding rows: it asks for confirmation and then replaces
        /// the whole stock table for the mode.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                try
                { 
                    // Empties the rows of the previous sheet. On the first import dt is null, and
                    // the resulting exception is swallowed.
                    dt.Clear();
                }
                catch
                {

                }
                XlsOparete xls = new XlsOparete();
                // dt now holds the new sheet. If reading throws, dt keeps the old, emptied table
                // or stays null, and the second half then shows the please-import message.
                dt = xls.XlsToDataTable(this.openFileDialog1.FileName);

                // A failed column check returns before the replace step. An empty sheet shows its
                // own message and then falls through, so the please-import message appears as
                // well.
                if (dt.Rows.Count > 0)
                {
                    // The required code column depends on the mode, and both modes need the
                    // quantity column. These are the names bind() gives the grid columns, so a
                    // sheet exported from this form passes the check.
                    if (this.stype == "成品")
                    {
                        if (!dt.Columns.Contains("产品编码"))
                        {
                            MessageBox.Show("EXCEL格式错误！");
                            return;
                        }
                    }
                    else
                    {
                        if (!dt.Columns.Contains("原料编码"))
                        {
                            MessageBox.Show("EXCEL格式错误！");
                            return;
                        }
                    }

                    if (!dt.Columns.Contains("库存数量"))
                    {
                        MessageBox.Show("EXCEL格式错误！");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("所选的EXCEL不存在数据");
                }
            }
            catch
            {
                MessageBox.Show("数据有错");
            }




            // dt is tested again because the catch above does not return.
            if (dt != null && dt.Rows.Count > 0)
            {

                if (MessageBox.Show("确定要导入库存数据?确认导入后会清空旧库存！！", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {



                    List<DBUtility.CommandInfo> list = new List<DBUtility.CommandInfo>();
                    // The delete of the mode's whole table is queued first, ahead of every insert.
                    // All rows of that table are removed, including codes that do not appear in
                    // the sheet.
                    try
                    {

                        //清空库存
                        list.Add(new DBUtility.CommandInfo("delete from " + this.mtable, null));


                        // Rows with a blank code are skipped, and each quantity is passed through
                        // ConvertDBNullToInt32.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (this.stype == "成品")
                            {
                                if (dt.Rows[i]["产品编码"].ToString().Trim() != "")
                                {
                                    SqlParameter[] ps ={                         
                                new SqlParameter("@pcode",dt.Rows[i]["产品编码"].ToString()),
                                new SqlParameter("@qty",CommFunc.ConvertDBNullToInt32(dt.Rows[i]["库存数量"].ToString()))};
                                    //生成库存
                                    StringBuilder sb = new StringBuilder();
                                    sb.Append(@"insert into MT_C_Stcok(pcode,qty) values (@pcode,@qty)");
                                    list.Add(new DBUtility.CommandInfo(sb.ToString(), ps));
                                }
                            }
                            else
                            {
                                if (dt.Rows[i]["原料编码"].ToString().Trim() != "")
                                {
                                    SqlParameter[] ps ={                         
                                new SqlParameter("@pcode",dt.Rows[i]["原料编码"].ToString()),
                                new SqlParameter("@qty",CommFunc.ConvertDBNullToInt32(dt.Rows[i]["库存数量"].ToString()))};
                                    //生成库存
                                    StringBuilder sb = new StringBuilder();
                                    sb.Append(@"insert into MT_Y_Stcok(ycode,qty) values (@pcode,@qty)");
                                    list.Add(new DBUtility.CommandInfo(sb.ToString(), ps));
                                }
                            }

                        }

                        // This is always true here because the delete is already queued, so a
                        // sheet whose code cells are all blank still empties the table.
                        if (list.Count > 0)
                        {
                            try
                            {
                                DBUtility.DbHelperSQL.ExecuteSqlTran(list);
                                // The grid is rebound only after the submit succeeds, so it shows
                                // what the database now holds.
                                this.bind();
                                MessageBox.Show("成功导入！");
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show("导入失败！" + ex.ToString());
                            }
                        }
                    }
                    catch
                    {
                        // Catches errors raised while queuing commands; nothing has been submitted
                        // at that point.
                        MessageBox.Show("导入有错，请检查！");
                    }
                }
            }
            else
            {
                MessageBox.Show("请先导入数据！");
            }

        }


        /// <summary>
        /// Loads the mode's rows from the stock view, filtered by 类型 and ordered by code, and
        /// aliases the code and spec columns with the mode's own headers. It runs when the form
        /// loads and after each successful import.
        /// </summary>
        public void bind()
        {
            DataSet ds;
            if (this.stype == "成品")
            {
                ds = DBUtility.DbHelperSQL.Query("select [编码] as 产品编码,[规格] as 产品规格,[长度],[库存数量] " +
                    "from V_MT_STOCK where 类型='成品' order by 编码");
                // The grid shows the query's columns in select order, and ExportToExcel97 writes
                // them as they stand.
                this.dgv2.DataSource = ds.Tables[0];
            }
            else
            {
                ds = DBUtility.DbHelperSQL.Query("select [编码] as 原料编码,[规格] as 原料规格,[长度],[库存数量] " +
                  "from V_MT_STOCK where 类型='原材料' order by 编码");
                this.dgv2.DataSource = ds.Tables[0]; 
            }

        }

        /// <summary>
        /// Shows the current stock as soon as the form opens.
        /// </summary>
        private void S1005_Load(object sender, EventArgs e)
        {
            this.bind();
        }

        /// <summary>
        /// Asks for an .xls path, builds the workbook in memory and writes it to that path. The
        /// FileName is used whatever the dialog returns, and an empty path, a null stream from
        /// ExportToExcel97 or a file error all end in the save-error message.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog excelToSave = new System.Windows.Forms.SaveFileDialog();
            excelToSave.Filter = "Execl files (*.xls)|*.xls";
            excelToSave.FilterIndex = 0;
            excelToSave.RestoreDirectory = true;
            excelToSave.CreatePrompt = true;
            excelToSave.Title = "Export Excel File To";
            excelToSave.ShowDialog();

            try
            {
                // FileMode.Create truncates an existing file, so a shorter workbook leaves none of
                // the old bytes behind.
                using (FileStream fs = new FileStream(excelToSave.FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    // WriteTo copies the whole buffer of the stream, whatever its Position.
                    this.ExportToExcel97("库存").WriteTo(fs);
                    fs.Close();
                }

                System.Windows.Forms.MessageBox.Show("保存成功!");
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("保存错误!");
            }
        }

        /// <summary>
        /// 导出到Excel97
        /// </summary>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public MemoryStream ExportToExcel97(string sheetName)
        {


            // Any failure while building the workbook, such as a cell whose Value is null, makes
            // the method return null instead of a partial stream.
            MemoryStream ms = new MemoryStream();
            try
            {
                NPOI.SS.UserModel.IWorkbook workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
                NPOI.SS.UserModel.ISheet sheet = workbook.CreateSheet(sheetName);
                // Row 0 carries the grid column names, which are the aliases set in bind(), so the
                // file has the headers that the import looks for.
                NPOI.SS.UserModel.IRow ExcelHeaderRow = sheet.CreateRow(0);
                for (int i = 0; i < dgv2.Columns.Count; ++i)
                {
                    ExcelHeaderRow.CreateCell(i).SetCellValue(dgv2.Columns[i].Name);
                }
                // Data rows start directly below the header, so ExcelRowIndex always equals i + 1.
                int ExcelRowIndex = 1;
                for (int i = 0; i < dgv2.RowCount; ++i)
                {
                    System.Windows.Forms.DataGridViewRow item = dgv2.Rows[i];
                    NPOI.SS.UserModel.IRow ExcelItemRow = sheet.CreateRow(ExcelRowIndex);
                    for (int j = 0; j < dgv2.Columns.Count; ++j)
                    {
                        // Every value is written as text, so quantities reach the sheet as
                        // strings.
                        ExcelItemRow.CreateCell(j).SetCellValue(item.Cells[j].Value.ToString());
                    }
                    ++ExcelRowIndex;

                }
                workbook.Write(ms);
                ms.Flush();
                // Position is rewound so that callers reading the stream start at its first byte.
                ms.Position = 0;
            }
            catch (Exception)
            {

                ms = null;
            }
            return ms;
        }

    }
}

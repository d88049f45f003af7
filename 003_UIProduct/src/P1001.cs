/*
 * Manages product records in a master-detail grid. Products and their per-process unit prices are
 * loaded from SQL Server into one DataSet. Add, copy, edit, delete and Excel-import changes are
 * saved as lists of parameterised commands passed to DbHelperSQL.ExecuteSqlTran. Load runs rRut
 * first, which enables toolbar buttons by the user's write and delete privileges for form_id, then
 * rRest to fill the grid. Each save path calls rRest again after a successful execute, so the grid
 * re-reads the data with the current search text. Add, copy and edit take their data from a P1001B
 * dialog; import reads an Excel sheet with NPOI, previews it in P1001A, then upserts each row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Cobainsoft.Windows.Forms;
using System.Drawing.Printing;
using NPOI.HSSF.UserModel;
namespace UIProduct
{
    public partial class P1001 : BaseForm.FormBase
    {
        /// <summary>
        /// Connection string used only by the direct SqlConnection reads in rRest and
        /// toolStripButton4_Click; the writes in this form go through DbHelperSQL calls instead.
        /// </summary>
        string connStr = DBUtility.ClassTools.ConnStr;
        /// <summary>
        /// Holds the last privilege record returned by CheckUserPrivilage; rRut overwrites it on
        /// each call, and only its write_ and delete_ flags are read.
        /// </summary>
        Model.sys_role_progModel sys_role_progModel = new Model.sys_role_progModel();
        BLL.sys_role_progBLL sys_role_prog = new BLL.sys_role_progBLL();
        /// <summary>
        /// Passed with the current user id to the privilege check, so the rights applied are the
        /// ones stored under this screen's code.
        /// </summary>
        public string form_id = "P1001";
        
        public P1001()
        {
            InitializeComponent();
        }

        private void but_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public void rRest()
        {
            string strProduct = "select a.pcode  as 产品编码,cus as 客户,gg as 规格,mkdl as 每框定量,a.ycode as 原材料,ygg as 原材料规格,pin1 as 第一Pin,pin2 as 第二Pin,pin3 as  第三Pin,jd as 脚钉,yaoqiu as 工序和品质,pic as 图片 from MT_CP as a left join MT_ycl as b on a.ycode=b.ycode where a.pcode like @key or a.cus like @key or a.gg like @key order by pcode";
            // The price query filters through the joined MT_CP row with the same condition as the
            // product query. Every child row's product code is therefore among the parent rows,
            // which the relation added below depends on.
            string strScrap = "select a.pcode as 产品编码,b.mgongxu as 大工序,a.gongxu as 小工序,danjia as 单价 from MT_CP_GXPrice as a left join MT_Gongxu as b on a.gongxu=b.gongxu left join MT_CP as c on a.pcode=c.pcode where c.pcode like @key or c.cus like @key or c.gg like @key order by m_paixu,paixu";
            System.Data.DataSet ds = new System.Data.DataSet();
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(this.connStr))
            {
                try
                {
                    System.Data.SqlClient.SqlCommand myCommand = new System.Data.SqlClient.SqlCommand();
                    myCommand.Connection = conn;
                    myCommand.CommandText = strProduct;
                    myCommand.Parameters.AddWithValue("@key", "%" + searchControl1.Text + "%");
                    // Opening before the fills keeps one connection open across both adapters;
                    // Fill leaves an already open connection open rather than closing it between
                    // queries.
                    conn.Open();
                    System.Data.SqlClient.SqlDataAdapter adapter1 = new System.Data.SqlClient.SqlDataAdapter(myCommand);
                    adapter1.Fill(ds, "dt1");

                    myCommand.CommandText = strScrap;
                    System.Data.SqlClient.SqlDataAdapter adapter2 = new System.Data.SqlClient.SqlDataAdapter(myCommand);
                    adapter2.Fill(ds, "dt2");
                }
                catch (Exception ex)
                {
                    // On any error the message is shown and the method returns before touching the
                    // grid, so the previously bound data stays displayed.
                    Common.MessageBoxEx.ShowErrorBox("错误:" + ex.Message);
                    return;
                }
            }
            // The relation name must equal gridLevelNode1.RelationName in the designer; that match
            // is how dgv2 shows the price rows under each product in dgv1. Added this way, the
            // relation also creates a unique constraint on the parent code column and a foreign
            // key on the child.
            ds.Relations.Add("工序单价", ds.Tables["dt1"].Columns["产品编码"], ds.Tables["dt2"].Columns["产品编码"]);
            // Clearing columns and summaries lets the grid rebuild its columns from the newly
            // bound table. This matters because toolStripButton4_Click binds a table with a
            // different column set.
            dgv1.Columns.Clear();
            dgv1.GroupSummary.Clear();
            // Binding Tables[0] (dt1), whose DataSet carries the relation, gives the master-detail
            // view.
            gridControl1.DataSource = ds.Tables[0];
        }

        /// <summary>
        /// First re-enables the buttons, then disables those the privilege record forbids, so the
        /// result depends only on the current record and not on earlier calls. write_ equal to 0
        /// disables add, copy, edit and import; delete_ equal to 0 disables delete. Print is
        /// enabled here but never disabled. Refresh and the no-image view are not touched.
        /// </summary>
        public void rRut()
        {
            but_exit.Enabled = true;
            but_add.Enabled = true;
            but_copy.Enabled = true;
            but_del.Enabled = true;
            but_Edit.Enabled = true;
            but_exit.Enabled = true;
            toolStripButton1.Enabled = true;
            toolStripButton2.Enabled = true;
            sys_role_progModel = sys_role_prog.CheckUserPrivilage(Model.SysComm.sys_uid, form_id);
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

        private void P1001_Load(object sender, EventArgs e)
        {
            // Privileges are applied before the first data load.
            rRut();
            rRest();
        }

        private void searchControl1_Properties_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reloads with the current text. Leaving the box also reloads (see
            // searchControl1_Properties_Leave), so Enter followed by tabbing away queries twice.
            if (e.KeyCode == Keys.Enter)
            {
                rRest();
            }
        }

        private void but_del_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除选中数据吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                List<DBUtility.CommandInfo> myCommandList = new List<DBUtility.CommandInfo>();
                int[] selectedRowHandles = dgv1.GetSelectedRows();
                for (int i = 0; i < selectedRowHandles.Length; i++)
                {
                    StringBuilder strSql1 = new StringBuilder();
                    strSql1.Append(" delete from MT_CP where pcode=@pcode");
                    strSql1.Append(" delete from MT_CP_GXPrice where pcode=@pcode");
                    strSql1.Append(" delete from MT_BOM where pcode=@pcode");
                    System.Data.SqlClient.SqlParameter[] parameters1 = {
                    new System.Data.SqlClient.SqlParameter("@pcode", SqlDbType.VarChar,30)};
                    parameters1[0].Value = dgv1.GetRowCellDisplayText(selectedRowHandles[i], "产品编码").ToString().Trim();
                    myCommandList.Add(new DBUtility.CommandInfo(strSql1.ToString(), parameters1));
                }
                if (myCommandList.Count > 0)
                {
                    try
                    {
                        // The whole list goes to ExecuteSqlTran in one call. Any exception shows
                        // the failure message, and in that case the grid is not reloaded.
                        DBUtility.DbHelperSQL.ExecuteSqlTran(myCommandList);
                        rRest();
                        MessageBox.Show("删除成功！");
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("删除失败！");
                    }
                }
            }
        }

        /// <summary>
        /// Prints one label per selected row. The print dialog only picks the printer; its name is
        /// copied into a separate PrintDocument created for each row.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            int[] selectedRowHandles = dgv1.GetSelectedRows();
            if (selectedRowHandles.Length < 1)
            {
                MessageBox.Show("请选择一条数据进行打印");
            }
            else
            {

                if (MessageBox.Show("确定打印选中数据吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    PrintDialog pd1 = new PrintDialog();
                    if (pd1.ShowDialog() == DialogResult.OK)
                    {

                        for (int i = 0; i < selectedRowHandles.Length; i++)
                        {

                            PrintDocument pd = new PrintDocument();
                            // PaperSize dimensions are in hundredths of an inch, so each label
                            // page is 4 by 2 inches.
                            PaperSize ps = new PaperSize("First custom size", 400, 200);
                            pd.DefaultPageSettings.PaperSize = ps;

                            // pd_PrintPage reads barcodeControl1 at print time, so Data and
                            // Caption must be set before Print for this row's code to be drawn.
                            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
                            barcodeControl1.Data = dgv1.GetRowCellDisplayText(selectedRowHandles[i], "产品编码").ToString().Trim();
                            barcodeControl1.Caption = dgv1.GetRowCellDisplayText(selectedRowHandles[i], "产品编码").ToString().Trim();
                            // StandardPrintController prints without the page-progress dialog that
                            // the default Windows Forms controller shows.
                            PrintController printController = new StandardPrintController();
                            pd.PrintController = printController;
                            pd.PrinterSettings.PrinterName = pd1.PrinterSettings.PrinterName;
                            pd.Print();

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Renders the hidden barcodeControl1's current content onto the page. The target is the
        /// control's client rectangle shifted 20 right and 20 up. The size therefore comes from the
        /// control, which the designer sets to 350 by 197.
        /// </summary>
        void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle clientRect = barcodeControl1.ClientRectangle;
            clientRect = new Rectangle(clientRect.X + 20, clientRect.Y - 20, clientRect.Width, clientRect.Height);
            barcodeControl1.Draw(g, clientRect, GraphicsUnit.Inch, 0.01f, BarcodeDrawFlags.None, null);
        }

        /// <summary>
        /// ADO.NET sends SQL NULL only for DBNull.Value, so a null reference is mapped to it; any
        /// other value passes through unchanged.
        /// </summary>
        public static object SqlNull(object obj)
        {
            if (obj == null)
            {
                return DBNull.Value;
            }
            else
            {
                return obj;
            }
        }

        /// <summary>
        /// Re-encodes the image as JPEG whatever its source format, then copies the whole stream
        /// into an array of exactly its length. A null image makes image.Save throw, and the
        /// callers catch that so the bytes stay null.
        /// </summary>
        private byte[] GetImageBytes(Image image)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            byte[] b = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(b, 0, (int)b.Length);
            ms.Close();
            return b;
        }

        /// <summary>
        /// Adds one product from the P1001B dialog. Commands run in list order: insert the MT_CP
        /// row, delete any price rows already stored for that code, then insert one price row per
        /// process with a non-zero unit price. The delete keeps price rows already stored under the
        /// same code from remaining alongside the new ones.
        /// </summary>
        private void but_add_Click(object sender, EventArgs e)
        {
            P1001B p1001B = new P1001B("新增","");
            if (p1001B.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Stays null when the dialog has no picture; SqlNull then stores NULL in pic.
                byte[] reportBytes=null;
                try
                {
                    reportBytes = GetImageBytes(p1001B.pictureEdit1.Image);
                }
                catch { }
                List<DBUtility.CommandInfo> myCommandList = new List<DBUtility.CommandInfo>();
                StringBuilder strSql = new StringBuilder();
                // Every text value is trimmed, and an empty 每框定量 box is sent as "0". @pic is
                // created with the Image type and no value; its value is set below by index 8, so
                // the array order must stay as it is.
                System.Data.SqlClient.SqlParameter[] parameters = {
                    new System.Data.SqlClient.SqlParameter("@pcode", p1001B.textEdit1.Text.Trim()),
					new System.Data.SqlClient.SqlParameter("@cus", p1001B.textEdit2.Text.Trim()),
					new System.Data.SqlClient.SqlParameter("@gg", p1001B.textEdit3.Text.Trim()),
					new System.Data.SqlClient.SqlParameter("@ycode", p1001B.textEdit4.Text.Trim()),
					new System.Data.SqlClient.SqlParameter("@pin1", p1001B.textEdit7.Text.Trim()),
					new System.Data.SqlClient.SqlParameter("@pin2", p1001B.textEdit6.Text.Trim()),
					new System.Data.SqlClient.SqlParameter("@pin3", p1001B.textEdit5.Text.Trim()),
                    new System.Data.SqlClient.SqlParameter("@jd", p1001B.jd.Text.Trim()),
                    new System.Data.SqlClient.SqlParameter("@pic", System.Data.SqlDbType.Image),
                    new System.Data.SqlClient.SqlParameter("@yaoqiu", p1001B.textEdit8.Text.Trim()),
                    new System.Data.SqlClient.SqlParameter("@mkdl", p1001B.textEdit9.Text.Trim()==""?"0":p1001B.textEdit9.Text.Trim())};
                parameters[8].Value = SqlNull(reportBytes);
                strSql.Append(@"insert into MT_CP(pcode,cus,gg,ycode
                            ,pin1,pin2,pin3,pic,yaoqiu,mkdl,jd) values
                            (@pcode,@cus,@gg,@ycode
                            ,@pin1,@pin2,@pin3,@pic,@yaoqiu,@mkdl,@jd)");
                myCommandList.Add(new DBUtility.CommandInfo(strSql.ToString(), parameters));
                StringBuilder strSql1 = new StringBuilder();
                strSql1.Append("delete from MT_CP_GXPrice where pcode=@pcode ");
                System.Data.SqlClient.SqlParameter[] parameters1 = {
                    new System.Data.SqlClient.SqlParameter("@pcode", SqlDbType.NVarChar,50)
                                            };
                parameters1[0].Value = p1001B.textEdit1.Text.Trim();
                myCommandList.Add(new DBUtility.CommandInfo(strSql1.ToString(), parameters1));

                // The price grid's DataSource must be a DataTable with danjia and gongxu columns.
                // A row is skipped when its price is empty or converts to zero. Example: danjia ""
                // or "0" adds nothing, while "2.5" inserts (code, gongxu, 2.5).
                DataTable dt = p1001B.dataGridView1.DataSource as DataTable;
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["danjia"] != null && Common.CommFunc.ConvertDBNullToDecimal(dr["danjia"].ToString()) != 0 && dr["danjia"].ToString().Trim() != "")
                    {
                        StringBuilder strSql2 = new StringBuilder();
                        strSql2.Append("insert into MT_CP_GXPrice(");
                        strSql2.Append("pcode,gongxu,danjia)");
                        strSql2.Append(" values (");
                        strSql2.Append("@pcode,@gongxu,@danjia)");
                        System.Data.SqlClient.SqlParameter[] parameters2 = {
					new System.Data.SqlClient.SqlParameter("@pcode", SqlDbType.NVarChar,50),
					new System.Data.SqlClient.SqlParameter("@gongxu", SqlDbType.NVarChar,50),
					new System.Data.SqlClient.SqlParameter("@danjia", SqlDbType.Decimal,18)};
                        parameters2[0].Value = p1001B.textEdit1.Text.Trim();
                        parameters2[1].Value = dr["gongxu"];
                        parameters2[2].Value = Common.CommFunc.ConvertDBNullToDecimal(dr["danjia"]);
                        myCommandList.Add(new DBUtility.CommandInfo(strSql2.ToString(), parameters2));
                    }
                }

                // The list already holds the insert and the price delete at this point, so this
                // check always passes here.
                if (myCommandList.Count > 0)
                {
                    try
                    {
                        DBUtility.DbHelperSQL.ExecuteSqlTran(myCommandList);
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
        /// Uses the same save path as add and inserts a new MT_CP row, but opens the dialog with
        /// the first selected row's product code. Any other selected rows are ignored. The saved
        /// code is whatever textEdit1 holds when the dialog closes.
        /// </summary>
        private void but_copy_Click(object sender, EventArgs e)
        {
            int[] selectedRowHandles = dgv1.GetSelectedRows();
            if (selectedRowHandles.Length < 1)
            {
                MessageBox.Show("请选择一条数据进行复制");
            }
            else
            {
                P1001B p1001B = new P1001B("新增",dgv1.GetRowCellDisplayText(selectedRowHandles[0],"产品编码").ToString().Trim());
                if (p1001B.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    byte[] reportBytes = null;
                    try
                    {
                        reportBytes = GetImageBytes(p1001B.pictureEdit1.Image);
                    }
                    catch { }
                    List<DBUtility.CommandInfo> myCommandList = new List<DBUtility.CommandInfo>();
                    StringBuilder strSql = new StringBuilder();
                    System.Data.SqlClient.SqlParameter[] parameters = {
                    new System.Data.SqlClient.SqlParameter("@pcode", p1001B.textEdit1.Text.Trim()),
					new System.Data.SqlClient.SqlParameter("@cus", p1001B.textEdit2.Text.Trim()),
					new System.Data.SqlClient.SqlParameter("@gg", p1001B.textEdit3.Text.Trim()),
					new System.Data.SqlClient.SqlParameter("@ycode", p1001B.textEdit4.Text.Trim()),
					new System.Data.SqlClient.SqlParameter("@pin1", p1001B.textEdit7.Text.Trim()),
					new System.Data.SqlClient.SqlParameter("@pin2", p1001B.textEdit6.Text.Trim()),
					new System.Data.SqlClient.SqlParameter("@pin3", p1001B.textEdit5.Text.Trim()),
                    new System.Data.SqlClient.SqlParameter("@jd", p1001B.jd.Text.Trim()),
                    new System.Data.SqlClient.SqlParameter("@pic", System.Data.SqlDbType.Image),
                    new System.Data.SqlClient.SqlParameter("@yaoqiu", p1001B.textEdit8.Text.Trim()),
                    new System.Data.SqlClient.SqlParameter("@mkdl", p1001B.textEdit9.Text.Trim()==""?"0":p1001B.textEdit9.Text.Trim())};
                    parameters[8].Value = SqlNull(reportBytes);
                    strSql.Append(@"insert into MT_CP(pcode,cus,gg,ycode
                            ,pin1,pin2,pin3,pic,yaoqiu,mkdl,jd) values
                            (@pcode,@cus,@gg,@ycode
                            ,@pin1,@pin2,@pin3,@pic,@yaoqiu,@mkdl,@jd)");
                    myCommandList.Add(new DBUtility.CommandInfo(strSql.ToString(), parameters));
                    StringBuilder strSql1 = new StringBuilder();
                    strSql1.Append("delete from MT_CP_GXPrice where pcode=@pcode ");
                    System.Data.SqlClient.SqlParameter[] parameters1 = {
                    new System.Data.SqlClient.SqlParameter("@pcode", SqlDbType.NVarChar,50)
                                            };
                    parameters1[0].Value = p1001B.textEdit1.Text.Trim();
                    myCommandList.Add(new DBUtility.CommandInfo(strSql1.ToString(), parameters1));

                    DataTable dt = p1001B.dataGridView1.DataSource as DataTable;
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["danjia"] != null && Common.CommFunc.ConvertDBNullToDecimal(dr["danjia"].ToString()) != 0 && dr["danjia"].ToString().Trim() != "")
                        {
                            StringBuilder strSql2 = new StringBuilder();
                            strSql2.Append("insert into MT_CP_GXPrice(");
                            strSql2.Append("pcode,gongxu,danjia)");
                            strSql2.Append(" values (");
                            strSql2.Append("@pcode,@gongxu,@danjia)");
                            System.Data.SqlClient.SqlParameter[] parameters2 = {
					new System.Data.SqlClient.SqlParameter("@pcode", SqlDbType.NVarChar,50),
					new System.Data.SqlClient.SqlParameter("@gongxu", SqlDbType.NVarChar,50),
					new System.Data.SqlClient.SqlParameter("@danjia", SqlDbType.Decimal,18)};
                            parameters2[0].Value = p1001B.textEdit1.Text.Trim();
                            parameters2[1].Value = dr["gongxu"];
                            parameters2[2].Value = Common.CommFunc.ConvertDBNullToDecimal(dr["danjia"]);
                            myCommandList.Add(new DBUtility.CommandInfo(strSql2.ToString(), parameters2));
                        }
                    }

                    if (myCommandList.Count > 0)
                    {
                        try
                        {
                            DBUtility.DbHelperSQL.ExecuteSqlTran(myCommandList);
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
        }

        /// <summary>
        /// Updates the MT_CP row whose code matches textEdit1 after the dialog closes, then
        /// replaces all of that code's price rows with the non-zero ones from the dialog. The pic
        /// column is always written, so closing the dialog with no picture sets it to NULL. Only
        /// the first selected row opens the dialog.
        /// </summary>
        private void but_Edit_Click(object sender, EventArgs e)
        {
            int[] selectedRowHandles = dgv1.GetSelectedRows();
            if (selectedRowHandles.Length < 1)
            {
                MessageBox.Show("请选择一条数据进行修改");
            }
            else
            {


                P1001B p1001B = new P1001B("修改",dgv1.GetRowCellDisplayText(selectedRowHandles[0],"产品编码").ToString().Trim());
                if (p1001B.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    byte[] reportBytes = null;
                    try
                    {
                        reportBytes = GetImageBytes(p1001B.pictureEdit1.Image);
                    }
                    catch { }
                    List<DBUtility.CommandInfo> myCommandList = new List<DBUtility.CommandInfo>();
                    StringBuilder strSql = new StringBuilder();
                    System.Data.SqlClient.SqlParameter[] parameters = {
                    new System.Data.SqlClient.SqlParameter("@pcode", p1001B.textEdit1.Text.Trim()),
					new System.Data.SqlClient.SqlParameter("@cus", p1001B.textEdit2.Text.Trim()),
					new System.Data.SqlClient.SqlParameter("@gg", p1001B.textEdit3.Text.Trim()),
					new System.Data.SqlClient.SqlParameter("@ycode", p1001B.textEdit4.Text.Trim()),
					new System.Data.SqlClient.SqlParameter("@pin1", p1001B.textEdit7.Text.Trim()),
					new System.Data.SqlClient.SqlParameter("@pin2", p1001B.textEdit6.Text.Trim()),
					new System.Data.SqlClient.SqlParameter("@pin3", p1001B.textEdit5.Text.Trim()),
                    new System.Data.SqlClient.SqlParameter("@jd", p1001B.jd.Text.Trim()),
                    new System.Data.SqlClient.SqlParameter("@pic", System.Data.SqlDbType.Image),
                    new System.Data.SqlClient.SqlParameter("@yaoqiu", p1001B.textEdit8.Text.Trim()),
                    new System.Data.SqlClient.SqlParameter("@mkdl", p1001B.textEdit9.Text.Trim()==""?"0":p1001B.textEdit9.Text.Trim())};
                    parameters[8].Value = SqlNull(reportBytes);
                    strSql.Append(@"update MT_CP set cus=@cus,gg=@gg,ycode=@ycode,jd=@jd
                            ,pin1=@pin1,pin2=@pin2,pin3=@pin3,pic=@pic,yaoqiu=@yaoqiu,mkdl=@mkdl where pcode=@pcode");
                    myCommandList.Add(new DBUtility.CommandInfo(strSql.ToString(), parameters));
                    StringBuilder strSql1 = new StringBuilder();
                    strSql1.Append("delete from MT_CP_GXPrice where pcode=@pcode ");
                    System.Data.SqlClient.SqlParameter[] parameters1 = {
                    new System.Data.SqlClient.SqlParameter("@pcode", SqlDbType.NVarChar,50)
                                            };
                    parameters1[0].Value = p1001B.textEdit1.Text.Trim();
                    myCommandList.Add(new DBUtility.CommandInfo(strSql1.ToString(), parameters1));

                    DataTable dt=p1001B.dataGridView1.DataSource as DataTable;
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["danjia"] != null && Common.CommFunc.ConvertDBNullToDecimal(dr["danjia"].ToString()) != 0 && dr["danjia"].ToString().Trim() != "")
                        {
                            StringBuilder strSql2 = new StringBuilder();
                            strSql2.Append("insert into MT_CP_GXPrice(");
                            strSql2.Append("pcode,gongxu,danjia)");
                            strSql2.Append(" values (");
                            strSql2.Append("@pcode,@gongxu,@danjia)");
                            System.Data.SqlClient.SqlParameter[] parameters2 = {
					new System.Data.SqlClient.SqlParameter("@pcode", SqlDbType.NVarChar,50),
					new System.Data.SqlClient.SqlParameter("@gongxu", SqlDbType.NVarChar,50),
					new System.Data.SqlClient.SqlParameter("@danjia", SqlDbType.Decimal,18)};
                            parameters2[0].Value = p1001B.textEdit1.Text.Trim();
                            parameters2[1].Value = dr["gongxu"];
                            parameters2[2].Value = Common.CommFunc.ConvertDBNullToDecimal(dr["danjia"]);
                            myCommandList.Add(new DBUtility.CommandInfo(strSql2.ToString(), parameters2));
                        }
                    }

                    if (myCommandList.Count > 0)
                    {
                        try
                        {
                            DBUtility.DbHelperSQL.ExecuteSqlTran(myCommandList);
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
        }

        /// <summary>
        /// Only shows the dialog; the import itself runs in openFileDialog1_FileOk once the user
        /// confirms a file.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            openFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Reads the first sheet into a table of strings. Header names come from row 0 for columns
        /// 0 to 14 and from row 1 for column 15 onward, and data starts at row 2. Example: a column
        /// at index 15 whose row-1 cell reads "X" becomes DataColumn "X", which the import then
        /// stores as a process name. A path not ending in .xls or .xlsx yields an empty table.
        /// </summary>
        public static  DataTable ImportExcel(string filePath)
        {
            DataTable dt = new DataTable();
            using (FileStream fs = File.OpenRead(filePath))
            {
                NPOI.SS.UserModel.IWorkbook workbook = null;
                // The extension is taken from the last dot and lower-cased, so ".XLSX" is accepted
                // as well.
                string fileExt = filePath.Substring(filePath.LastIndexOf(".")).ToString().ToLower();
                if (fileExt == ".xlsx" || fileExt == ".xls")
                {
                    if (fileExt == ".xlsx")
                    {
                        //2007
                        workbook = new NPOI.XSSF.UserModel.XSSFWorkbook(fs);
                    }
                    else
                    {
                        //2003
                        workbook = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                    }
                    NPOI.SS.UserModel.ISheet sheet = workbook.GetSheetAt(0);
                    NPOI.SS.UserModel.IRow headRow = sheet.GetRow(0);//获取表头(第一行为表头)
                    NPOI.SS.UserModel.IRow headRow2 = sheet.GetRow(1);//获取第二行表头
                    // Columns are created by position up to the number of cells present in the
                    // header row. Two equal header names make Columns.Add throw a
                    // DuplicateNameException.
                    for (int j = headRow.FirstCellNum; j < headRow.Cells.Count; j++)
                    {
                        DataColumn column = null;
                        if(j<15){
                            column = new DataColumn(headRow.GetCell(j).StringCellValue);
                            dt.Columns.Add(column);
                        }
                        else
                        {
                            column = new DataColumn(headRow2.GetCell(j).StringCellValue);
                            dt.Columns.Add(column);
                        }
                    }//通过循环得到dt对象的各个列之间的关系
                    for (int i = 2; i <= sheet.LastRowNum; i++)
                    {
                        bool bol=false;
                        DataRow dataRow = dt.NewRow();
                        for (int j = 0; j < headRow.Cells.Count; j++)
                        {
                            // A missing row or cell becomes "" through the null-conditional access
                            // and GetCellValue.
                            dataRow[j] = GetCellValue(sheet.GetRow(i)?.GetCell(j));
                            if (dataRow[j].ToString() != "")
                            {
                                bol = true;
                            }
                        }
                      
                        // Rows whose cells are all empty are dropped, so blank lines inside or
                        // after the data don't become records.
                        if(bol)
                        {
                            dt.Rows.Add(dataRow);//将内存中的数据添加到对象dt上
                        }
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Converts any cell to text by its type. Dates are detected by cell format because Excel
        /// stores them as numbers. A formula is evaluated in place, replacing it with its result in
        /// the loaded workbook but not in the file. If evaluation throws, the cell's numeric value
        /// is returned instead.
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
                case NPOI.SS.UserModel.CellType.Numeric://数字格式与日期格式都为NUMERIC类型
                    if (NPOI.SS.UserModel.DateUtil.IsCellDateFormatted(cell))
                        return cell.DateCellValue.ToString();
                    else
                        return cell.NumericCellValue.ToString();
                case NPOI.SS.UserModel.CellType.String:
                    return cell.StringCellValue;
                case NPOI.SS.UserModel.CellType.Formula:
                    try
                    {
                        NPOI.SS.UserModel.IFormulaEvaluator e = cell.Sheet.Workbook.GetCreationHelper().CreateFormulaEvaluator();
                        e.EvaluateInCell(cell);
                        return cell.ToString().Trim();
                    }
                    catch
                    {
                        return cell.NumericCellValue.ToString();
                    }
                default:
                    return cell.ToString();
            }
        }

        /// <summary>
        /// Runs after the user picks a file. The sheet must have a 产品号 column, and the data is
        /// imported only if the P1001A preview returns OK. Each row with a non-empty 产品号 becomes
        /// one upsert command plus one insert per non-zero process-price column from index 15 on.
        /// All commands go to ExecuteSqlTran in a single call.
        /// </summary>
        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            DataTable dt = ImportExcel(this.openFileDialog1.FileName);
            if (dt.Rows.Count > 0)
            {
                if (!dt.Columns.Contains("产品号"))
                {
                    MessageBox.Show("EXCEL格式错误！");
                }
                else
                {
                    P1001A p1001A = new P1001A();
                    p1001A.dgv2.DataSource = dt;
                    if (p1001A.ShowDialog() == DialogResult.OK)
                    {
                        List<DBUtility.CommandInfo> myCommandList = new List<DBUtility.CommandInfo>();
                        try
                        {
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (dt.Rows[i]["产品号"].ToString().Trim() != "")
                                {
                                    System.Data.SqlClient.SqlParameter[] parameters = {
                    new System.Data.SqlClient.SqlParameter("@pcode", dt.Rows[i]["产品号"].ToString()),
					new System.Data.SqlClient.SqlParameter("@cus", dt.Rows[i]["客户"].ToString()),
					new System.Data.SqlClient.SqlParameter("@gg", dt.Rows[i]["产品规格"].ToString()),
					new System.Data.SqlClient.SqlParameter("@ycode", dt.Rows[i]["原料号"].ToString()),
					new System.Data.SqlClient.SqlParameter("@pin1", dt.Rows[i]["第一Pin"].ToString()),
					new System.Data.SqlClient.SqlParameter("@pin2", dt.Rows[i]["第二Pin"].ToString()),
					new System.Data.SqlClient.SqlParameter("@pin3", dt.Rows[i]["第三Pin"].ToString()),
                    new System.Data.SqlClient.SqlParameter("@yaoqiu", dt.Rows[i]["工序和品质"].ToString()),
                    new System.Data.SqlClient.SqlParameter("@mkdl", Common.CommFunc.ConvertDBNullToDecimal(dt.Rows[i]["每框定量"].ToString())),
                    new System.Data.SqlClient.SqlParameter("@jd", dt.Rows[i]["脚钉"].ToString()),
                    new System.Data.SqlClient.SqlParameter("@c_len", System.Data.SqlDbType.BigInt)};
                                    StringBuilder strSql = new StringBuilder();
                                    // Chooses update or insert per row by querying for the code
                                    // immediately, outside the command list executed later, so it
                                    // sees the database as it was before the import. Doubling
                                    // single quotes keeps an apostrophe in the code from ending
                                    // the SQL literal.
                                    if (DBUtility.DbHelperSQL.Exists("select count(*) from MT_CP where pcode='" + dt.Rows[i]["产品号"].ToString().Replace("'", "''") + "'"))
                                    {
                                        strSql.Append(@"update MT_CP set cus=@cus,gg=@gg,ycode=@ycode,mkdl=@mkdl
                            ,pin1=@pin1,pin2=@pin2,pin3=@pin3,yaoqiu=@yaoqiu,c_len=@c_len where pcode=@pcode");
                                    }
                                    else
                                    {
                                        strSql.Append(@"insert into MT_CP(pcode,cus,gg,ycode
                            ,pin1,pin2,pin3,yaoqiu,c_len,mkdl) values
                            (@pcode,@cus,@gg,@ycode
                            ,@pin1,@pin2,@pin3,@yaoqiu,@c_len,@mkdl)");
                                    }
                                    // The price delete is appended to the same command text and
                                    // shares its parameter array. Each product's old prices are
                                    // therefore removed before the price inserts added after it in
                                    // the list.
                                    strSql.Append(" delete from MT_CP_GXPrice where pcode=@pcode ");
                                    myCommandList.Add(new DBUtility.CommandInfo(strSql.ToString(), parameters));
                                    // Index 15 is where ImportExcel switched to second-row header
                                    // names, and each such column name is stored as gongxu.
                                    // Example: cell "1.5" under column "X" inserts (code, "X",
                                    // 1.5), while "" or "0" adds nothing.
                                    for (int j = 15; j < dt.Columns.Count; j++)
                                    {
                                        if (dt.Rows[i][j].ToString().Trim() != "")
                                        {
                                            if (Common.CommFunc.ConvertDBNullToFloat(dt.Rows[i][j].ToString().Trim())!=0)
                                            {
                                                System.Data.SqlClient.SqlParameter[] parameters1 = {
                    new System.Data.SqlClient.SqlParameter("@pcode", dt.Rows[i]["产品号"].ToString()),
					new System.Data.SqlClient.SqlParameter("@gongxu",dt.Columns[j].ColumnName),
					new System.Data.SqlClient.SqlParameter("@danjia", Common.CommFunc.ConvertDBNullToFloat(dt.Rows[i][j].ToString().Trim())) };
                                                StringBuilder strSql1 = new StringBuilder();
                                                strSql1.Append(" insert into MT_CP_GXPrice(pcode,gongxu,danjia) values (@pcode,@gongxu,@danjia)");
                                                myCommandList.Add(new DBUtility.CommandInfo(strSql1.ToString(), parameters1));
                                            }
                                        }

                                    }
                                }
                            }
                            if (myCommandList.Count > 0)
                            {
                                try
                                {
                                    // Execution errors are caught here and shown with the full
                                    // exception text. The outer catch covers building the list,
                                    // for example when a column such as 客户 or 脚钉 is missing and
                                    // the row indexer throws.
                                    DBUtility.DbHelperSQL.ExecuteSqlTran(myCommandList);
                                    rRest();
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
                            MessageBox.Show("导入有错，请检查！");
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("所选的EXCEL不存在数据");
            }
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Re-runs the normal load with the current search text, which also returns from the
            // no-image view.
            this.rRest();
        }

        private void searchControl1_Properties_Leave(object sender, EventArgs e)
        {
            // Leaving the box applies the filter even without Enter.
            this.rRest();
        }

        /// <summary>
        /// Performs the same master-detail load as rRest, with the same text filter, but only for
        /// products whose pic is NULL. The product columns differ: product length and raw-material
        /// length replace 每框定量. rRest's column clear lets the grid switch back later. Because the
        /// relation name is the same, dgv2 still shows each product's prices.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            string strProduct = "select a.pcode  as 产品编码,cus as 客户,gg as 规格,c_len as 产品长度,a.ycode as 原材料,ygg as 原材料规格,y_len 原料长度,pin1 as 第一Pin,pin2 as 第二Pin,pin3 as  第三Pin,jd as 脚钉,yaoqiu as 工序和品质,pic as 图片 from MT_CP as a left join MT_ycl as b on a.ycode=b.ycode where pic is null and (a.pcode like @key or a.cus like @key or a.gg like @key) order by pcode";
            string strScrap = "select a.pcode as 产品编码,b.mgongxu as 大工序,a.gongxu as 小工序,danjia as 单价 from MT_CP_GXPrice as a left join MT_Gongxu as b on a.gongxu=b.gongxu left join MT_CP as c on a.pcode=c.pcode where c.pic is null and  (c.pcode like @key or c.cus like @key or c.gg like @key) order by m_paixu,paixu";
            System.Data.DataSet ds = new System.Data.DataSet();
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(this.connStr))
            {
                try
                {
                    System.Data.SqlClient.SqlCommand myCommand = new System.Data.SqlClient.SqlCommand();
                    myCommand.Connection = conn;
                    myCommand.CommandText = strProduct;
                    myCommand.Parameters.AddWithValue("@key", "%" + searchControl1.Text + "%");
                    conn.Open();
                    System.Data.SqlClient.SqlDataAdapter adapter1 = new System.Data.SqlClient.SqlDataAdapter(myCommand);
                    adapter1.Fill(ds, "dt1");

                    myCommand.CommandText = strScrap;
                    System.Data.SqlClient.SqlDataAdapter adapter2 = new System.Data.SqlClient.SqlDataAdapter(myCommand);
                    adapter2.Fill(ds, "dt2");
                }
                catch (Exception ex)
                {
                    Common.MessageBoxEx.ShowErrorBox("错误:" + ex.Message);
                    return;
                }
            }
            // The price query filters through the joined MT_CP row with the same condition,
            // including pic is null, so every child code has a parent row as the relation's
            // foreign key requires.
            ds.Relations.Add("工序单价", ds.Tables["dt1"].Columns["产品编码"], ds.Tables["dt2"].Columns["产品编码"]);
            dgv1.Columns.Clear();
            dgv1.GroupSummary.Clear();
            gridControl1.DataSource = ds.Tables[0];
        }
    }
}

/*
 * Manages production orders on three tabs: a searchable order list, a detail page for one order
 * with its material needs, and a production page with barcode totals and their process records.
 * The current order number is kept in vkey. A list click sets it, rRest reloads every detail
 * control and grid from it, and rRut then puts the toolbar back into browse state based on vkey
 * and the user's P2001 and P2001SUP privileges. Add, copy and edit unlock the editors through
 * kjzt(false) and record the mode in vAct, which the save handler reads to choose between
 * inserting an order under a newly generated number and updating the current one.
 */
using DBUtility;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using UIProduct.report;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using Common;

namespace UIProduct
{
    public partial class P2001 : BaseForm.FormBase
    {
        /// <summary>
        /// Builds the controls only; data is first loaded by the Load handler.
        /// </summary>
        public P2001()
        {
            this.InitializeComponent();
        }
        #region 属性
        /// <summary>
        /// Edit mode read by the save handler: "ADD" inserts and any other value updates. Add and
        /// copy set "ADD", both edit paths set "EDIT", and rRest clears it.
        /// </summary>
        private string vAct;
        public string uid;
        private string connStr = DBUtility.ClassTools.ConnStr;

        /// <summary>
        /// Number of the order shown on the detail page. An empty string means no order is
        /// selected, so rRest finds no row and clears the page, and rRut disables the edit buttons.
        /// </summary>
        public string vkey = "";

        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage3;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage2;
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
        private ToolStripButton but_save;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton but_giveup;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton sup_edit;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton sup_del;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton but_exit;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private Label label16;
        private GroupBox groupBox4;
        private DevExpress.XtraEditors.TextEdit update_dt;
        private DevExpress.XtraEditors.TextEdit update_by;
        private Label label19;
        private Label label20;
        private GroupBox groupBox2;
        private DevExpress.XtraEditors.TextEdit create_dt;
        private DevExpress.XtraEditors.TextEdit create_by;
        private Label label15;
        private Label label14;
        private Label label1;
        private Label label13;
        private Label label2;
        private DevExpress.XtraEditors.MemoEdit rRemark;
        private Label label6;
        private Label label4;
        private Label label8;
        private Label label12;
        private DevExpress.XtraEditors.TextEdit norms;
        private DevExpress.XtraEditors.TextEdit qty;
        private DevExpress.XtraEditors.TextEdit dno;
        private DevExpress.XtraEditors.DateEdit O_date;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv2;
        private DevExpress.XtraGrid.Views.Grid.GridView dgv1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private CheckBox checkBox4;
        private Label label22;
        private DevExpress.XtraEditors.TextEdit dno2;
        private Label label29;
        private Label label28;
        private DevExpress.XtraEditors.TextEdit Model2;
        private Label label23;
        private DevExpress.XtraEditors.DateEdit O_date2;
        private DevExpress.XtraEditors.DateEdit O_date1;
        private Label label24;
        private DevExpress.XtraEditors.SearchLookUpEdit cus2;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        public DevExpress.XtraBars.Navigation.TabPane tabPane1;
        private DevExpress.XtraEditors.SearchLookUpEdit sModel;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.TextEdit cus;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit Dstatus;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.GridControl gridControl3;
        private GridView dgv6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView8;
        private Label label5;
        private DevExpress.XtraEditors.TextEdit sh_qty;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit mkdl;
        /// <summary>
        /// Program key passed to the privilege check in rRut; the advanced buttons use the separate
        /// key "P2001SUP".
        /// </summary>
        public string form_id = "P2001";
        private DevExpress.XtraEditors.TextEdit pcode;
        /// <summary>
        /// Holds the latest privilege lookup. rRut overwrites it twice, first for this form's key
        /// and then for the advanced key.
        /// </summary>
        Model.sys_role_progModel sys_role_progModel = new Model.sys_role_progModel();
        BLL.sys_role_progBLL sys_role_prog = new BLL.sys_role_progBLL();
        private ToolStripButton toolStripButton1;
        private DevExpress.XtraEditors.TextEdit reser;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private IContainer components = null;
        #endregion
        #region 方法
        /// <summary>
        /// The search button reruns the list query with the current filter values.
        /// </summary>
        private void simpleButton4_Click(object sender, EventArgs e)
        {
            this.bing();
        }
		/// <summary>
		/// Builds the order-list query from whichever filters are filled in and binds the result to
		/// the list grid. Each filter adds an " and ..." fragment after "where 1=1", so any
		/// combination, including none, gives valid SQL. The newest 1000 orders by creation time
		/// are returned. On a query error the message is shown and the grid keeps its previous
		/// rows.
		/// </summary>
		public void bing()
		{
			DataSet dataSet = new DataSet();
			string text = "";
			List<SqlParameter> list = new List<SqlParameter>();
			bool flag = this.dno2.Text != "";
            if (flag)
			{
				// The order number filter is a substring match. For example, typing 0042 matches
				// every number containing those four characters.
				text = text + " and dno like @dno2";
				list.Add(new SqlParameter("@dno2", "%" + this.dno2.Text.Trim() + "%"));
			}
			bool flag2 = this.Model2.Text != "";
			if (flag2)
			{
				text = text + " and a.pcode like @Model2";
				list.Add(new SqlParameter("@Model2", "%" + this.Model2.Text.Trim() + "%"));
			}
			bool flag3 = this.cus2.Text != "";
			if (flag3)
			{
				// The customer filter is an exact match on the product's customer, because cus
				// comes from MT_CP through the left join.
				text = text + " and b.cus = @cus2";
				list.Add(new SqlParameter("@cus2", this.cus2.Text.Trim()));
			}
			if (checkBox4.Checked)
			{
				// The overdue filter keeps orders whose delivery time is already past. It adds no
				// parameter, so the list stays aligned with the placeholders.
				text = text + " and PDate <getdate()" ;
			}
			bool flag4 = this.O_date1.Text != "";
			if (flag4)
			{
				// The delivery date is turned into a yyyy-mm-dd string (style 120) and compared as
				// text with the editor text, which uses the same yyyy-MM-dd format. Both ends of
				// the range are therefore inclusive whole days.
				text = text + " and convert(char(10),PDate,120) >= @O_date1";
				list.Add(new SqlParameter("@O_date1", this.O_date1.Text.Trim()));
			}
			bool flag5 = this.O_date2.Text != "";
			if (flag5)
			{
				text = text + " and convert(char(10),PDate,120)  <= @O_date2";
				list.Add(new SqlParameter("@O_date2", this.O_date2.Text.Trim()));
			}
            // The two status boxes combine as follows: only 已完成 checked keeps finished orders,
            // only 未完成 checked keeps the rest, and both or neither checked adds no status filter
            // at all.
            if (checkEdit1.Checked)
            {
                if (!checkEdit2.Checked)
                    text += " and a.Dstatus='完成'";
            }
            else
            {
                if (checkEdit2.Checked)
                    text += " and a.Dstatus!='完成'";
            }

			try
			{
				// Column aliases become the grid's column captions, and the 订单号 alias is also the
				// key gridControl1_Click reads back.
				dataSet = this.QueryByParams("select top 1000 dno as 订单号,cus as 客户名称,a.pcode as 产品编码,gg as 规格,qty as 数量,PDate as 交货日期,pic as 图片,remark as 备注,Dstatus as 订单状态 from MT_Order as a left join MT_CP as b on a.pcode=b.pcode where 1=1 " + text + " order by create_dt desc", list.ToArray());
			}
			catch (Exception ex)
			{
				MessageBox.Show("查找错误:" + ex.Message + ex.StackTrace, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			this.gridControl1.DataSource = dataSet.Tables[0];
		}
        /// <summary>
        /// Sizes the two list panels, loads the product and customer lookups, then fills the list
        /// and sets the toolbar. vkey is still empty here, so edit starts disabled.
        /// </summary>
        private void P2001_Load(object sender, EventArgs e)
        {
            // Replaces the panel sizes set in the designer with fixed ones when the form opens.
            this.panelControl2.Size = new Size(941, 321);
            this.panelControl1.Size = new Size(938, 88);
            tabPane1.SelectedPageIndex = 0;
            
            string vSelectString = "select rtrim(pcode) as 产品编码,[cus] as 客户,[gg] as 规格,c_len as 长度,yaoqiu as 品质要求,pic as 图片 from MT_CP order by pcode";
            DataSet DataS = DbHelperSQL.Query(vSelectString);
            // The product lookup stores and shows the trimmed product code. Its text is what save
            // writes to the order and what sModel_EditValueChanged uses to fetch the customer,
            // spec and picture.
            this.sModel.Properties.ValueMember = "产品编码";
            this.sModel.Properties.DisplayMember = "产品编码";
            this.sModel.Properties.DataSource = DataS.Tables[0];

            string vSelectString2 = "select distinct [name] as 客户名称,[addr] as 地址,[tel] as 联系人 from MT_Customer order by name";
            DataSet DataS2 = DbHelperSQL.Query(vSelectString2);
            // The customer filter lookup uses the customer name as both value and display text,
            // and bing compares that text to the product's customer.
            this.cus2.Properties.ValueMember = "客户名称";
            this.cus2.Properties.DisplayMember = "客户名称";
            this.cus2.Properties.DataSource = DataS2.Tables[0];

            
            this.bing(); this.rRut();
        }
        /// <summary>
        /// A double-click opens the detail tab (index 1). The single-click handler has already
        /// loaded the row.
        /// </summary>
        private void gridControl1_DoubleClick(object sender, EventArgs e)
        {
            this.tabPane1.SelectedPageIndex =1;
        }
        /// <summary>
        /// Makes the clicked order current. With multi-select on, the first selected row wins. The
        /// detail and production tabs are reloaded, then the buttons are reset for that order.
        /// </summary>
        private void gridControl1_Click(object sender, EventArgs e)
        {
            int[] selectedRows = this.dgv1.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                return;
            }
            // Reads the display text of the 订单号 caption column, so it depends on the alias used in
            // the list query.
            this.vkey = this.dgv1.GetRowCellDisplayText(selectedRows[0], "订单号").ToString().Trim();
            this.rRest();
            this.rRut();
        }

        /// <summary>
        /// Loads the order named by vkey into the detail editors. It then fills the material grid
        /// and the production grid for it, or clears everything when no order matches. It also
        /// clears vAct, so any pending add or edit is dropped. If the first query fails, the error
        /// is shown and the editors keep their old values.
        /// </summary>
        public void rRest()
		{
			this.vAct = "";
			DataSet dataSet = new DataSet();
			SqlConnection sqlConnection = new SqlConnection(this.connStr);
			try
			{
				SqlCommand sqlCommand = new SqlCommand();
				sqlCommand.Connection = sqlConnection;
				// Returns at most one order row, because the query filters on one order number.
				// Fields are read by alias or raw column name below.
				sqlCommand.CommandText = "select top 1000 dno as 订单号,cus as 客户名称,a.pcode as 产品型号,gg as 规格,qty as 数量,sh_qty as 损耗数量,PDate as 交货日期,pic as 图片,remark as 备注,Dstatus,create_by,create_dt,update_by,update_dt,mkdl,reser from MT_Order as a left join MT_CP as b on a.pcode=b.pcode where dno=@dno";
				sqlCommand.Parameters.AddWithValue("@dno", this.vkey);
				sqlConnection.Open();
				SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
				sqlDataAdapter.Fill(dataSet, "xy_r1");
			}
			catch (Exception ex)
			{
				MessageBoxEx.ShowErrorBox("rRest错误:" + ex.Message);
				return;
			}
			finally
			{
				if (sqlConnection != null)
				{
					((IDisposable)sqlConnection).Dispose();
				}
			}
			// No row, which includes the empty vkey case, leads to clearCom in the else branch.
			bool flag = dataSet.Tables["xy_r1"].Rows.Count > 0;
			if (flag)
			{
				this.dno.Text = dataSet.Tables["xy_r1"].Rows[0]["订单号"].ToString();
				// Dates pass through CommFunc.ConvertDBNullToDateTime before formatting as
				// yyyy-MM-dd, and the same holds for the create and update times.
				this.O_date.Text = CommFunc.ConvertDBNullToDateTime(dataSet.Tables["xy_r1"].Rows[0]["交货日期"].ToString()).ToString("yyyy-MM-dd");
				// Setting EditValue raises sModel_EditValueChanged, which fills customer, spec and
				// picture from the product. The assignments below run afterwards, so the values
				// shown come from this order query.
				this.sModel.EditValue = dataSet.Tables["xy_r1"].Rows[0]["产品型号"].ToString();
				this.sModel.Properties.NullText = dataSet.Tables["xy_r1"].Rows[0]["产品型号"].ToString();
                // pcode holds the same code as a read-only box at sModel's position. rRut shows it
                // while browsing and the edit modes hide it to expose the lookup. The material
                // query below reads its text.
                pcode.Text = dataSet.Tables["xy_r1"].Rows[0]["产品型号"].ToString();
				this.cus.Text = dataSet.Tables["xy_r1"].Rows[0]["客户名称"].ToString();
                reser.Text = dataSet.Tables["xy_r1"].Rows[0]["reser"].ToString();
				// qty, sh_qty and reser are filled before the material query is built, because
				// that query reads their text to work out the pin quantities.
				this.qty.Text = dataSet.Tables["xy_r1"].Rows[0]["数量"].ToString();
				this.sh_qty.Text = dataSet.Tables["xy_r1"].Rows[0]["损耗数量"].ToString();
				this.norms.Text = dataSet.Tables["xy_r1"].Rows[0]["规格"].ToString();
                this.rRemark.Text = dataSet.Tables["xy_r1"].Rows[0]["备注"].ToString();
				this.create_by.Text = dataSet.Tables["xy_r1"].Rows[0]["create_by"].ToString();
				this.create_dt.Text = CommFunc.ConvertDBNullToDateTime(dataSet.Tables["xy_r1"].Rows[0]["create_dt"].ToString()).ToString("yyyy-MM-dd");
				this.Dstatus.Text = dataSet.Tables["xy_r1"].Rows[0]["Dstatus"].ToString();
				this.update_by.Text = dataSet.Tables["xy_r1"].Rows[0]["update_by"].ToString();
				this.update_dt.Text = CommFunc.ConvertDBNullToDateTime(dataSet.Tables["xy_r1"].Rows[0]["update_dt"].ToString()).ToString("yyyy-MM-dd");
                mkdl.Text = dataSet.Tables["xy_r1"].Rows[0]["mkdl"].ToString();
				try
				{
					// The picture column is cast to a byte array. A null picture or unreadable
					// image data lands in the catch and leaves the box empty.
					MemoryStream stream = new MemoryStream((byte[])dataSet.Tables["xy_r1"].Rows[0]["图片"]);
					Image image = Image.FromStream(stream, true);
					this.pictureEdit1.Image = image;
				}
				catch
				{
					this.pictureEdit1.Image = null;
				}
				string SQLString = "";
				// Lists the materials for this product. The profile row takes its amount from the
				// database function get_llyl for this order. Each pin row (first, second, third)
				// appears only when that pin code is non-empty. Every row's stock is the summed
				// MT_Y_Stcok quantity for its code, and the grid colours a row red when stock is
				// below the amount.
				SQLString = "select '型材' as ' ', MT_CP.ycode as 材料编码,dbo.get_llyl(@dno,MT_CP.ycode) as 用量,(select isnull(sum(qty),0) from MT_Y_Stcok where ycode=MT_CP.ycode) as 库存 from MT_CP left join MT_ycl on MT_CP.ycode=MT_ycl.ycode where pcode=@pcode";
				// The pin amount is computed here as order quantity plus loss quantity minus
				// reserved stock, then inlined as a number. For example, qty 100, sh_qty 5 and
				// reser 20 give 85. The same expression is repeated for the second and third pins.
				SQLString = SQLString + " union all select '第一pin', pin1 as 材料编码," + ( (CommFunc.ConvertDBNullToDecimal(this.qty.Text) + CommFunc.ConvertDBNullToDecimal(this.sh_qty.Text))-CommFunc.ConvertDBNullToDecimal(reser.Text) ) + " as 用量,(select isnull(sum(qty),0) from MT_Y_Stcok where ycode=MT_CP.pin1) as 库存 from MT_CP left join MT_ycl on MT_CP.pin1=MT_ycl.ycode where pcode=@pcode and isnull(pin1,'')<>''";
				SQLString = SQLString + " union all select '第二pin',pin2 as 材料编码," + ( (CommFunc.ConvertDBNullToDecimal(this.qty.Text) + CommFunc.ConvertDBNullToDecimal(this.sh_qty.Text))-CommFunc.ConvertDBNullToDecimal(reser.Text) ) + " as 用量,(select isnull(sum(qty),0) from MT_Y_Stcok where ycode=MT_CP.pin2) as 库存  from MT_CP left join MT_ycl on MT_CP.pin2=MT_ycl.ycode where pcode=@pcode and isnull(pin2,'')<>''";
				SQLString = SQLString + " union all select '第三pin',pin3 as 材料编码," + ( (CommFunc.ConvertDBNullToDecimal(this.qty.Text) + CommFunc.ConvertDBNullToDecimal(this.sh_qty.Text))-CommFunc.ConvertDBNullToDecimal(reser.Text) ) + " as 用量,(select isnull(sum(qty),0) from MT_Y_Stcok where ycode=MT_CP.pin3) as 库存 from MT_CP left join MT_ycl on MT_CP.pin3=MT_ycl.ycode where pcode=@pcode and isnull(pin3,'')<>''";
				// @dno serves the profile row and @pcode every branch of the union. Errors from
				// this query are not caught here.
				DataSet dataSet2 = this.QueryByParams(SQLString, new SqlParameter("@dno", this.vkey), new SqlParameter("@pcode", this.pcode.Text.Trim()));
				this.gridControl2.DataSource = dataSet2.Tables[0];
				DataSet dataSet3 = new DataSet();
				sqlConnection = new SqlConnection(this.connStr);
				try
				{
					SqlCommand sqlCommand = new SqlCommand();
					sqlCommand.Connection = sqlConnection;
					sqlConnection.Open();
					try
					{
						// First production table: one row per barcode of this order, with its
						// barcode quantity and summed defect count across all its process records.
						sqlCommand.CommandText = "SELECT [bacode] as 条码,d.dno as 订单号,d.pcode as 产品编码, c.qty  as 条码数量 \r\n      ,sum([BL_qty]) as 不良数量\r\n  FROM [MT_Produce] as a left join MT_Order_Barcode as c on a.bacode=c.barcode\r\n  left join dbo.MT_Order as d on c.dno=d.dno \r\n  left join dbo.MT_Gongxu as b on a.gongxu=b.gongxu\r\n  where d.dno=@dno \r\n  group by [bacode],d.dno,d.pcode, c.qty  ";
						sqlCommand.Parameters.AddWithValue("@dno", this.vkey);
						SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
						sqlDataAdapter.Fill(dataSet3, "xy_r2");
						// Second production table: every process record for those barcodes, with a
						// status text (1 pending review, 0 valid, anything else invalid), ordered
						// by main then sub process sequence.
						sqlCommand.CommandText = "\tSELECT [bacode] as 条码,b.mgongxu as 大工序,b.gongxu as 小工序,pcode as 产品编码,LP_qty as 良品数量\r\n\t\t  ,[BL_qty]  as 不良数量,a.caozuoyuan as 操作员,a.create_dt as 操作时间,(case when a.Is_Check=1 then '待审核' when a.Is_Check=0 then '有效' else '无效' end) as 状态\r\n\t  FROM [MT_Produce] as a left join MT_Order_Barcode as c on a.bacode=c.barcode\r\n\t  left join dbo.MT_Order as d on c.dno=d.dno \r\n\t  left join dbo.MT_Gongxu as b on a.gongxu=b.gongxu\r\n\t  where d.dno=@dno\r\n\t  order by b.m_paixu,b.paixu";
						SqlDataAdapter sqlDataAdapter2 = new SqlDataAdapter(sqlCommand);
						// The first adapter is reused. It wraps the same command whose text was
						// just replaced, so this fill runs the second query into xy_r3.
						sqlDataAdapter.Fill(dataSet3, "xy_r3");
					}
					catch (Exception ex)
					{
						// On failure the production grid keeps whatever it showed before, and the
						// relation and summaries below are skipped.
						MessageBoxEx.ShowErrorBox("rRest错误:" + ex.Message);
						sqlConnection.Close();
						return;
					}
				}
				finally
				{
					if (sqlConnection != null)
					{
						((IDisposable)sqlConnection).Dispose();
					}
				}

				// Links each barcode row to its process records by 条码. The name matches the grid's
				// level node "工序明细", so the records appear as expandable detail rows under each
				// barcode.
				dataSet3.Relations.Add("工序明细", dataSet3.Tables["xy_r2"].Columns["条码"], dataSet3.Tables["xy_r3"].Columns["条码"]);
				// Columns and summaries are cleared before rebinding. The grid then builds its
				// columns from the new table, and the footer summaries are attached to them
				// afterwards.
				dgv6.Columns.Clear();
				dgv6.GroupSummary.Clear();
				this.gridControl3.DataSource = dataSet3.Tables["xy_r2"];
				// The footer shows the barcode count and the summed defect quantity, both without
				// decimals.
				dgv6.Columns["条码"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
				dgv6.Columns["条码"].SummaryItem.DisplayFormat = "{0:0}";
				dgv6.Columns["不良数量"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
				dgv6.Columns["不良数量"].SummaryItem.DisplayFormat = "{0:0}";
			}
			else
			{
				this.clearCom();
			}
		}
		/// <summary>
		/// Resets the toolbar to browse state. All editors are locked and the save and give-up
		/// buttons are disabled. Edit needs a current order, and the normal buttons are then cut
		/// back by this form's privileges. The advanced edit and delete buttons are hidden unless
		/// the separate advanced key grants write or delete. The steps only ever disable or hide,
		/// so their order decides nothing beyond the final state.
		/// </summary>
		public void rRut()
		{
			this.kjzt(true);
			this.but_exit.Enabled = true;
			this.but_add.Enabled = true;
			this.but_copy.Enabled = true;
			this.but_del.Enabled = true;
			this.but_Edit.Enabled = true;
			this.but_exit.Enabled = true;
			this.but_save.Enabled = false;
			this.but_giveup.Enabled = false;
			this.sup_edit.Enabled = true;
			this.sup_del.Enabled = true;
			this.sup_edit.Visible = false;
			this.sup_del.Visible = false;
            this.pcode.Visible = true;
            toolStripButton2.Enabled = true;
			bool flag = this.vkey == "";
			if (flag)
			{
				this.but_Edit.Enabled = false;
				this.sup_edit.Enabled = false;
				this.sup_del.Enabled = false;
			}
			this.sys_role_progModel = this.sys_role_prog.CheckUserPrivilage(SysComm.sys_uid, this.form_id);
			// No write right removes add, copy and edit; no delete right removes delete.
			bool flag2 = this.sys_role_progModel.write_ == 0;
			if (flag2)
			{
				this.but_add.Enabled = false;
				this.but_copy.Enabled = false;
				this.but_Edit.Enabled = false;
			}
			bool flag3 = this.sys_role_progModel.delete_ == 0;
			if (flag3)
			{
				this.but_del.Enabled = false;
			}
			try
			{
				// Any exception from the advanced lookup is swallowed, which leaves both advanced
				// buttons hidden.
				this.sys_role_progModel = this.sys_role_prog.CheckUserPrivilage(SysComm.sys_uid, "P2001SUP");
				bool flag4 = this.sys_role_progModel.write_ == 1;
				if (flag4)
				{
					this.sup_edit.Visible = true;
                    toolStripButton2.Enabled = true;
				}
				bool flag5 = this.sys_role_progModel.delete_ == 1;
				if (flag5)
				{
					this.sup_del.Visible = true;
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Locks (true) or unlocks (false) the five fields the user may change: delivery date,
		/// product, quantity, loss quantity and remark. Customer, spec, stock and the other fields
		/// stay read-only by design settings.
		/// </summary>
		public void kjzt(bool zt)
		{
			this.O_date.ReadOnly = zt;
			this.sModel.ReadOnly = zt;
			this.qty.ReadOnly = zt;
			this.sh_qty.ReadOnly = zt;
            this.rRemark.ReadOnly = zt;
		}
		/// <summary>
		/// Empties every detail field and both detail-page grids. Quantity is reset to "1" rather
		/// than blank, so a fresh order passes the quantity check unless the user changes it.
		/// </summary>
		public void clearCom()
		{
			this.dno.Text = "";
			this.O_date.Text = "";
			this.sModel.Text = "";
			this.cus.Text = "";
			this.qty.Text = "1";
			this.sh_qty.Text = "";
			this.reser.Text = "";
			this.pcode.Text = "";
			this.mkdl.Text = "";
			this.norms.Text = "";
            this.rRemark.Text = "";
			this.create_by.Text = "";
			this.create_dt.Text = "";
			this.update_by.Text = "";
			this.update_dt.Text = "";
			this.pictureEdit1.EditValue = "";
			this.Dstatus.Text = "";
			this.pictureEdit1.Image = null;
			this.gridControl2.DataSource = null;
			this.gridControl3.DataSource = null;
		}
        /// <summary>
        /// Starts a new order on a blank page. The toolbar is limited to save and give-up, and the
        /// product lookup is exposed and focused. The button text check decides between this and
        /// reloading with no order selected.
        /// </summary>
        private void but_add_Click(object sender, EventArgs e)
        {
			bool flag = this.but_add.Text.Trim().Substring(0, 2) == "新增";
			if (flag)
			{
				this.clearCom();
				this.kjzt(false);
				this.but_save.Text = "保存";
				this.but_giveup.Text = "放弃";
				this.but_add.Enabled = false;
				this.but_copy.Enabled = false;
				this.but_del.Enabled = false;
				this.but_Edit.Enabled = false;
				this.but_giveup.Enabled = true;
				this.but_save.Enabled = true;
				this.sup_del.Enabled = false;
				this.sup_edit.Enabled = false;
				toolStripButton2.Enabled = false;
                this.pcode.Visible = false;
				// Save reads this mode to run an insert with a generated order number.
				this.vAct = "ADD";
				this.sModel.Focus();
			}
			else
			{
				this.vkey = "";
				this.rRest();
				this.rRut();
			}
        }
        /// <summary>
        /// Closes the form.
        /// </summary>
        private void but_exit_Click(object sender, EventArgs e)
        {
            base.Close();
        }
        /// <summary>
        /// Discards edits by reloading the order still named by vkey and returning to browse state.
        /// After add or copy this shows the order that was current before, or an empty page.
        /// </summary>
        private void but_giveup_Click(object sender, EventArgs e)
        {
            this.rRest();
            this.rRut();
        }
		/// <summary>
		/// Deletes the current order only while its status is 待生产. After confirmation the status is
		/// checked, and if the order is still waiting, the order, its production records and its
		/// barcodes are removed in one batch.
		/// </summary>
		private void but_del_Click(object sender, EventArgs e)
		{
			Hashtable hashtable = new Hashtable();
            

			bool flag = MessageBoxEx.ShowConfirmBox("确定删除该订单吗?");
			bool flag2 = flag;
			if (flag2)
			{
				// The count is 0 when the status is different or the number does not exist. Either
				// way the delete is refused.
				bool flag3 = !this.ExistsByParams("select count(*) from MT_Order where dno=@dno and Dstatus='待生产'", new SqlParameter("@dno", this.dno.Text.Trim()));
				if (flag3)
				{
					MessageBoxEx.ShowInfoBox("单据已开始生产，订单不能删除！");
				}
				else
				{
					StringBuilder stringBuilder = new StringBuilder();
					stringBuilder.Append("delete from MT_Order ");
					stringBuilder.Append(" where dno=@dno ");
                    // Production records are found through the barcode table, so the barcode rows
                    // must be deleted after this statement and not before.
                    stringBuilder.Append("delete from MT_Produce ");
                    stringBuilder.Append(" where bacode in (select barcode from MT_Order_Barcode where dno=@dno) ");
                    stringBuilder.Append("delete from MT_Order_Barcode ");
                    stringBuilder.Append(" where dno=@dno ");
					SqlParameter[] array = new SqlParameter[]
					{
						new SqlParameter("@dno", SqlDbType.NVarChar, 50)
					};
					array[0].Value = this.dno.Text.Trim();
					// A positive return is treated as success. The page is then cleared by loading
					// with an empty key, and the list is refreshed.
					int num = DbHelperSQL.ExecuteSql(stringBuilder.ToString(), array);
					bool flag4 = num > 0;
					if (flag4)
					{
						MessageBoxEx.ShowInfoBox("删除成功");
						this.vkey = "";
						this.rRest();
						this.bing();
					}
					else
					{
						MessageBoxEx.ShowInfoBox("删除数据失败！");
					}
				}
			}
		}
        /// <summary>
        /// Advanced edit: it opens the detail tab, reloads the order and unlocks it without the 待生产
        /// status check that the normal edit applies. The condition tests the normal edit button's
        /// text.
        /// </summary>
        private void sup_edit_Click(object sender, EventArgs e)
        {
			bool flag = this.but_Edit.Text.Trim().Substring(0, 2) == "修改";
			if (flag)
			{
                tabPane1.SelectedPageIndex = 1;
                
				this.rRest();
				this.kjzt(false);
				this.but_add.Enabled = false;
				this.but_copy.Enabled = false;
				this.but_del.Enabled = false;
				this.but_Edit.Enabled = false;
				this.but_giveup.Enabled = true;
				this.but_save.Enabled = true;
				this.sup_del.Enabled = false;
				this.sup_edit.Enabled = false;
				toolStripButton2.Enabled = false;
				this.vAct = "EDIT";
				this.cus.Focus();
				this.pcode.Visible = false;
			}
        }
		/// <summary>
		/// Advanced delete: same batch as the normal delete, but an order that has left 待生产 needs a
		/// second confirmation instead of being refused.
		/// </summary>
		private void sup_del_Click(object sender, EventArgs e)
		{
			Hashtable hashtable = new Hashtable();
            

			bool flag = MessageBoxEx.ShowConfirmBox("确定删除该订单吗?");
			bool flag2 = flag;
			if (flag2)
			{
				bool flag3 = !this.ExistsByParams("select count(*) from MT_Order where dno=@dno and Dstatus='待生产'", new SqlParameter("@dno", this.dno.Text.Trim()));
				if (flag3)
				{
					bool flag4 = !MessageBoxEx.ShowConfirmBox("单据已开始生产，是否继续删除？");
					if (flag4)
					{
						return;
					}
				}
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("delete from MT_Order ");
				stringBuilder.Append(" where dno=@dno ");
				stringBuilder.Append("delete from MT_Produce ");
				stringBuilder.Append(" where bacode in (select barcode from MT_Order_Barcode where dno=@dno) ");
			    stringBuilder.Append("delete from MT_Order_Barcode ");
                stringBuilder.Append(" where dno=@dno ");
                
				SqlParameter[] array = new SqlParameter[]
				{
					new SqlParameter("@dno", SqlDbType.NVarChar, 50)
				};

                array[0].Value = this.dno.Text.Trim();
				
				int num = DbHelperSQL.ExecuteSql(stringBuilder.ToString(), array);
				bool flag5 = num > 0;
				if (flag5)
				{
					MessageBoxEx.ShowInfoBox("删除成功");
					this.vkey = "";
					this.rRest();
					this.bing();
				}
				else
				{
					MessageBoxEx.ShowInfoBox("删除数据失败！");
				}
			}
		}
		/// <summary>
		/// Unlocks the current order for editing only when no row exists with its number and a
		/// status other than 待生产. A number not found in the table therefore also passes.
		/// </summary>
		private void but_Edit_Click(object sender, EventArgs e)
		{
			bool flag = this.but_Edit.Text.Trim().Substring(0, 2) == "修改";
			if (flag)
			{
				bool flag2 = this.ExistsByParams("select count(*) from MT_Order where dno=@dno and Dstatus!='待生产'", new SqlParameter("@dno", this.dno.Text.Trim()));
				if (flag2)
				{
					MessageBox.Show("该单不在待待生产状态，不允许修改");
				}
				else
				{
					this.kjzt(false);
					this.but_add.Enabled = false;
					this.but_copy.Enabled = false;
					this.but_del.Enabled = false;
					this.but_Edit.Enabled = false;
					this.but_giveup.Enabled = true;
					this.but_save.Enabled = true;
					this.sup_del.Enabled = false;
					this.sup_edit.Enabled = false;
					toolStripButton2.Enabled = false;
					this.vAct = "EDIT";
					this.sModel.Focus();
					this.pcode.Visible = false;
				}
			}
		}
		/// <summary>
		/// Copies the current order: the loaded fields stay, only the order number is blanked, and
		/// the mode becomes "ADD". Saving then inserts a new order with a freshly generated number.
		/// </summary>
		private void but_copy_Click(object sender, EventArgs e)
		{
			bool flag = this.but_add.Text.Trim().Substring(0, 2) == "新增";
			if (flag)
			{
				this.dno.Text = "";
				this.kjzt(false);
				this.but_save.Text = "保存";
				this.but_giveup.Text = "放弃";
				this.but_add.Enabled = false;
				this.but_copy.Enabled = false;
				this.but_del.Enabled = false;
				this.but_Edit.Enabled = false;
				this.but_giveup.Enabled = true;
				this.but_save.Enabled = true;
				this.sup_del.Enabled = false;
				this.sup_edit.Enabled = false;
				toolStripButton2.Enabled = false;
                this.pcode.Visible = false;
				this.vAct = "ADD";
				this.cus.Focus();
			}
			else
			{
				this.vkey = "";
				this.rRest();
				this.rRut();
			}
		}

        /// <summary>
        /// Checks the required fields in turn and stops at the first one missing: product, quantity
        /// (blank or exactly "0"), then delivery date. It then inserts or updates according to
        /// vAct. After either succeeds, the order is reloaded and the toolbar returns to browse
        /// state.
        /// </summary>
        private void but_save_Click(object sender, EventArgs e)
        {
            bool flag = this.sModel.Text.Trim() == "";
            if (flag)
            {
                MessageBoxEx.ShowInfoBox("请输入产品型号");
            }
            else
            {
                bool flag2 = this.qty.Text.Trim() == "";
                if (flag2)
                {
                    MessageBoxEx.ShowInfoBox("请输入数量");
                }
                else
                {
                    bool flag3 = this.qty.Text.Trim() == "0";
                    if (flag3)
                    {
                        MessageBoxEx.ShowInfoBox("请输入数量");
                    }
                    else
                    {

                        bool flag4 = this.O_date.Text.Trim() == "";
                        if (flag4)
                        {
                            MessageBoxEx.ShowInfoBox("请输入交货日期");
                        }
                        else
                        {
                            using (SqlConnection sqlConnection = new SqlConnection(this.connStr))
                            {
                                // Sums this product's MT_C_Stcok quantity. Both insert and update
                                // store it as reser, so the stored stock figure is refreshed on
                                // every save.
                                DataSet ds = this.QueryByParams("select isnull(sum(qty),0) from MT_C_Stcok WHERE pcode=@pcode", new SqlParameter("@pcode", this.sModel.Text.Trim()));//预留数量

                                bool flag5 = this.vAct == "ADD";
                                if (flag5)
                                {
                                    // The new number is today's yyyyMMdd followed by a four-digit
                                    // sequence.
                                    string text = DateTime.Now.ToString("yyyy") + DateTime.Now.ToString("MM") + DateTime.Now.ToString("dd");
                                    string text6 = "";
                                    // Finds today's existing numbers whose last four characters
                                    // SQL Server's isnumeric accepts. The highest sorts first, and
                                    // the code reads it from the helper's table "ds".
                                    DataSet dataSet3 = DbHelperSQL.Query("select dno from MT_Order where dno like '" + text + "%' and isnumeric(right(rtrim(ltrim(dno))," + 4 + "))!=0 order by dno desc");
                                    bool flag6 = dataSet3.Tables["ds"].Rows.Count > 0;
                                    if (flag6)
                                    {
                                        // Takes the last four characters of the highest number,
                                        // adds one and zero-pads to four. For example, a suffix of
                                        // 0041 gives 0042. A suffix of 9999 gives 10000, which num
                                        // leaves at five digits.
                                        text6 = text + this.num(4, Convert.ToString(int.Parse(dataSet3.Tables["ds"].Rows[0]["dno"].ToString().Trim().Substring(dataSet3.Tables["ds"].Rows[0]["dno"].ToString().Trim().Length - 4, 4)) + 1));
                                    }
                                    else
                                    {
                                        // First order of the day gets sequence 0001.
                                        text6 = text + this.num(4, "1");
                                    }
                                    try
                                    {
                                        SqlCommand sqlCommand = new SqlCommand();
                                        sqlCommand.Connection = sqlConnection;
                                        sqlCommand.CommandText = "insert into MT_Order ([dno],[pcode],[qty],sh_qty,[PDate],[remark],[Dstatus],[create_dt],[create_by],reser) values(\r\n                        @dno,@pcode,@qty,@sh_qty,@PDate,@remark,@status,getdate(),@create_by,@reser)";
                                        sqlCommand.Parameters.AddWithValue("@dno", text6);
                                        sqlCommand.Parameters.AddWithValue("@PDate", CommFunc.ConvertDBNullToDateTime(this.O_date.Text));
                                        sqlCommand.Parameters.AddWithValue("@pcode", this.sModel.Text.Trim());
                                        sqlCommand.Parameters.AddWithValue("@qty", CommFunc.ConvertDBNullToInt32(this.qty.Text.Trim()));
                                        sqlCommand.Parameters.AddWithValue("@sh_qty", CommFunc.ConvertDBNullToInt32(this.sh_qty.Text.Trim()));
                                        sqlCommand.Parameters.AddWithValue("@remark", this.rRemark.Text.Trim());
                                        // Reserved stock from the sum above. The sum arrives as
                                        // text and is converted to an integer.
                                        sqlCommand.Parameters.AddWithValue("@reser", CommFunc.ConvertDBNullToInt32(ds.Tables[0].Rows[0][0].ToString()));//预留数量
                                        sqlCommand.Parameters.AddWithValue("@status", "待生产");
                                        sqlCommand.Parameters.AddWithValue("@create_by", SysComm.sys_UserName);
                                        sqlConnection.Open();
                                        int num3 = sqlCommand.ExecuteNonQuery();
                                        bool flag7 = num3 > 0;
                                        if (flag7)
                                        {
                                            // The current key moves to the new number only when a
                                            // row was inserted, so the reload below shows the new
                                            // order.
                                            this.vkey = text6;

                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBoxEx.ShowErrorBox("保存错误:" + ex.Message);
                                        return;
                                    }
                                }
                                else
                                {
                                    SqlCommand sqlCommand2 = new SqlCommand();
                                    sqlCommand2.Connection = sqlConnection;
                                    // Updates the order by the number shown in the editor. The
                                    // creator columns are untouched, and the current user is
                                    // written as updater.
                                    sqlCommand2.CommandText = "update MT_Order  set pcode=@pcode,\r\n      qty=@qty,sh_qty=@sh_qty,PDate=@PDate,remark=@remark,update_dt=getdate(),update_by=@create_by,reser=@reser where [dno]=@dno";
                                    sqlCommand2.Parameters.AddWithValue("@dno", this.dno.Text.Trim());
                                    sqlCommand2.Parameters.AddWithValue("@PDate", CommFunc.ConvertDBNullToDateTime(this.O_date.Text));
                                    sqlCommand2.Parameters.AddWithValue("@pcode", this.sModel.Text.Trim());
                                    sqlCommand2.Parameters.AddWithValue("@qty", CommFunc.ConvertDBNullToInt32(this.qty.Text.Trim()));
                                    sqlCommand2.Parameters.AddWithValue("@sh_qty", CommFunc.ConvertDBNullToInt32(this.sh_qty.Text.Trim()));
                                    sqlCommand2.Parameters.AddWithValue("@remark", this.rRemark.Text.Trim());
                                    sqlCommand2.Parameters.AddWithValue("@reser", CommFunc.ConvertDBNullToInt32(ds.Tables[0].Rows[0][0].ToString()));//预留数量
                                    sqlCommand2.Parameters.AddWithValue("@status", "待生产");
                                    sqlCommand2.Parameters.AddWithValue("@create_by", SysComm.sys_UserName);
                                    try
                                    {
                                        sqlConnection.Open();
                                        int num3 = sqlCommand2.ExecuteNonQuery();
                                        // Zero affected rows means no order had that number, so no
                                        // success message is shown.
                                        if (num3 == 0)
                                        {
                                            MessageBoxEx.ShowErrorBox("保存失败！");
                                            return;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBoxEx.ShowErrorBox("保存错误:" + ex.Message);
                                        return;
                                    }
                                }
                            }
                            MessageBoxEx.ShowInfoBox("保存成功");
                            this.rRest();
                            this.rRut();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Maps null to DBNull.Value so it can be used as a parameter value; any other object is
        /// returned as is.
        /// </summary>
        public static object SqlNull(object obj)
        {
            return (obj == null) ? DBNull.Value : obj;
        }
        /// <summary>
        /// Left-pads str with zeros to len characters. For example, num(4, "7") gives "0007". A
        /// string already len or longer, such as "10000", comes back unchanged.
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
        /// Runs a parameterised query into a new DataSet table named "ds" on its own connection,
        /// which the adapter opens and the using block releases. Exceptions reach the caller.
        /// </summary>
        private DataSet QueryByParams(string sql, params SqlParameter[] parameters)
        {
            DataSet dataSet = new DataSet();
            using (SqlConnection sqlConnection = new SqlConnection(this.connStr))
            {
                SqlCommand sqlCommand = new SqlCommand(sql, sqlConnection);
                sqlCommand.Parameters.AddRange(parameters);
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                sqlDataAdapter.Fill(dataSet, "ds");
            }
            return dataSet;
        }
        /// <summary>
        /// Runs a count query and reports whether the count is non-zero. A null or DBNull scalar
        /// counts as 0, so no row gives false.
        /// </summary>
        private bool ExistsByParams(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection sqlConnection = new SqlConnection(this.connStr))
            {
                SqlCommand sqlCommand = new SqlCommand(sql, sqlConnection);
                sqlCommand.Parameters.AddRange(parameters);
                sqlConnection.Open();
                object obj = sqlCommand.ExecuteScalar();
                int count = (obj == null || obj == DBNull.Value) ? 0 : Convert.ToInt32(obj);
                return count != 0;
            }
        }
        /// <summary>
        /// When the product text changes, customer, spec and picture are filled from the product
        /// table. An empty or unknown code clears those three fields. rRest's own assignments come
        /// after the EditValue change that triggers this.
        /// </summary>
        private void sModel_EditValueChanged(object sender, EventArgs e)
        {
            bool flag = this.sModel.Text.Trim() != "";
            if (flag)
            {
                DataSet dataSet = this.QueryByParams("select * from MT_CP where pcode=@pcode", new SqlParameter("@pcode", this.sModel.Text.Trim()));
                bool flag2 = dataSet.Tables[0].Rows.Count > 0;
                if (flag2)
                {
                    this.cus.Text = dataSet.Tables[0].Rows[0]["cus"].ToString();
                    this.norms.Text = dataSet.Tables[0].Rows[0]["gg"].ToString();
                    try
                    {
                        MemoryStream stream = new MemoryStream((byte[])dataSet.Tables[0].Rows[0]["pic"]);
                        Image image = Image.FromStream(stream, true);
                        this.pictureEdit1.Image = image;
                    }
                    catch
                    {
                        this.pictureEdit1.Image = null;
                    }
                }
                else
                {
                    this.cus.Text = "";
                    this.norms.Text = "";
                    this.pictureEdit1.Image = null;
                }
            }
            else
            {
                this.cus.Text = "";
                this.norms.Text = "";
                this.pictureEdit1.Image = null;
            }
        }
        /// <summary>
        /// Row style hook attached to the material grid.
        /// </summary>
        private void gridView3_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {

        }
        /// <summary>
        /// Opens the barcode label dialog for the current order, passing the number to its
        /// constructor and copying the detail fields into its controls. The product code comes from
        /// pcode and the per-box quantity from mkdl. No order number means no dialog.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {

            bool flag1 = this.dno.Text.Trim() == "";
            if (flag1)
            {
                MessageBox.Show("订单为空，不能打印条码标签！");
            }
            else
            {
                P2001A f2003A = new P2001A(this.dno.Text.Trim());
                f2003A.dno.Text = this.dno.Text;
                f2003A.cus.Text = this.cus.Text;
                f2003A.norms.Text = this.norms.Text;
                f2003A.qty.Text = this.qty.Text;
                f2003A.rRemark.Text = this.rRemark.Text;
                f2003A.O_date.Text = this.O_date.Text;
                f2003A.sModel.Text = this.pcode.Text;
                f2003A.spinEdit1.Text = this.mkdl.Text;
                f2003A.ShowDialog();

            }
        }
        /// <summary>
        /// Shows the current picture in a separate dialog.
        /// </summary>
        private void pictureEdit1_DoubleClick(object sender, EventArgs e)
        {
            Pictrue pictrue = new Pictrue();
            pictrue.pictureEdit1.Image = this.pictureEdit1.Image;
            pictrue.ShowDialog();

        }
        /// <summary>
        /// Prints the current order as a report. It reloads the order with product, material and
        /// quality fields, fills the report labels from the first row and opens a print preview.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {

            DataSet dataSet = new DataSet();
            using (SqlConnection sqlConnection = new SqlConnection(this.connStr))
            {
                try
                {
                    SqlCommand sqlCommand = new SqlCommand();
                    sqlCommand.Connection = sqlConnection;
                    // The production quantity is computed in SQL as quantity plus loss minus
                    // reserved stock, with nulls as 0. For example, 100 + 5 - 20 gives 85. The
                    // stock label shows reserved stock, and the material row supplies the raw
                    // material code, the limit from get_llyl and y_len.
                    sqlCommand.CommandText = "select top 1000 dno as 订单号,cus as 客户名称,a.pcode as 产品型号,gg as 规格,qty as 数量,sh_qty as 损耗数量,PDate as 交货日期,pic as 图片,remark as 备注,yaoqiu as 品质,isnull(reser,0) as 库存,Dstatus,create_by,create_dt,update_by,update_dt,mkdl,isnull(qty,0)+isnull([sh_qty],0)-isnull([reser],0) as 生产数量,b.ycode as 原料编号,[dbo].[get_llyl](a.dno,b.ycode) as 领料限量,y_len from MT_Order as a left join MT_CP as b on a.pcode=b.pcode left join MT_ycl AS c on b.ycode=c.ycode where dno=@dno";
                    sqlCommand.Parameters.AddWithValue("@dno", this.vkey);
                    sqlConnection.Open();
                    SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                    sqlDataAdapter.Fill(dataSet, "xy_r1");
                }
                catch (Exception ex)
                {
                    MessageBoxEx.ShowErrorBox("rRest错误:" + ex.Message);
                    return;
                }
            }
            
            // Tables[0] is the xy_r1 table filled above. When the join returns several rows, only
            // the first is printed.
            if (dataSet.Tables[0].Rows.Count > 0)
            {
                UIProduct.report.生产订单 报表生产订单 = new UIProduct.report.生产订单();
                报表生产订单.xrLabel19.Text = dataSet.Tables["xy_r1"].Rows[0]["订单号"].ToString();
                报表生产订单.xrLabel5.Text = dataSet.Tables["xy_r1"].Rows[0]["产品型号"].ToString();
                报表生产订单.xrLabel6.Text = dataSet.Tables["xy_r1"].Rows[0]["规格"].ToString();
                报表生产订单.xrLabel20.Text = dataSet.Tables["xy_r1"].Rows[0]["客户名称"].ToString();
                报表生产订单.xrLabel15.Text = dataSet.Tables["xy_r1"].Rows[0]["数量"].ToString();
                报表生产订单.xrLabel13.Text = dataSet.Tables["xy_r1"].Rows[0]["库存"].ToString();
                报表生产订单.xrLabel3.Text = dataSet.Tables["xy_r1"].Rows[0]["生产数量"].ToString();
                报表生产订单.xrLabel8.Text = CommFunc.ConvertDBNullToDateTime(dataSet.Tables["xy_r1"].Rows[0]["交货日期"].ToString()).ToString("yyyy-MM-dd");
                报表生产订单.xrLabel18.Text = CommFunc.ConvertDBNullToDateTime(dataSet.Tables["xy_r1"].Rows[0]["create_dt"].ToString()).ToString("yyyy-MM-dd");
                报表生产订单.xrLabel21.Text = dataSet.Tables["xy_r1"].Rows[0]["备注"].ToString();
                报表生产订单.xrLabel23.Text = dataSet.Tables["xy_r1"].Rows[0]["原料编号"].ToString();
                报表生产订单.xrLabel25.Text = dataSet.Tables["xy_r1"].Rows[0]["领料限量"].ToString();
                报表生产订单.xrLabel30.Text = dataSet.Tables["xy_r1"].Rows[0]["y_len"].ToString();
                // The barcode on the report encodes the order number.
                报表生产订单.xrBarCode1.Text = dataSet.Tables["xy_r1"].Rows[0]["订单号"].ToString();
                报表生产订单.xrLabel28.Text = dataSet.Tables["xy_r1"].Rows[0]["品质"].ToString();
                try
                {
                    MemoryStream stream = new MemoryStream((byte[])dataSet.Tables["xy_r1"].Rows[0]["图片"]);
                    Image image = Image.FromStream(stream, true);
                    报表生产订单.xrPictureBox1.Image = image;
                    
                }
                catch
                {
                    报表生产订单.xrPictureBox1.Image = null;
                   
                }
                
                // Opens the report in a modal preview window.
                ReportPrintTool reportPrintTool = new ReportPrintTool(报表生产订单);
                reportPrintTool.ShowPreviewDialog();
            }
            else
            {
                MessageBox.Show("没有可打印数据！");
            }
        }
        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region 窗体设计器生成的代码
        /// <summary>
        /// Creates and lays out the three tab pages and their controls. It wires the list clicks,
        /// toolbar buttons, product lookup change, picture double-click and form load to the
        /// handlers above. It also defines the red row rules for stock below amount and the
        /// two-level production grid keyed on "工序明细".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UIProduct.P2001));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dgv2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.dgv1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabNavigationPage3 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.gridControl3 = new DevExpress.XtraGrid.GridControl();
            this.dgv6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView8 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabNavigationPage2 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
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
            this.but_save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.but_giveup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.sup_edit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.sup_del = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.but_exit = new System.Windows.Forms.ToolStripButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.reser = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.pcode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.mkdl = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.sh_qty = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.qty = new DevExpress.XtraEditors.TextEdit();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.Dstatus = new DevExpress.XtraEditors.TextEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.update_dt = new DevExpress.XtraEditors.TextEdit();
            this.update_by = new DevExpress.XtraEditors.TextEdit();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.create_dt = new DevExpress.XtraEditors.TextEdit();
            this.create_by = new DevExpress.XtraEditors.TextEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rRemark = new DevExpress.XtraEditors.MemoEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.norms = new DevExpress.XtraEditors.TextEdit();
            this.dno = new DevExpress.XtraEditors.TextEdit();
            this.O_date = new DevExpress.XtraEditors.DateEdit();
            this.sModel = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cus = new DevExpress.XtraEditors.TextEdit();
            this.tabNavigationPage1 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.dno2 = new DevExpress.XtraEditors.TextEdit();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.Model2 = new DevExpress.XtraEditors.TextEdit();
            this.label23 = new System.Windows.Forms.Label();
            this.O_date2 = new DevExpress.XtraEditors.DateEdit();
            this.O_date1 = new DevExpress.XtraEditors.DateEdit();
            this.label24 = new System.Windows.Forms.Label();
            this.cus2 = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPane1 = new DevExpress.XtraBars.Navigation.TabPane();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.tabNavigationPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).BeginInit();
            this.tabNavigationPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkdl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sh_qty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dstatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.update_dt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.update_by.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.create_dt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.create_by.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.norms.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.O_date.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.O_date.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cus.Properties)).BeginInit();
            this.tabNavigationPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dno2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Model2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.O_date2.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.O_date2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.O_date1.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.O_date1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cus2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPane1)).BeginInit();
            this.tabPane1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "库存";
            this.gridColumn10.FieldName = "库存";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.AllowFocus = false;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 3;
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
            this.gridControl1.Location = new System.Drawing.Point(2, 2);
            this.gridControl1.MainView = this.dgv1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1096, 1655);
            this.gridControl1.TabIndex = 6;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv1,
            this.gridView1,
            this.dgv2});
            this.gridControl1.Click += new System.EventHandler(this.gridControl1_Click);
            this.gridControl1.DoubleClick += new System.EventHandler(this.gridControl1_DoubleClick);
            // 
            // dgv1
            // 
            this.dgv1.GridControl = this.gridControl1;
            this.dgv1.Name = "dgv1";
            this.dgv1.OptionsBehavior.Editable = false;
            this.dgv1.OptionsBehavior.ReadOnly = true;
            this.dgv1.OptionsSelection.MultiSelect = true;
            this.dgv1.OptionsView.ShowGroupPanel = false;
            this.dgv1.RowHeight = 70;
            this.dgv1.Click += new System.EventHandler(this.gridControl1_Click);
            this.dgv1.DoubleClick += new System.EventHandler(this.gridControl1_DoubleClick);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // tabNavigationPage3
            // 
            this.tabNavigationPage3.Caption = "生产情况";
            this.tabNavigationPage3.Controls.Add(this.gridControl3);
            this.tabNavigationPage3.Name = "tabNavigationPage3";
            this.tabNavigationPage3.Size = new System.Drawing.Size(943, 420);
            // 
            // gridControl3
            // 
            this.gridControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode2.RelationName = "条码明细";
            gridLevelNode.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2});
            gridLevelNode.RelationName = "工序明细";
            this.gridControl3.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode});
            this.gridControl3.Location = new System.Drawing.Point(0, 0);
            this.gridControl3.MainView = this.dgv6;
            this.gridControl3.Name = "gridControl3";
            this.gridControl3.Size = new System.Drawing.Size(943, 420);
            this.gridControl3.TabIndex = 8;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgv6,
            this.gridView7,
            this.gridView8});
            // 
            // dgv6
            // 
            formatConditionRuleExpression.Appearance.BackColor = System.Drawing.Color.Red;
            formatConditionRuleExpression.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression.Expression = "[库存] < [用量]";
            gridFormatRule.Rule = formatConditionRuleExpression;
            gridFormatRule.ApplyToRow = true;
            gridFormatRule.Name = "Format0";
            this.dgv6.FormatRules.Add(gridFormatRule);
            this.dgv6.GridControl = this.gridControl3;
            this.dgv6.Name = "dgv6";
            this.dgv6.OptionsBehavior.ReadOnly = true;
            this.dgv6.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.dgv6.OptionsSelection.MultiSelect = true;
            this.dgv6.OptionsView.ShowFooter = true;
            this.dgv6.OptionsView.ShowGroupPanel = false;
            // 
            // gridView7
            // 
            this.gridView7.GridControl = this.gridControl3;
            this.gridView7.Name = "gridView7";
            // 
            // gridView8
            // 
            this.gridView8.GridControl = this.gridControl3;
            this.gridView8.Name = "gridView8";
            this.gridView8.OptionsBehavior.ReadOnly = true;
            this.gridView8.OptionsView.ShowGroupPanel = false;
            // 
            // tabNavigationPage2
            // 
            this.tabNavigationPage2.Caption = "订单详情";
            this.tabNavigationPage2.Controls.Add(this.bindingNavigator1);
            this.tabNavigationPage2.Controls.Add(this.groupControl1);
            this.tabNavigationPage2.Name = "tabNavigationPage2";
            this.tabNavigationPage2.Size = new System.Drawing.Size(943, 420);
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
            this.but_save,
            this.toolStripSeparator6,
            this.but_giveup,
            this.toolStripSeparator7,
            this.sup_edit,
            this.toolStripSeparator9,
            this.sup_del,
            this.toolStripSeparator10,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripSeparator11,
            this.but_exit});
            this.bindingNavigator1.Location = new System.Drawing.Point(0, 0);
            this.bindingNavigator1.MoveFirstItem = null;
            this.bindingNavigator1.MoveLastItem = null;
            this.bindingNavigator1.MoveNextItem = null;
            this.bindingNavigator1.MovePreviousItem = null;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = null;
            this.bindingNavigator1.Size = new System.Drawing.Size(943, 25);
            this.bindingNavigator1.TabIndex = 55;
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
            // but_save
            // 
            this.but_save.Image = ((System.Drawing.Image)(resources.GetObject("but_save.Image")));
            this.but_save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.but_save.Name = "but_save";
            this.but_save.Size = new System.Drawing.Size(52, 22);
            this.but_save.Text = "保存";
            this.but_save.Click += new System.EventHandler(this.but_save_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // but_giveup
            // 
            this.but_giveup.Image = ((System.Drawing.Image)(resources.GetObject("but_giveup.Image")));
            this.but_giveup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.but_giveup.Name = "but_giveup";
            this.but_giveup.Size = new System.Drawing.Size(52, 22);
            this.but_giveup.Text = "放弃";
            this.but_giveup.Click += new System.EventHandler(this.but_giveup_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // sup_edit
            // 
            this.sup_edit.Image = global::UIProduct.Properties.Resources.pen;
            this.sup_edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sup_edit.Name = "sup_edit";
            this.sup_edit.Size = new System.Drawing.Size(76, 22);
            this.sup_edit.Tag = "当订单已派送后修改需要使用此权限";
            this.sup_edit.Text = "高级修改";
            this.sup_edit.Click += new System.EventHandler(this.sup_edit_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // sup_del
            // 
            this.sup_del.Image = global::UIProduct.Properties.Resources.delete5;
            this.sup_del.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sup_del.Name = "sup_del";
            this.sup_del.Size = new System.Drawing.Size(76, 22);
            this.sup_del.Tag = "订单已派送后需要删除使用此功能";
            this.sup_del.Text = "高级删除";
            this.sup_del.Click += new System.EventHandler(this.sup_del_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::UIProduct.Properties.Resources.print2;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(100, 22);
            this.toolStripButton1.Text = "打印订单信息";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = global::UIProduct.Properties.Resources.print2;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(100, 22);
            this.toolStripButton2.Text = "订单条码打印";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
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
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.reser);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.pcode);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.mkdl);
            this.groupControl1.Controls.Add(this.label5);
            this.groupControl1.Controls.Add(this.sh_qty);
            this.groupControl1.Controls.Add(this.label8);
            this.groupControl1.Controls.Add(this.qty);
            this.groupControl1.Controls.Add(this.panelControl3);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.Dstatus);
            this.groupControl1.Controls.Add(this.pictureEdit1);
            this.groupControl1.Controls.Add(this.label16);
            this.groupControl1.Controls.Add(this.groupBox4);
            this.groupControl1.Controls.Add(this.groupBox2);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.label13);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.rRemark);
            this.groupControl1.Controls.Add(this.label6);
            this.groupControl1.Controls.Add(this.label4);
            this.groupControl1.Controls.Add(this.label12);
            this.groupControl1.Controls.Add(this.norms);
            this.groupControl1.Controls.Add(this.dno);
            this.groupControl1.Controls.Add(this.O_date);
            this.groupControl1.Controls.Add(this.sModel);
            this.groupControl1.Controls.Add(this.cus);
            this.groupControl1.Location = new System.Drawing.Point(3, 28);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(1711, 2082);
            this.groupControl1.TabIndex = 54;
            // 
            // reser
            // 
            this.reser.Location = new System.Drawing.Point(213, 121);
            this.reser.Name = "reser";
            this.reser.Properties.ReadOnly = true;
            this.reser.Size = new System.Drawing.Size(148, 20);
            this.reser.TabIndex = 85;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(212, 105);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 84;
            this.labelControl3.Text = "库存数量";
            // 
            // pcode
            // 
            this.pcode.Location = new System.Drawing.Point(212, 42);
            this.pcode.Name = "pcode";
            this.pcode.Properties.ReadOnly = true;
            this.pcode.Size = new System.Drawing.Size(148, 20);
            this.pcode.TabIndex = 81;
            this.pcode.Visible = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(31, 105);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 80;
            this.labelControl2.Text = "每框定量";
            // 
            // mkdl
            // 
            this.mkdl.Location = new System.Drawing.Point(29, 121);
            this.mkdl.Name = "mkdl";
            this.mkdl.Properties.ReadOnly = true;
            this.mkdl.Size = new System.Drawing.Size(147, 20);
            this.mkdl.TabIndex = 79;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(288, 67);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 14);
            this.label5.TabIndex = 57;
            this.label5.Text = "损耗数量：";
            // 
            // sh_qty
            // 
            this.sh_qty.EditValue = "0";
            this.sh_qty.Location = new System.Drawing.Point(291, 84);
            this.sh_qty.Name = "sh_qty";
            this.sh_qty.Properties.Mask.EditMask = "d";
            this.sh_qty.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.sh_qty.Size = new System.Drawing.Size(68, 20);
            this.sh_qty.TabIndex = 83;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(210, 67);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 14);
            this.label8.TabIndex = 14;
            this.label8.Text = "订单数量：";
            // 
            // qty
            // 
            this.qty.EditValue = "0";
            this.qty.Location = new System.Drawing.Point(212, 84);
            this.qty.Name = "qty";
            this.qty.Properties.Mask.EditMask = "d";
            this.qty.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.qty.Size = new System.Drawing.Size(73, 20);
            this.qty.TabIndex = 2;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.gridControl2);
            this.panelControl3.Location = new System.Drawing.Point(31, 277);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(719, 152);
            this.panelControl3.TabIndex = 76;
            // 
            // gridControl2
            // 
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.Location = new System.Drawing.Point(2, 2);
            this.gridControl2.MainView = this.gridView3;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(715, 148);
            this.gridControl2.TabIndex = 7;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3,
            this.gridView4,
            this.gridView5});
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10});
            gridFormatRule2.ApplyToRow = true;
            gridFormatRule2.Column = this.gridColumn10;
            formatConditionRuleExpression2.Appearance.BackColor = System.Drawing.Color.Red;
            formatConditionRuleExpression2.Appearance.Options.UseBackColor = true;
            formatConditionRuleExpression2.Expression = "[库存] < [用量]";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            gridFormatRule2.Name = "Format0";
            this.gridView3.FormatRules.Add(gridFormatRule2);
            this.gridView3.GridControl = this.gridControl2;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.ReadOnly = true;
            this.gridView3.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView3.OptionsSelection.MultiSelect = true;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.gridView3.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridView3_RowStyle);
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = " ";
            this.gridColumn7.FieldName = " ";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "材料编码";
            this.gridColumn8.FieldName = "材料编码";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 1;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "用量";
            this.gridColumn9.FieldName = "用量";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 2;
            // 
            // gridView4
            // 
            this.gridView4.GridControl = this.gridControl2;
            this.gridView4.Name = "gridView4";
            // 
            // gridView5
            // 
            this.gridView5.GridControl = this.gridControl2;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsBehavior.ReadOnly = true;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(580, 25);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 75;
            this.labelControl1.Text = "订单状态";
            // 
            // Dstatus
            // 
            this.Dstatus.Location = new System.Drawing.Point(580, 44);
            this.Dstatus.Name = "Dstatus";
            this.Dstatus.Properties.ReadOnly = true;
            this.Dstatus.Size = new System.Drawing.Size(170, 20);
            this.Dstatus.TabIndex = 74;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = "";
            this.pictureEdit1.Location = new System.Drawing.Point(580, 84);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.ReadOnly = true;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit1.Size = new System.Drawing.Size(170, 136);
            this.pictureEdit1.TabIndex = 73;
            this.pictureEdit1.DoubleClick += new System.EventHandler(this.pictureEdit1_DoubleClick);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(577, 67);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(43, 14);
            this.label16.TabIndex = 72;
            this.label16.Text = "图片：";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.update_dt);
            this.groupBox4.Controls.Add(this.update_by);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Location = new System.Drawing.Point(284, 186);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(247, 84);
            this.groupBox4.TabIndex = 53;
            this.groupBox4.TabStop = false;
            // 
            // update_dt
            // 
            this.update_dt.Location = new System.Drawing.Point(119, 44);
            this.update_dt.Name = "update_dt";
            this.update_dt.Properties.ReadOnly = true;
            this.update_dt.Size = new System.Drawing.Size(104, 20);
            this.update_dt.TabIndex = 52;
            // 
            // update_by
            // 
            this.update_by.Location = new System.Drawing.Point(6, 44);
            this.update_by.Name = "update_by";
            this.update_by.Properties.ReadOnly = true;
            this.update_by.Size = new System.Drawing.Size(104, 20);
            this.update_by.TabIndex = 51;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(117, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(67, 14);
            this.label19.TabIndex = 35;
            this.label19.Text = "修改时间：";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(4, 20);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(55, 14);
            this.label20.TabIndex = 33;
            this.label20.Text = "修改人：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.create_dt);
            this.groupBox2.Controls.Add(this.create_by);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Location = new System.Drawing.Point(31, 186);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(247, 84);
            this.groupBox2.TabIndex = 35;
            this.groupBox2.TabStop = false;
            // 
            // create_dt
            // 
            this.create_dt.Location = new System.Drawing.Point(119, 44);
            this.create_dt.Name = "create_dt";
            this.create_dt.Properties.ReadOnly = true;
            this.create_dt.Size = new System.Drawing.Size(104, 20);
            this.create_dt.TabIndex = 50;
            // 
            // create_by
            // 
            this.create_by.Location = new System.Drawing.Point(6, 44);
            this.create_by.Name = "create_by";
            this.create_by.Properties.ReadOnly = true;
            this.create_by.Size = new System.Drawing.Size(104, 20);
            this.create_by.TabIndex = 49;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(117, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(67, 14);
            this.label15.TabIndex = 35;
            this.label15.Text = "录入时间：";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(4, 20);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(55, 14);
            this.label14.TabIndex = 33;
            this.label14.Text = "录入人：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "单号：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(26, 142);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(43, 14);
            this.label13.TabIndex = 65;
            this.label13.Text = "备注：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "客户：";
            // 
            // rRemark
            // 
            this.rRemark.Location = new System.Drawing.Point(28, 159);
            this.rRemark.Name = "rRemark";
            this.rRemark.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.rRemark.Properties.Appearance.Options.UseFont = true;
            this.rRemark.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.rRemark.Size = new System.Drawing.Size(512, 21);
            this.rRemark.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(210, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 14);
            this.label6.TabIndex = 6;
            this.label6.Text = "产品编码：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(391, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 14);
            this.label4.TabIndex = 10;
            this.label4.Text = "出货日期：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(391, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(43, 14);
            this.label12.TabIndex = 18;
            this.label12.Text = "规格：";
            // 
            // norms
            // 
            this.norms.Location = new System.Drawing.Point(393, 42);
            this.norms.Name = "norms";
            this.norms.Properties.ReadOnly = true;
            this.norms.Size = new System.Drawing.Size(147, 20);
            this.norms.TabIndex = 14;
            // 
            // dno
            // 
            this.dno.Location = new System.Drawing.Point(29, 42);
            this.dno.Name = "dno";
            this.dno.Properties.ReadOnly = true;
            this.dno.Size = new System.Drawing.Size(147, 20);
            this.dno.TabIndex = 5;
            // 
            // O_date
            // 
            this.O_date.EditValue = null;
            this.O_date.Location = new System.Drawing.Point(393, 84);
            this.O_date.Name = "O_date";
            this.O_date.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.O_date.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.O_date.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.Vista;
            this.O_date.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.O_date.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.O_date.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.O_date.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.O_date.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.O_date.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.O_date.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.False;
            this.O_date.Size = new System.Drawing.Size(147, 20);
            this.O_date.TabIndex = 4;
            // 
            // sModel
            // 
            this.sModel.Location = new System.Drawing.Point(212, 42);
            this.sModel.Name = "sModel";
            this.sModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sModel.Properties.NullText = "";
            this.sModel.Properties.View = this.gridView2;
            this.sModel.Size = new System.Drawing.Size(147, 20);
            this.sModel.TabIndex = 1;
            this.sModel.EditValueChanged += new System.EventHandler(this.sModel_EditValueChanged);
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.RowHeight = 70;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "产品编码";
            this.gridColumn1.FieldName = "产品编码";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "客户";
            this.gridColumn2.FieldName = "客户";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "规格";
            this.gridColumn3.FieldName = "规格";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "长度";
            this.gridColumn4.FieldName = "长度";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "品质要求";
            this.gridColumn5.FieldName = "品质要求";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "图片";
            this.gridColumn6.FieldName = "图片";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 100;
            // 
            // cus
            // 
            this.cus.EditValue = "";
            this.cus.Location = new System.Drawing.Point(29, 84);
            this.cus.Name = "cus";
            this.cus.Properties.ReadOnly = true;
            this.cus.Size = new System.Drawing.Size(147, 20);
            this.cus.TabIndex = 10;
            // 
            // tabNavigationPage1
            // 
            this.tabNavigationPage1.Caption = "订单列表";
            this.tabNavigationPage1.Controls.Add(this.panelControl2);
            this.tabNavigationPage1.Controls.Add(this.panelControl1);
            this.tabNavigationPage1.Name = "tabNavigationPage1";
            this.tabNavigationPage1.Size = new System.Drawing.Size(943, 420);
            // 
            // panelControl2
            // 
            this.panelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl2.Controls.Add(this.gridControl1);
            this.panelControl2.Location = new System.Drawing.Point(4, 95);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1100, 1659);
            this.panelControl2.TabIndex = 49;
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.checkEdit2);
            this.panelControl1.Controls.Add(this.checkEdit1);
            this.panelControl1.Controls.Add(this.simpleButton4);
            this.panelControl1.Controls.Add(this.checkBox4);
            this.panelControl1.Controls.Add(this.label22);
            this.panelControl1.Controls.Add(this.dno2);
            this.panelControl1.Controls.Add(this.label29);
            this.panelControl1.Controls.Add(this.label28);
            this.panelControl1.Controls.Add(this.Model2);
            this.panelControl1.Controls.Add(this.label23);
            this.panelControl1.Controls.Add(this.O_date2);
            this.panelControl1.Controls.Add(this.O_date1);
            this.panelControl1.Controls.Add(this.label24);
            this.panelControl1.Controls.Add(this.cus2);
            this.panelControl1.Location = new System.Drawing.Point(2, 5);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1217, 88);
            this.panelControl1.TabIndex = 48;
            // 
            // checkEdit2
            // 
            this.checkEdit2.EditValue = true;
            this.checkEdit2.Location = new System.Drawing.Point(532, 53);
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "未完成";
            this.checkEdit2.Size = new System.Drawing.Size(75, 19);
            this.checkEdit2.TabIndex = 150;
            // 
            // checkEdit1
            // 
            this.checkEdit1.EditValue = true;
            this.checkEdit1.Location = new System.Drawing.Point(438, 53);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "已完成";
            this.checkEdit1.Size = new System.Drawing.Size(75, 19);
            this.checkEdit1.TabIndex = 149;
            // 
            // simpleButton4
            // 
            this.simpleButton4.Appearance.Font = new System.Drawing.Font("Tahoma", 15F);
            this.simpleButton4.Appearance.Options.UseFont = true;
            this.simpleButton4.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton4.Image")));
            this.simpleButton4.Location = new System.Drawing.Point(738, 13);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(129, 64);
            this.simpleButton4.TabIndex = 60;
            this.simpleButton4.Text = "查找";
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.ForeColor = System.Drawing.Color.Red;
            this.checkBox4.Location = new System.Drawing.Point(638, 13);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(74, 18);
            this.checkBox4.TabIndex = 58;
            this.checkBox4.Text = "超时订单";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("PMingLiU", 9F);
            this.label22.Location = new System.Drawing.Point(5, 20);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(41, 12);
            this.label22.TabIndex = 16;
            this.label22.Text = "订单号";
            // 
            // dno2
            // 
            this.dno2.Location = new System.Drawing.Point(71, 15);
            this.dno2.Name = "dno2";
            this.dno2.Size = new System.Drawing.Size(146, 20);
            this.dno2.TabIndex = 17;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("PMingLiU", 9F);
            this.label29.Location = new System.Drawing.Point(219, 20);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(29, 12);
            this.label29.TabIndex = 27;
            this.label29.Text = "客户";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("PMingLiU", 9F);
            this.label28.Location = new System.Drawing.Point(400, 18);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 12);
            this.label28.TabIndex = 28;
            this.label28.Text = "产品型号";
            // 
            // Model2
            // 
            this.Model2.Location = new System.Drawing.Point(461, 15);
            this.Model2.Name = "Model2";
            this.Model2.Size = new System.Drawing.Size(146, 20);
            this.Model2.TabIndex = 30;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("PMingLiU", 9F);
            this.label23.Location = new System.Drawing.Point(225, 54);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(17, 12);
            this.label23.TabIndex = 40;
            this.label23.Text = "至";
            // 
            // O_date2
            // 
            this.O_date2.EditValue = null;
            this.O_date2.Location = new System.Drawing.Point(251, 49);
            this.O_date2.Name = "O_date2";
            this.O_date2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.O_date2.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.O_date2.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.O_date2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.O_date2.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.O_date2.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.O_date2.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.O_date2.Size = new System.Drawing.Size(146, 20);
            this.O_date2.TabIndex = 39;
            // 
            // O_date1
            // 
            this.O_date1.EditValue = null;
            this.O_date1.Location = new System.Drawing.Point(71, 51);
            this.O_date1.Name = "O_date1";
            this.O_date1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.O_date1.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.O_date1.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.O_date1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.O_date1.Properties.EditFormat.FormatString = "yyyy-MM-dd";
            this.O_date1.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.O_date1.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.O_date1.Size = new System.Drawing.Size(146, 20);
            this.O_date1.TabIndex = 38;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("PMingLiU", 9F);
            this.label24.Location = new System.Drawing.Point(5, 54);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 37;
            this.label24.Text = "交货日期";
            // 
            // cus2
            // 
            this.cus2.Location = new System.Drawing.Point(251, 15);
            this.cus2.Name = "cus2";
            this.cus2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cus2.Properties.NullText = "";
            this.cus2.Properties.View = this.searchLookUpEdit1View;
            this.cus2.Size = new System.Drawing.Size(146, 20);
            this.cus2.TabIndex = 34;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // tabPane1
            // 
            this.tabPane1.Controls.Add(this.tabNavigationPage1);
            this.tabPane1.Controls.Add(this.tabNavigationPage2);
            this.tabPane1.Controls.Add(this.tabNavigationPage3);
            this.tabPane1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPane1.Location = new System.Drawing.Point(0, 0);
            this.tabPane1.Name = "tabPane1";
            this.tabPane1.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tabNavigationPage1,
            this.tabNavigationPage2,
            this.tabNavigationPage3});
            this.tabPane1.RegularSize = new System.Drawing.Size(961, 466);
            this.tabPane1.SelectedPage = this.tabNavigationPage1;
            this.tabPane1.SelectedPageIndex = 0;
            this.tabPane1.Size = new System.Drawing.Size(961, 466);
            this.tabPane1.TabIndex = 7;
            this.tabPane1.Text = "tabPane1";
            // 
            // P2001
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(961, 466);
            this.Controls.Add(this.tabPane1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "P2001";
            this.Text = "[P2001]订单管理";
            this.Load += new System.EventHandler(this.P2001_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.tabNavigationPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView8)).EndInit();
            this.tabNavigationPage2.ResumeLayout(false);
            this.tabNavigationPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mkdl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sh_qty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dstatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.update_dt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.update_by.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.create_dt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.create_by.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.norms.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.O_date.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.O_date.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cus.Properties)).EndInit();
            this.tabNavigationPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dno2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Model2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.O_date2.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.O_date2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.O_date1.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.O_date1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cus2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabPane1)).EndInit();
            this.tabPane1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

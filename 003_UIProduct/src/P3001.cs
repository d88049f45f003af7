/*
 * Lists production records that are waiting for checking (Is_Check=1) and lets the user mark the
 * selected ones as passed (Is_Check=0) or failed (Is_Check=2). On load the grid is filled first,
 * and then the user's rights for "P3001" decide whether the two check buttons stay enabled. Each
 * check button builds one parameterized update per selected row, runs the batch through
 * ExecuteSqlTran, and then calls bind again. Because bind only fetches Is_Check=1 rows, the rows
 * just handled drop out of the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using DBUtility;

namespace UIProduct
{
    public partial class P3001 : BaseForm.FormBase
    {
        string connStr = ClassTools.ConnStr;
        /// <summary>
        /// This instance is replaced in the Load handler by the result of CheckUserPrivilage.
        /// </summary>
        Model.sys_role_progModel sys_role_progModel = new Model.sys_role_progModel();
        BLL.sys_role_progBLL sys_role_prog = new BLL.sys_role_progBLL();
        public P3001()
        {
            InitializeComponent();           
        }

        private void but_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void but_find_Click(object sender, EventArgs e)
        {
            bind();
        }
        public void bind()
        {
            DataSet ds;
            try
            {
                // The left joins keep produce rows that have no matching barcode, order, product
                // or process. The amount is quantity times price. The WHERE clause filters to
                // Is_Check=1, so the CASE always yields its first, pending branch.
                ds = DbHelperSQL.Query(@"SELECT id as ID,d.dno as 单号,d.pcode as 产品编码,e.gg as 规格,cus as 客户,a.[bacode] as 条码,b.mgongxu as 大工序,b.gongxu as 小工序,LP_qty as 数量,[price] as 单价,LP_qty*price as 金额
		  ,a.caozuoyuan as 操作员,a.create_dt as 操作时间,(case when a.Is_Check=1 then '待审核' when a.Is_Check=0 then '有效' else '无效' end) as 操作状态
	  FROM [MT_Produce] as a left join MT_Order_Barcode as c on a.bacode=c.barcode
	  left join dbo.MT_Order as d on c.dno=d.dno 
	  left join MT_CP as e on d.pcode=e.pcode
	  left join dbo.MT_Gongxu as b on a.gongxu=b.gongxu where a.Is_Check=1	  
	  order by d.dno,a.bacode,m_paixu,paixu");
            }
            catch (Exception ex)
            {
                // When the query fails, the grid keeps whatever data source it had before.
                MessageBox.Show("查找错误:" + ex.Message + ex.StackTrace, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            gridControl1.DataSource = ds.Tables[0];
            // The column is hidden but not removed, because both check buttons read each row's id
            // from it. This relies on the "ID" alias in the query.
            dgv1.Columns["ID"].Visible = false;
        }

        private void P3001_Load(object sender, EventArgs e)
        {
            // The grid is filled before the rights check, so rows are shown even to users who
            // cannot check them.
            bind();
            sys_role_progModel = sys_role_prog.CheckUserPrivilage(Model.SysComm.sys_uid, "P3001");
            // Both buttons are disabled only when write_ and approve are both 0. Either right on
            // its own enables both buttons.
            if (sys_role_progModel.write_ == 0 && sys_role_progModel.approve == 0)
            {
                but_OK.Enabled = false;
                but_NG.Enabled = false;
            }
        }

        private void but_OK_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定审核通过选中数据吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                List<CommandInfo> cmdList = new List<CommandInfo>();
                // These are row handles in the current view. With nothing selected the list stays
                // empty, no update runs and no message appears.
                int[] rows = dgv1.GetSelectedRows();
                for (int i = 0; i < rows.Length; i++)
                {
                    StringBuilder strSql = new StringBuilder();
                    strSql.Append(" update MT_Produce set Is_Check=0 where id=@id");
                    SqlParameter[] parameters ={
                        new SqlParameter("@id",SqlDbType.VarChar,30)};
                    // The id is the trimmed display text of the hidden ID cell, sent as
                    // VarChar(30).
                    parameters[0].Value = dgv1.GetRowCellDisplayText(rows[i], "ID").ToString().Trim();
                    cmdList.Add(new CommandInfo(strSql.ToString(), parameters));                   
                }
                if (cmdList.Count > 0)
                {
                    try
                    {
                        DbHelperSQL.ExecuteSqlTran(cmdList);
                        // The grid is rebound only after the batch succeeds. On an exception it
                        // still shows the old rows.
                        bind();
                        MessageBox.Show("审核成功！");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("审核失败！"+ex.ToString());
                    }
                }
            }
        }

        private void but_NG_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定审核不通过选中数据吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                List<CommandInfo> cmdList = new List<CommandInfo>();
                int[] rows = dgv1.GetSelectedRows();
                for (int i = 0; i < rows.Length; i++)
                {
                    StringBuilder strSql = new StringBuilder();
                    // Status 2 is the value that bind's CASE shows in its third, invalid branch.
                    // Apart from this value, the handler is identical to the approve handler.
                    strSql.Append(" update MT_Produce set Is_Check=2 where id=@id");
                    SqlParameter[] parameters ={
                        new SqlParameter("@id",SqlDbType.VarChar,30)};
                    parameters[0].Value = dgv1.GetRowCellDisplayText(rows[i], "ID").ToString().Trim();
                    cmdList.Add(new CommandInfo(strSql.ToString(), parameters));
                }
                if (cmdList.Count > 0)
                {
                    try
                    {
                        DbHelperSQL.ExecuteSqlTran(cmdList);
                        bind();
                        MessageBox.Show("审核成功！");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("审核失败！" + ex.ToString());
                    }
                }
            }
        }
    }
}

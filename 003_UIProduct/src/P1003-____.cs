/*
 * Keeps the table of main processes and their sub-processes in MT_Gongxu and shows it as a
 * two-level grid. On load, rRest reads the main processes and their sub-process rows into one
 * DataSet, and rRut then enables the toolbar buttons according to the current user's rights on
 * this form. Add and edit open the P1003A dialog. On OK they delete every row of the named main
 * process and insert one row per non-blank sub-process, all in a single transaction. Delete
 * removes whole main processes, and each successful write calls rRest again to reload the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using Common;

namespace UIProduct
{
    public partial class P1003 : BaseForm.FormBase
    {
        /// <summary>
        /// Every direct read in rRest opens its own connection with this string, and the writes go
        /// through DBUtility.DbHelperSQL.
        /// </summary>
        string connStr = DBUtility.ClassTools.ConnStr;
        Model.sys_role_progModel sys_role_progModel = new Model.sys_role_progModel();
        BLL.sys_role_progBLL sys_role_prog = new BLL.sys_role_progBLL();
        /// <summary>
        /// Key passed with the current user id to the privilege lookup in rRut.
        /// </summary>
        public string form_id = "P1003";
        public P1003()
        {
            InitializeComponent();
        }

        private void but_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Sets button states from the user's rights. Every button is enabled first, so repeated
        /// calls never leave one disabled from an earlier result. A write_ of 0 then disables add
        /// and edit, and a delete_ of 0 disables delete. Exit always stays enabled.
        /// </summary>
        public void rRut()
        {
            but_exit.Enabled = true;
            but_add.Enabled = true;
            but_del.Enabled = true;
            but_Edit.Enabled = true;
            but_exit.Enabled = true;

            sys_role_progModel = sys_role_prog.CheckUserPrivilage(Model.SysComm.sys_uid, form_id);

            if (sys_role_progModel.write_ == 0)
            {
                but_add.Enabled = false;
                but_Edit.Enabled = false;
            }
            if (sys_role_progModel.delete_ == 0)
            {
                but_del.Enabled = false;
            }
        }

        /// <summary>
        /// Reloads the grid. dt1 has one row per distinct main process and sort value, ordered by
        /// m_paixu. dt2 holds every sub-process row with its check and control flags, ordered by
        /// paixu.
        /// </summary>
        public void rRest()
        {
            string sLsql = "select distinct mgongxu 大工序,m_paixu as 排序  from MT_Gongxu order by m_paixu,mgongxu";
            string sLsql2 = "select mgongxu as 大工序,gongxu as 小工序,Is_Check as 是否需要审核,Is_Control as 是否需要工序控制 from MT_Gongxu order by paixu";
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                try
                {
                    SqlCommand cmd = new SqlCommand();
                    cmd.Connection = conn;
                    cmd.CommandText = sLsql;
                    conn.Open();
                    SqlDataAdapter da1 = new SqlDataAdapter(cmd);
                    da1.Fill(ds, "dt1");

                    cmd.CommandText = sLsql2;
                    SqlDataAdapter da2 = new SqlDataAdapter(cmd);
                    da2.Fill(ds, "dt2");

                }
                catch (Exception error)
                {
                    // If either query fails the error is shown and the method returns before
                    // rebinding, so the grid keeps whatever it showed before.
                    MessageBoxEx.ShowErrorBox("错误:" + error.Message);
                    return;
                }
            }

            // The relation name must match the RelationName of the grid's level node so the detail
            // view dgv2 shows each main process's sub-processes. With its default constraints the
            // relation needs each 大工序 to appear only once in dt1, so every row of one main process
            // must carry the same m_paixu. The add and edit handlers keep this by writing one
            // m_paixu for all of a process's rows.
            ds.Relations.Add("工序", ds.Tables["dt1"].Columns["大工序"], ds.Tables["dt2"].Columns["大工序"]);

            // Clearing the columns and group summaries lets the view build its columns again from
            // the newly bound table.
            dgv1.Columns.Clear();
            dgv1.GroupSummary.Clear();
            this.gridControl1.DataSource = ds.Tables[0];

        }

        private void P1003_Load(object sender, EventArgs e)
        {
            // Data is loaded before the rights check; rRut only changes button states.
            rRest();
            rRut();
        }

        private void but_del_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定删除选中的大工序吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                List<DBUtility.CommandInfo> list = new List<DBUtility.CommandInfo>();
                // Multi-select is on, so several main processes can be deleted at once. With
                // nothing selected the list stays empty and nothing is run.
                int[] ids = dgv1.GetSelectedRows();
                for (int i = 0; i < ids.Length; i++)
                {
                    StringBuilder strSql1 = new StringBuilder();
                    strSql1.Append(" delete from MT_gongxu where mgongxu=@mgongxu");
                    SqlParameter[] parameters1 = {
							    new SqlParameter("@mgongxu", SqlDbType.NVarChar,50)		};

                    // Matches on the trimmed display text, so one statement removes every
                    // sub-process row of that main process.
                    parameters1[0].Value = dgv1.GetRowCellDisplayText(ids[i], "大工序").ToString().Trim();

                    list.Add(new DBUtility.CommandInfo(strSql1.ToString(), parameters1));

                }
                if (list.Count > 0)
                {
                    try
                    {
                        // All deletes run in one transaction; if any fails, the catch reports
                        // failure and the grid is not reloaded.
                        DBUtility.DbHelperSQL.ExecuteSqlTran(list);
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

        private void but_add_Click(object sender, EventArgs e)
        {
            // An empty argument opens the dialog for a new main process.
            P1003A p_1003 = new P1003A("");
            if (p_1003.ShowDialog() == DialogResult.OK)
            {
                List<DBUtility.CommandInfo> list = new List<DBUtility.CommandInfo>();
                StringBuilder strSql = new StringBuilder();
                // Running a delete for the entered name first turns the save into a replace: if
                // the name already exists, its old rows are dropped before the new ones go in.
                // This statement is always in the list, so the Count check below is always true
                // here.
                strSql.Append("delete from MT_gongxu where mgongxu=@mgongxu ");
                SqlParameter[] parameters = {
							    new SqlParameter("@mgongxu", SqlDbType.NVarChar,50)		};
                parameters[0].Value = p_1003.textEdit1.Text.Trim();
                list.Add(new DBUtility.CommandInfo(strSql.ToString(), parameters));

                // The dialog's grid must have columns named 小工序, 排序, 是否需审核 and 是否需工序控制, because
                // the row lookups below use those names.
                DataTable dt = GetDgvToTable(p_1003.dataGridView1);
                foreach (DataRow dataRow in dt.Rows)
                {
                    // Rows with a blank sub-process are skipped, which also drops rows whose cells
                    // are all empty.
                    if (dataRow["小工序"] != null && dataRow["小工序"].ToString().Trim() != "")
                    {
                        StringBuilder strSql1 = new StringBuilder();
                        strSql1.Append("insert into MT_gongxu(");
                        strSql1.Append("mgongxu,gongxu,paixu,Is_Check,Is_Control,m_paixu)");
                        strSql1.Append(" values (");
                        strSql1.Append("@mgongxu,@gongxu,@paixu,@Is_Check,@Is_Control,@m_paixu)");
                        SqlParameter[] parameters1 = {					
							            new SqlParameter("@mgongxu", SqlDbType.NVarChar,50),		
							            new SqlParameter("@gongxu", SqlDbType.NVarChar,50),		
							            new SqlParameter("@paixu", SqlDbType.Decimal,18),		
							            new SqlParameter("@Is_Check", SqlDbType.Bit),		
							            new SqlParameter("@Is_Control", SqlDbType.Bit),		
							            new SqlParameter("@m_paixu", SqlDbType.Decimal,18)};
                        parameters1[0].Value = p_1003.textEdit1.Text.Trim();
                        parameters1[1].Value = dataRow["小工序"];
                        // The table holds only strings, so the sort text is passed to
                        // CommFunc.ConvertDBNullToDecimal for conversion.
                        parameters1[2].Value = CommFunc.ConvertDBNullToDecimal(dataRow["排序"]);
                        // An empty cell counts as false. Other text goes to Convert.ToBoolean,
                        // which accepts "True" or "False" in any case and throws on anything else.
                        parameters1[3].Value = Convert.ToBoolean((dataRow["是否需审核"].ToString() == "") ? "False" : dataRow["是否需审核"].ToString());
                        parameters1[4].Value = Convert.ToBoolean((dataRow["是否需工序控制"].ToString() == "") ? "False" : dataRow["是否需工序控制"].ToString());
                        // A blank main sort value is stored as 0, and the same value goes on every
                        // inserted row of this main process.
                        parameters1[5].Value = CommFunc.ConvertDBNullToDecimal((p_1003.textEdit2.Text.Trim() == "") ? "0" : p_1003.textEdit2.Text.Trim());

                        list.Add(new DBUtility.CommandInfo(strSql1.ToString(), parameters1));
                    }
                }

                if (list.Count > 0)
                {
                    try
                    {
                        DBUtility.DbHelperSQL.ExecuteSqlTran(list);
                        rRest();
                        MessageBox.Show("保存成功！");
                    }
                    catch (Exception error)
                    {
                        MessageBox.Show("保存失敗！" + error.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 将DataGridView的数据转换为DataTable的数据
        /// </summary>
        /// <param name="dgv"></param>
        /// <returns></returns>
        public DataTable GetDgvToTable(DataGridView dgv)
        {
            // Builds an untyped copy of the grid: one column per grid column, named by the
            // column's Name, and one row per grid row. Convert.ToString turns null cell values
            // into empty strings, so callers test for "" rather than DBNull.
            DataTable dt = new DataTable();
            for (int count = 0; count < dgv.Columns.Count; count++)
            {
                DataColumn dc = new DataColumn(dgv.Columns[count].Name.ToString());
                dt.Columns.Add(dc);
            }
            for (int count = 0; count < dgv.Rows.Count; count++)
            {
                DataRow drow = dt.NewRow();
                for (int countsub = 0; countsub < dgv.Columns.Count; countsub++)
                {
                    drow[countsub] = Convert.ToString(dgv.Rows[count].Cells[countsub].Value);
                }
                dt.Rows.Add(drow);
            }
            return dt;
        }

        private void but_Edit_Click(object sender, EventArgs e)
        {
            // Only the first selected row is edited, even when several are selected.
            int[] ids = dgv1.GetSelectedRows();
            if (ids.Length < 1)
            {
                MessageBox.Show("请选择一条数据进行修改");
            }
            else
            {
                P1003A p_1003 = new P1003A(dgv1.GetRowCellDisplayText(ids[0], "大工序").ToString().Trim());
                // Making the name read-only means the delete below always targets the main process
                // being edited, so its rows are replaced in place.
                p_1003.textEdit1.ReadOnly = true;
                p_1003.textEdit1.Text = dgv1.GetRowCellDisplayText(ids[0], "大工序").ToString().Trim();
                // The current sort value is prefilled, so saving without a change keeps the main
                // process in the same position.
                p_1003.textEdit2.Text = dgv1.GetRowCellDisplayText(ids[0], "排序").ToString().Trim();

                if (p_1003.ShowDialog() == DialogResult.OK)
                {
                    List<DBUtility.CommandInfo> list = new List<DBUtility.CommandInfo>();
                    StringBuilder strSql = new StringBuilder();
                    // Same delete-then-insert replace as in but_add_Click; keep the two in step
                    // when changing the column mapping.
                    strSql.Append("delete from MT_gongxu where mgongxu=@mgongxu ");
                    SqlParameter[] parameters = {
							        new SqlParameter("@mgongxu", SqlDbType.NVarChar,50)		};
                    parameters[0].Value = p_1003.textEdit1.Text.Trim();
                    list.Add(new DBUtility.CommandInfo(strSql.ToString(), parameters));

                    DataTable dt = GetDgvToTable(p_1003.dataGridView1);
                    foreach (DataRow dataRow in dt.Rows)
                    {
                        if (dataRow["小工序"] != null && dataRow["小工序"].ToString().Trim() != "")
                        {
                            StringBuilder strSql1 = new StringBuilder();
                            strSql1.Append("insert into MT_gongxu(");
                            strSql1.Append("mgongxu,gongxu,paixu,Is_Check,Is_Control,m_paixu)");
                            strSql1.Append(" values (");
                            strSql1.Append("@mgongxu,@gongxu,@paixu,@Is_Check,@Is_Control,@m_paixu)");
                            SqlParameter[] parameters1 = {					
							        new SqlParameter("@mgongxu", SqlDbType.NVarChar,50),		
							        new SqlParameter("@gongxu", SqlDbType.NVarChar,50),		
							        new SqlParameter("@paixu", SqlDbType.Decimal,18),		
							        new SqlParameter("@Is_Check", SqlDbType.Bit),		
							        new SqlParameter("@Is_Control", SqlDbType.Bit),		
							        new SqlParameter("@m_paixu", SqlDbType.Decimal,18)};
                            parameters1[0].Value = p_1003.textEdit1.Text.Trim();
                            parameters1[1].Value = dataRow["小工序"];
                            parameters1[2].Value = CommFunc.ConvertDBNullToDecimal(dataRow["排序"]);
                            parameters1[3].Value = Convert.ToBoolean((dataRow["是否需审核"].ToString() == "") ? "False" : dataRow["是否需审核"].ToString());
                            parameters1[4].Value = Convert.ToBoolean((dataRow["是否需工序控制"].ToString() == "") ? "False" : dataRow["是否需工序控制"].ToString());
                            parameters1[5].Value = CommFunc.ConvertDBNullToDecimal((p_1003.textEdit2.Text.Trim() == "") ? "0" : p_1003.textEdit2.Text.Trim());

                            list.Add(new DBUtility.CommandInfo(strSql1.ToString(), parameters1));
                        }
                    }

                    if (list.Count > 0)
                    {
                        try
                        {
                            DBUtility.DbHelperSQL.ExecuteSqlTran(list);
                            rRest();
                            MessageBox.Show("保存成功！");
                        }
                        catch (Exception error)
                        {
                            MessageBox.Show("保存失敗！" + error.Message);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Reloads the data only; button rights are not checked again.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            rRest();
        }
    }
}

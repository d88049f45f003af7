/*
 * Fills an unbound grid with the sub-processes of one main process, ordered by paixu. The caller
 * fills the name and order fields and reads the grid after OK, which requires a non-blank main
 * process.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Common;
using DBUtility;

namespace UIProduct
{
    /// <summary>
    /// 大工序对话框：textEdit1 大工序、textEdit2 排序由 P1003 填入；dataGridView1 列出 mgongxu 的小工序，可直接录入新行。
    /// </summary>
    public partial class P1003A : BaseForm.FormBase
    {
        public P1003A(string mgongxu)
        {
            InitializeComponent();
            DataSet ds = DbHelperSQL.Query("select gongxu,paixu,Is_Check,Is_Control from MT_Gongxu where mgongxu=@mgongxu order by paixu", new SqlParameter("@mgongxu", mgongxu));
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Equals(true) maps both false and DBNull to false, so the check box cells always
                // get a plain bool.
                dataGridView1.Rows.Add(dr["gongxu"], dr["paixu"], dr["Is_Check"].Equals(true), dr["Is_Control"].Equals(true));
            }
        }

        private void but_ok_Click(object sender, EventArgs e)
        {
            if (textEdit1.Text.Trim() == "")
            {
                MessageBoxEx.ShowErrorBox("大工序不能为空！");
                return;
            }
            // Commits any cell edit in progress so the caller sees the last typed value.
            dataGridView1.EndEdit();
            this.DialogResult = DialogResult.OK;
        }
    }
}

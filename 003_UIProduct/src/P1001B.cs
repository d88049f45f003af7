/*
 * A product dialog that fills its fields and a process price grid from the database and then waits
 * for the caller to read them. The grid's DataTable lists every MT_Gongxu row left-joined to this
 * product's prices, so unpriced processes show an empty danjia. A non-empty pcode also loads the
 * MT_CP row, which lets an add use an existing code as a template. On OK the code is checked and
 * grid edits are committed, and the caller saves the result.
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
    /// 产品信息对话框。"修改"载入 pcode 且编码只读；"新增"带编码时载入该产品作为复制；确定后由 P1001 保存。
    /// dataGridView1 绑定 gongxu、danjia 两列：MT_Gongxu 的全部小工序及本产品的单价。
    /// </summary>
    public partial class P1001B : BaseForm.FormBase
    {
        public P1001B(string mode, string pcode)
        {
            InitializeComponent();
            this.Text = "[" + mode + "]产品信息";
            // Rows are ordered by m_paixu and then paixu. The left join keeps every process even
            // when pcode has no prices.
            DataTable dt = DbHelperSQL.Query("select a.gongxu,b.danjia from MT_Gongxu as a left join MT_CP_GXPrice as b on a.gongxu=b.gongxu and b.pcode=@pcode order by a.m_paixu,a.paixu", new SqlParameter("@pcode", pcode)).Tables[0];
            // Only the columns already defined on the grid are shown; the table's columns are not
            // added automatically.
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = dt;
            if (pcode != "")
            {
                DataSet ds = DbHelperSQL.Query("select pcode,cus,gg,ycode,pin1,pin2,pin3,jd,yaoqiu,mkdl,pic from MT_CP where pcode=@pcode", new SqlParameter("@pcode", pcode));
                // An unknown code leaves every field blank, so the dialog behaves like a plain
                // add.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    textEdit1.Text = CommFunc.ConvertDBNullToString(dr["pcode"]);
                    textEdit2.Text = CommFunc.ConvertDBNullToString(dr["cus"]);
                    textEdit3.Text = CommFunc.ConvertDBNullToString(dr["gg"]);
                    textEdit4.Text = CommFunc.ConvertDBNullToString(dr["ycode"]);
                    textEdit7.Text = CommFunc.ConvertDBNullToString(dr["pin1"]);
                    textEdit6.Text = CommFunc.ConvertDBNullToString(dr["pin2"]);
                    textEdit5.Text = CommFunc.ConvertDBNullToString(dr["pin3"]);
                    jd.Text = CommFunc.ConvertDBNullToString(dr["jd"]);
                    textEdit8.Text = CommFunc.ConvertDBNullToString(dr["yaoqiu"]);
                    textEdit9.Text = CommFunc.ConvertDBNullToString(dr["mkdl"]);
                    // 图片列是 byte[]，为空时清空图片
                    pictureEdit1.EditValue = dr["pic"];
                }
            }
            // Only the exact mode text "修改" locks the code. Any other mode leaves it editable,
            // copies included.
            textEdit1.ReadOnly = mode == "修改";
        }

        private void but_ok_Click(object sender, EventArgs e)
        {
            if (textEdit1.Text.Trim() == "")
            {
                MessageBoxEx.ShowErrorBox("产品编码不能为空！");
                return;
            }
            // This commits a cell still being edited into the bound DataTable before the caller
            // reads it.
            dataGridView1.EndEdit();
            this.DialogResult = DialogResult.OK;
        }
    }
}

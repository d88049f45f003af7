/*
 * A raw-material dialog that, for a non-empty ycode, loads code, spec, length, remark and picture
 * from MT_ycl into public editors. It locks the code only in edit mode, and on OK only checks that
 * the code is not blank, leaving saving to the caller.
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
    /// 原材料信息对话框。"修改"载入 ycode 且编码只读；"新增"带编码时载入该原材料作为复制；确定后由 P1002 保存。
    /// </summary>
    public partial class P1002B : BaseForm.FormBase
    {
        public P1002B(string mode, string ycode)
        {
            InitializeComponent();
            this.Text = "[" + mode + "]原材料信息";
            if (ycode != "")
            {
                DataSet ds = DbHelperSQL.Query("select ycode,ygg,y_len,yremark,y_pic from MT_ycl where ycode=@ycode", new SqlParameter("@ycode", ycode));
                // If no row matches, the editors stay empty and the dialog acts as a new entry.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    textEdit1.Text = CommFunc.ConvertDBNullToString(dr["ycode"]);
                    textEdit3.Text = CommFunc.ConvertDBNullToString(dr["ygg"]);
                    textEdit9.Text = CommFunc.ConvertDBNullToString(dr["y_len"]);
                    textEdit8.Text = CommFunc.ConvertDBNullToString(dr["yremark"]);
                    pictureEdit1.EditValue = dr["y_pic"];
                }
            }
            // Only the exact mode text "修改" makes the code read-only.
            textEdit1.ReadOnly = mode == "修改";
        }

        private void but_ok_Click(object sender, EventArgs e)
        {
            if (textEdit1.Text.Trim() == "")
            {
                MessageBoxEx.ShowErrorBox("原料编码不能为空！");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}

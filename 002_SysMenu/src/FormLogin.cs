/*
 * A login dialog that checks the entered user id and password against sys_user with a
 * parameterized query. On a match it stores uid and name in the static Model.SysComm fields and
 * closes with DialogResult.OK, which Program checks before opening the main form. On failure the
 * dialog stays open for another try.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Common;

namespace WMS
{
    /// <summary>
    /// 登录：用户名和密码与 sys_user 核对
    /// </summary>
    public class FormLogin : BaseForm.FormBase
    {
        public TextBox textUid = new TextBox { Location = new Point(80, 12), Width = 160 };
        public TextBox textPasswd = new TextBox { Location = new Point(80, 42), Width = 160, PasswordChar = '*' };

        public FormLogin()
        {
            Text = "用户登录";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(260, 115);
            Button buttonOK = new Button { Text = "确定", Location = new Point(80, 78) };
            // Setting DialogResult on this button closes the modal dialog with Cancel and needs no
            // handler.
            Button buttonCancel = new Button { Text = "取消", Location = new Point(165, 78), DialogResult = DialogResult.Cancel };
            buttonOK.Click += buttonOK_Click;
            // Pressing Enter runs buttonOK_Click.
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            Controls.AddRange(new Control[] { new Label { Text = "用户名", Location = new Point(12, 15), AutoSize = true }, textUid,
                new Label { Text = "密码", Location = new Point(12, 45), AutoSize = true }, textPasswd, buttonOK, buttonCancel });
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Only the user id is trimmed; the password is compared exactly as typed.
            if (textUid.Text.Trim().Length == 0)
            {
                MessageBoxEx.ShowErrorBox("用户名不能为空！");
                return;
            }
            DataTable dt = DBUtility.DbHelperSQL.Query("select uid,name from sys_user where uid=@uid and passwd=@passwd",
                new SqlParameter("@uid", textUid.Text.Trim()), new SqlParameter("@passwd", textPasswd.Text)).Tables[0];
            // No matching row leaves the dialog open and DialogResult unset, so the user can
            // retry.
            if (dt.Rows.Count == 0)
            {
                MessageBoxEx.ShowErrorBox("用户名或密码错误！");
                return;
            }
            // FormLeft reads these static values later, for example in its window title.
            Model.SysComm.sys_uid = CommFunc.ConvertDBNullToString(dt.Rows[0]["uid"]);
            Model.SysComm.sys_UserName = CommFunc.ConvertDBNullToString(dt.Rows[0]["name"]);
            // Setting DialogResult closes the modal dialog and ends ShowDialog in Program.
            DialogResult = DialogResult.OK;
        }
    }
}

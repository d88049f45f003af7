/*
 * Runs the login dialog modally and starts the menu tree form as the message loop only after a
 * successful login.
 */
using System;
using System.Windows.Forms;

namespace WMS
{
    static class Program
    {
        /// <summary>
        /// 登录成功后打开主窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            using (FormLogin formLogin = new FormLogin())
            {
                // Any result other than OK ends the program. The using block disposes the login
                // form before the main form starts.
                if (formLogin.ShowDialog() != DialogResult.OK) return;
            }
            Application.Run(new FormLeft());
        }
    }
}

/*
 * Tests the start-up forms. It checks FormLogin's OK handler with an empty user id, a wrong
 * password and the right one, and FormLeft's menu tree built from sys_menu rows. It also checks
 * that FormLeft.OpenMenu shows the screen of a tree node. The login and language state sits in the
 * static Model.SysComm fields, which these tests set and read.
 */
using System.Linq;
using System.Windows.Forms;
using WMS;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void Login_sets_the_user_and_refuses_an_empty_id_or_a_wrong_password()
        {
            // Passing uid null clears Model.SysComm.sys_uid before the form is made. The later
            // null check then shows that a failed login leaves it unset.
            using (FormLogin login = Ui.Open<FormLogin>(uid: null))
            {
                login.textPasswd.Text = "123456";
                Assert.Equal(new[] { "用户名不能为空！" }, Ui.Run(() => Ui.Click(login, "buttonOK_Click")));
                login.textUid.Text = "admin";
                login.textPasswd.Text = "12345";
                Assert.Equal(new[] { "用户名或密码错误！" }, Ui.Run(() => Ui.Click(login, "buttonOK_Click")));
                Assert.Null(Model.SysComm.sys_uid);

                login.textPasswd.Text = "123456";
                // The right login shows no message box and closes the form with OK. It sets both
                // the user id and the user's name.
                Assert.Empty(Ui.Run(() => Ui.Click(login, "buttonOK_Click")));
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal(new[] { "admin", "管理员" }, new[] { Model.SysComm.sys_uid, Model.SysComm.sys_UserName });
            }
        }

        [Fact]
        public void Tree_holds_the_menu_rows_by_parent_and_order()
        {
            BLL.sys_menuBLL bll = new BLL.sys_menuBLL();
            // Add returns the new menu id. That id becomes the node's Tag and the parent id of the
            // child rows.
            int root = bll.Add(new Model.sys_menuModel { menu_text = "tree", p_menuid = 0, order_id = 900 });
            int second = bll.Add(new Model.sys_menuModel { menu_text = "二", menu_text_e = "two", p_menuid = root, order_id = 2 });
            bll.Add(new Model.sys_menuModel { menu_text = "一", p_menuid = root, order_id = 1 });
            bll.Add(new Model.sys_menuModel { menu_text = "二-1", p_menuid = second, order_id = 1 });
            // The constructor alone fills the tree, with no Show. 一 is added after 二 but listed
            // first, so children follow order_id, not insertion order.
            using (FormLeft left = new FormLeft())
            {
                TreeNode mine = left.treeView1.Nodes.Cast<TreeNode>().Single(n => (int)n.Tag == root);
                Assert.Equal(new[] { "一", "二" }, mine.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("二-1", mine.Nodes[1].Nodes[0].Text);

                // With language en, LoadTreeView uses menu_text_e. The language is set back to zh
                // straight away, and the rebuilt nodes keep the English text.
                Model.SysComm.sys_language = "en";
                left.LoadTreeView();
                Model.SysComm.sys_language = "zh";
                Assert.Equal("two", left.treeView1.Nodes.Cast<TreeNode>().Single(n => (int)n.Tag == root).Nodes[1].Text);
            }
        }

        [Fact]
        public void Opening_an_entry_opens_its_screen_and_hands_it_the_para_value()
        {
            using (FormLeft left = Ui.Open<FormLeft>())
            {
                TreeNode[] roots = left.treeView1.Nodes.Cast<TreeNode>().ToArray();
                left.OpenMenu(roots.Single(n => (int)n.Tag == 1).Nodes[2]);    // 工序
                left.OpenMenu(roots.Single(n => (int)n.Tag == 3).Nodes[1]);    // 原材料库存: S1005 with 原材料
                // Last takes the most recently opened instance of each screen. Both are closed
                // here, inside left's using block.
                Form process = Application.OpenForms.OfType<UIProduct.P1003>().Last();
                UIProduct.S1005 stock = Application.OpenForms.OfType<UIProduct.S1005>().Last();
                Assert.Equal("S1006", stock.formid);
                process.Close();
                stock.Close();
            }
        }
    }
}

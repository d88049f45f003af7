/*
 * UI tests for adding, editing and viewing menu entries, driven through FormLeft's tree and its
 * context menu. Each test builds a fresh root with three children in the database before it shows
 * a FormLeft, opens FormMenuAdd by selecting a node and clicking a menu item, and then checks the
 * rows in sys_menu. Handlers are started by name through Ui.Click. The list that Ui.Run returns is
 * compared with the message texts the form shows, so an empty list means the action went through
 * without a message.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DBUtility;
using SysMenu;
using WMS;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test gets its own root holding 甲, 乙, 丙 (orders 1-3) in a shown FormLeft.
    /// </summary>
    public class MenuTests : IDisposable
    {
        readonly int root;
        readonly FormLeft left;

        public MenuTests()
        {
            BLL.sys_menuBLL bll = new BLL.sys_menuBLL();
            // xUnit builds a new instance for each test, so each test gets its own root at order
            // 900. Rows is filtered on this root, so entries left by other tests never show up.
            root = bll.Add(new Model.sys_menuModel { menu_text = "menu", p_menuid = 0, order_id = 900 });
            foreach (int o in new[] { 1, 2, 3 })
                bll.Add(new Model.sys_menuModel { menu_text = "甲乙丙".Substring(o - 1, 1), p_menuid = root, order_id = o });
            // The form is created and shown only after the rows exist, so that the tree it loads
            // already holds this root.
            left = new FormLeft();
            left.Show();
        }

        public void Dispose()
        {
            // Only the form is disposed; the menu rows stay in the database.
            left.Dispose();
        }

        /// <summary>Opens FormMenuAdd on the root (text null) or one of its entries with a context menu item.</summary>
        FormMenuAdd Open(string text, Model.MenuOprateEnum mode)
        {
            TreeNode node = left.treeView1.Nodes.Cast<TreeNode>().Single(n => (int)n.Tag == root);
            left.treeView1.SelectedNode = text == null ? node : node.Nodes.Cast<TreeNode>().Single(n => n.Text == text);
            // The context menu item is picked by position, enum value minus one, so the enum's
            // order must match the order of the menu's items.
            left.treeView1.ContextMenuStrip.Items[(int)mode - 1].PerformClick();
            // The form opened by the click is taken to be the most recently opened FormMenuAdd.
            return Application.OpenForms.OfType<FormMenuAdd>().Last();
        }

        /// <summary>The root's entries as "text:order", by order.</summary>
        string Rows()
        {
            return string.Join(" ", Ui.Rows("select menu_text,order_id from sys_menu where p_menuid=@p order by order_id", new SqlParameter("@p", root)));
        }

        static void Save(FormMenuAdd form)
        {
            Assert.Empty(Ui.Run(() => Ui.Click(form, "toolButtonSave_Click")));
        }

        [Theory]
        [InlineData(null, Model.MenuOprateEnum.AddChild, "甲:1 乙:2 丙:3 新:4")]
        [InlineData("乙", Model.MenuOprateEnum.AddBrother, "甲:1 乙:2 新:3 丙:4")]
        [InlineData("乙", Model.MenuOprateEnum.InsertBrother, "甲:1 新:2 乙:3 丙:4")]
        public void Adding_places_the_new_entry_by_its_rule(string on, Model.MenuOprateEnum mode, string rows)
        {
            FormMenuAdd form = Open(on, mode);
            Ui.Field<TextBox>(form, "textMenuText").Text = "新";
            Save(form);
            Assert.Equal(rows, Rows());
            Assert.False(form.Visible);
            Assert.Contains("新", left.treeView1.Nodes.Cast<TreeNode>().Single(n => (int)n.Tag == root).Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void Edit_updates_the_entry_and_takes_the_program_with_its_privilege_code()
        {
            FormMenuAdd form = Open("乙", Model.MenuOprateEnum.EditMenu);
            Assert.Equal("乙", Ui.Field<TextBox>(form, "textMenuText").Text);
            Ui.Field<TextBox>(form, "textMenuText").Text = "乙2";
            Ui.Field<TextBox>(form, "textOrderId").Text = "5";
            // The Enter and Leave handlers wrap the change to the program code, as focus would, so
            // that the form checks the code when it is left.
            Ui.Click(form, "textProgCode_Enter");
            Ui.Field<TextBox>(form, "textProgCode").Text = "P1003";
            Ui.Click(form, "textProgCode_Leave");
            Save(form);
            Assert.Equal("甲:1 丙:3 乙2:5", Rows());
            Assert.True(DbHelperSQL.Exists("select count(*) from sys_menu where p_menuid=@p and menu_text=N'乙2' and prog_code='P1003' and privi_code='P1003'",
                new SqlParameter("@p", root)));
        }

        [Fact]
        public void View_shows_the_entry_read_only_with_save_disabled()
        {
            FormMenuAdd form = Open("乙", Model.MenuOprateEnum.DisplayMenu);
            TextBox text = Ui.Field<TextBox>(form, "textMenuText");
            Assert.Equal("乙", text.Text);
            Assert.True(text.ReadOnly);
            Assert.False(Ui.Field<ToolStripButton>(form, "toolButtonSave").Enabled);
            form.Close();
        }

        [Fact]
        public void Empty_title_unknown_program_or_parent_and_numbers_that_are_no_number_are_refused()
        {
            FormMenuAdd form = Open(null, Model.MenuOprateEnum.AddChild);
            TextBox prog = Ui.Field<TextBox>(form, "textProgCode"), parent = Ui.Field<TextBox>(form, "textPmenuid");
            Assert.Equal(new[] { "菜單標題不能為空!", "該程序編號不存在!", "該菜單ID不存在!" }, Ui.Run(() =>
            {
                Ui.Click(form, "toolButtonSave_Click");
                Ui.Click(form, "textProgCode_Enter");
                prog.Text = "NO-SUCH";
                Ui.Click(form, "textProgCode_Leave");
                Ui.Click(form, "textPmenuid_Enter");
                parent.Text = "-1";
                Ui.Click(form, "textPmenuid_Leave");
            }));
            // The refused values are cleared: the program code goes back to empty and the parent
            // goes back to the root's id.
            Assert.Equal(new[] { "", root.ToString() }, new[] { prog.Text, parent.Text });
            Ui.Field<TextBox>(form, "textMenuText").Text = "新";
            Ui.Field<TextBox>(form, "textOrderId").Text = "x";
            // The order is checked before the parent: "x" in the order is refused first, and "y"
            // in the parent is refused only once the order is a valid number again.
            Assert.Equal(new[] { "菜單順序號必須為數字!", "上級菜單ID必須為數字!" }, Ui.Run(() =>
            {
                Ui.Click(form, "toolButtonSave_Click");
                Ui.Field<TextBox>(form, "textOrderId").Text = "1";
                parent.Text = "y";
                Ui.Click(form, "toolButtonSave_Click");
            }));
            // None of the refused saves wrote a row.
            Assert.Equal("甲:1 乙:2 丙:3", Rows());
            form.Close();
        }
    }
}

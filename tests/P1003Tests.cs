/*
 * Tests the process form P1003 and its dialog P1003A. They keep main processes and their ordered
 * steps in MT_Gongxu, one row per step carrying the main process name and its main order. Each
 * test creates its processes through Ui.Gongxu or direct inserts, drives the form, and compares
 * the Steps output with the rows saved.
 */
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DBUtility;
using DevExpress.XtraGrid;
using UIProduct;
using Xunit;

namespace Tests
{
    public class P1003Tests
    {
        /// <summary>The steps of a main process as "step:order:check:control:main order", by order.</summary>
        static string Steps(string mgongxu) => string.Join(",", Ui.Rows("select gongxu,paixu,Is_Check,Is_Control,m_paixu from MT_Gongxu where mgongxu=@m order by paixu",
            new SqlParameter("@m", mgongxu)));

        [Fact]
        public void List_shows_each_main_process_with_its_steps_and_refresh_reloads()
        {
            // A main process shows its steps as child rows of the 工序 relation, in step order.
            Ui.Gongxu("T3-LIST-M", "T3-LIST-S1", "T3-LIST-S2");
            using (P1003 f = Ui.Open<P1003>())
            {
                DataRow m = ((DataTable)Ui.Field<GridControl>(f, "gridControl1").DataSource).Select("大工序='T3-LIST-M'").Single();
                Assert.Equal(new[] { "T3-LIST-S1", "T3-LIST-S2" }, m.GetChildRows("工序").Select(r => r["小工序"]));

                Ui.Gongxu("T3-LIST-N", "T3-LIST-N1");
                // Refresh on this form is toolStripButton1, whereas the product and material forms
                // use toolStripButton3.
                Ui.Click(f, "toolStripButton1_Click");
                Assert.Contains("T3-LIST-N", Ui.Column(f, "大工序"));
            }
        }

        [Fact]
        public void Add_refuses_an_empty_main_process_then_saves_the_typed_steps()
        {
            using (P1003 f = Ui.Open<P1003>())
            {
                var msgs = Ui.Run(() => Ui.Click(f, "but_add_Click"), Ui.Later(d =>
                {
                    P1003A a = (P1003A)d;
                    // OK with an empty main process raises the empty-name message before anything
                    // is typed.
                    Ui.ClickOk(a);
                    a.textEdit1.Text = "T3-ADD";
                    // The main order 5 typed here is saved on every step row.
                    a.textEdit2.Text = "5";
                    // Each row gives step name, order, check flag and control flag, in grid column
                    // order.
                    a.dataGridView1.Rows.Add("T3-ADD-1", "1", true, false);
                    a.dataGridView1.Rows.Add("T3-ADD-2", "2", false, true);
                    Ui.ClickOk(a);
                }), Ui.OK);
                Assert.Equal(new[] { "大工序不能为空！", "保存成功！" }, msgs);
                Assert.Contains("T3-ADD", Ui.Column(f, "大工序"));
            }
            Assert.Equal("T3-ADD-1:1:True:False:5,T3-ADD-2:2:False:True:5", Steps("T3-ADD"));
        }

        [Fact]
        public void Edit_loads_the_steps_with_their_checks_and_replaces_them()
        {
            DbHelperSQL.ExecuteSql("insert into MT_Gongxu(mgongxu,m_paixu,gongxu,paixu,Is_Check,Is_Control) values('T3-EDIT',2,'T3-EDIT-S1',1,1,0),('T3-EDIT',2,'T3-EDIT-S2',2,0,1)");
            string loaded = null;
            using (P1003 f = Ui.Open<P1003>())
            {
                Ui.Select(f, "大工序", "T3-EDIT");
                var msgs = Ui.Run(() => Ui.Click(f, "but_Edit_Click"), d =>
                {
                    P1003A a = (P1003A)d;
                    // Captured before OK: name, True for a read-only name, and the stored main
                    // order 2 shown as 2.00.
                    loaded = a.textEdit1.Text + a.textEdit1.ReadOnly + a.textEdit2.Text;
                    // Renaming step 1 and changing the main order to 9 must rewrite both rows;
                    // step 2 keeps its name and flags but takes the new main order.
                    a.dataGridView1.Rows[0].Cells["小工序"].Value = "T3-EDIT-S3";
                    a.textEdit2.Text = "9";
                    Ui.ClickOk(a);
                });
                Assert.Equal(new[] { "保存成功！" }, msgs);
            }
            Assert.Equal("T3-EDITTrue2.00", loaded);
            Assert.Equal("T3-EDIT-S3:1:True:False:9,T3-EDIT-S2:2:False:True:9", Steps("T3-EDIT"));
        }

        [Fact]
        public void Delete_removes_the_selected_main_processes_with_their_steps()
        {
            Ui.Gongxu("T3-DEL-A", "T3-DEL-A1", "T3-DEL-A2");
            Ui.Gongxu("T3-DEL-B", "T3-DEL-B1");
            Ui.Gongxu("T3-DEL-KEEP", "T3-DEL-K1");
            using (P1003 f = Ui.Open<P1003>())
            {
                Ui.Select(f, "大工序", "T3-DEL-A", "T3-DEL-B");
                // Deleting the two selected main processes gives the confirmation and then the
                // success message, and their step rows go with them.
                Assert.Equal(new[] { "确定删除选中的大工序吗?", "删除成功！" }, Ui.Run(() => Ui.Click(f, "but_del_Click")));
                Assert.DoesNotContain("T3-DEL-A", Ui.Column(f, "大工序"));
            }
            Assert.Equal("", Steps("T3-DEL-A") + Steps("T3-DEL-B"));
            // The untouched process keeps its single step with order 1, both flags off and main
            // order 1.
            Assert.Equal("T3-DEL-K1:1:False:False:1", Steps("T3-DEL-KEEP"));
        }
    }
}

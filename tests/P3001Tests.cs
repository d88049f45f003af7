/*
 * Checks the P3001 screen against rows written straight to the database. Entries seeds an order
 * with one barcode and one MT_Produce row per Is_Check value, and Ui.Open shows the screen as a
 * user. Each test then reads the dgv1 grid, or clicks a handler through Ui.Run, which answers the
 * message boxes in order. Check reads back what the handlers wrote to MT_Produce.
 */
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using DBUtility;
using UIProduct;
using Xunit;

namespace Tests
{
    public class P3001Tests
    {
        /// <summary>An order with one barcode per entry; each entry (barcode code-i) has its Is_Check.</summary>
        static void Entries(string code, params int[] checks)
        {
            DbHelperSQL.ExecuteSql("insert into MT_Order(dno,pcode,qty) values(@c,@c,10)", new SqlParameter("@c", code));
            DbHelperSQL.ExecuteSql("insert into MT_Gongxu(mgongxu,m_paixu,gongxu,paixu) values(N'大',1,@c,1)", new SqlParameter("@c", code));
            for (int i = 0; i < checks.Length; i++)
            {
                DbHelperSQL.ExecuteSql("insert into MT_Order_Barcode(barcode,dno,qty) values(@b,@c,10)", new SqlParameter("@b", code + "-" + i), new SqlParameter("@c", code));
                // Every entry gets 18 at 1.20, so its amount is 18 × 1.20 = 21.6, the value the
                // listing test expects in 金额.
                DbHelperSQL.ExecuteSql("insert into MT_Produce(bacode,gongxu,LP_qty,price,caozuoyuan,create_dt,Is_Check) values(@b,@c,18,1.20,'w',getdate(),@k)",
                    new SqlParameter("@b", code + "-" + i), new SqlParameter("@c", code), new SqlParameter("@k", checks[i]));
            }
        }

        static int Check(string barcode)
        {
            // Ui.One takes the first column of the first row, and the cast expects Is_Check to
            // come back as an int.
            return (int)Ui.One("select Is_Check from MT_Produce where bacode=@b", new SqlParameter("@b", barcode));
        }

        [Fact]
        public void Lists_pending_entries_with_amount()
        {
            // Of the three entries only P3L-0, whose Is_Check is 1, is listed and shown as 待审核.
            // The entries with 0 and 2 stay out of the grid.
            Entries("P3L", 1, 0, 2);
            using (P3001 f = Ui.Open<P3001>())
            {
                int[] rows = Enumerable.Range(0, f.dgv1.RowCount).Where(r => f.dgv1.GetRowCellDisplayText(r, "单号") == "P3L").ToArray();
                Assert.Single(rows);
                Assert.Equal("P3L-0", f.dgv1.GetRowCellDisplayText(rows[0], "条码"));
                Assert.Equal(21.6m, Assert.IsType<decimal>(f.dgv1.GetRowCellValue(rows[0], "金额")));
                Assert.Equal("待审核", f.dgv1.GetRowCellDisplayText(rows[0], "操作状态"));
            }
        }

        [Fact]
        public void Approve_sets_selected_entries_valid_after_confirmation()
        {
            Entries("P3A", 1, 1, 1);
            using (P3001 f = Ui.Open<P3001>())
            {
                // The first barcode's row gets the focus and the others are added to the
                // selection, so the handler sees two selected rows.
                Ui.Select(f, "条码", "P3A-0", "P3A-2");
                // Cancelling the confirmation box leaves P3A-0 at 1, so nothing is written before
                // the user agrees.
                Ui.Run(() => Ui.Click(f, "but_OK_Click"), Ui.Cancel);
                Assert.Equal(1, Check("P3A-0"));

                Assert.Equal(new[] { "确定审核通过选中数据吗?", "审核成功！" }, Ui.Run(() => Ui.Click(f, "but_OK_Click"), Ui.OK, Ui.OK));
                // Approving writes 0 to the two selected entries only. The unselected P3A-1 keeps
                // its 1.
                Assert.Equal(new[] { 0, 1, 0 }, new[] { Check("P3A-0"), Check("P3A-1"), Check("P3A-2") });
            }
        }

        [Fact]
        public void Reject_sets_selected_entries_invalid()
        {
            Entries("P3R", 1, 1);
            using (P3001 f = Ui.Open<P3001>())
            {
                Ui.Select(f, "条码", "P3R-1");
                Ui.Run(() => Ui.Click(f, "but_NG_Click"), Ui.OK, Ui.OK);
                // Rejecting writes 2, again only to the selected entry, while P3R-0 keeps 1.
                Assert.Equal(new[] { 1, 2 }, new[] { Check("P3R-0"), Check("P3R-1") });
            }
        }

        [Fact]
        public void Buttons_are_off_only_without_write_and_approve()
        {
            // The arguments are write, delete and approve. p3read may delete but not write or
            // approve, and p3appr may only approve. Only p3appr gets both buttons enabled.
            Ui.User("p3read", "P3001", 0, 1, 0);
            Ui.User("p3appr", "P3001", 0, 0, 1);
            foreach (string uid in new[] { "p3read", "p3appr" })
            {
                using (P3001 f = Ui.Open<P3001>(uid))
                {
                    bool on = uid == "p3appr";
                    Assert.Equal(new[] { on, on }, new[] { Ui.Field<ToolStripButton>(f, "but_OK").Enabled, Ui.Field<ToolStripButton>(f, "but_NG").Enabled });
                }
            }
        }
    }
}

/*
 * Tests for the Excel import, user rights, menu ordering, transactions and the get_llyl database
 * function, run against the application's own classes. Rows go in through DbHelperSQL or the BLL
 * classes and are never removed, so each test uses its own codes and names. Ui.Xls and Ui.One are
 * test helpers used to feed a workbook to XlsOparete and to read a single scalar.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Common.Excel;
using DBUtility;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Tests
{
    public class CommonTests
    {
        [Fact]
        public void XlsToDataTable_reads_first_sheet_with_header_as_columns()
        {
            IWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("s");
            sheet.CreateRow(0).CreateCell(0).SetCellValue("编码");
            sheet.GetRow(0).CreateCell(1).SetCellValue("库存数量");
            sheet.CreateRow(1).CreateCell(0).SetCellValue("A-1");
            sheet.GetRow(1).CreateCell(1).SetCellValue(12);
            // The second sheet is there to show that only the first sheet is read.
            book.CreateSheet("second").CreateRow(0).CreateCell(0).SetCellValue("x");

            DataTable dt = new XlsOparete().XlsToDataTable(Ui.Xls(book));

            Assert.Equal(new[] { "编码", "库存数量" }, new[] { dt.Columns[0].ColumnName, dt.Columns[1].ColumnName });
            Assert.Single(dt.Rows);
            Assert.Equal("A-1", dt.Rows[0]["编码"]);
            // The numeric cell 12 comes back as the string "12", so the imported columns hold
            // text.
            Assert.Equal("12", dt.Rows[0]["库存数量"]);
        }

        [Fact]
        public void Rights_come_from_the_users_roles_and_are_0_without_a_role()
        {
            Model.sys_role_progModel admin = new BLL.sys_role_progBLL().CheckUserPrivilage("admin", "P2001SUP");
            Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { admin.read_, admin.write_, admin.delete_, admin.approve });

            DbHelperSQL.ExecuteSql("insert into sys_user(uid,name,passwd) values('norole','x','x')");
            // A user with no role still gets a model, with all four rights set to 0, not null.
            Model.sys_role_progModel none = new BLL.sys_role_progBLL().CheckUserPrivilage("norole", "P1001");
            Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { none.read_, none.write_, none.delete_, none.approve });
        }

        [Fact]
        public void Menu_order_shifts_and_max_order()
        {
            BLL.sys_menuBLL bll = new BLL.sys_menuBLL();
            int parent = bll.Add(new Model.sys_menuModel { menu_text = "shift", p_menuid = 0, order_id = 99 });
            // A parent with no children reports a maximum order of 0.
            Assert.Equal(0, bll.GetMaxOrderId(parent));
            int[] ids = new[] { 1, 2, 3 }.Select(o => bll.Add(new Model.sys_menuModel { menu_text = "m" + o, p_menuid = parent, order_id = o })).ToArray();
            Assert.Equal(3, bll.GetMaxOrderId(parent));

            // The children have orders 1, 2 and 3. With mode 1, only the entry after order 2 moves
            // up by one (3 to 4), giving 1, 2, 4.
            bll.UpdateOrderId(new Model.sys_menuModel { p_menuid = parent, order_id = 2 }, 1, 1);
            Assert.Equal(new[] { 1, 2, 4 }, ids.Select(id => bll.GetModel(id).order_id).ToArray());

            // With mode 2, the entry at order 2 moves as well, so 2 becomes 3 and 4 becomes 5,
            // giving 1, 3, 5.
            bll.UpdateOrderId(new Model.sys_menuModel { p_menuid = parent, order_id = 2 }, 2, 1);
            Assert.Equal(new[] { 1, 3, 5 }, ids.Select(id => bll.GetModel(id).order_id).ToArray());
            // An id that does not exist gives null.
            Assert.Null(bll.GetModel(-1));
        }

        [Fact]
        public void Transaction_whose_second_command_fails_writes_nothing()
        {
            List<CommandInfo> list = new List<CommandInfo> {
                new CommandInfo("insert into MT_Customer(name) values(@name)", new[] { new SqlParameter("@name", "tran-test") }),
                new CommandInfo("insert into no_such_table(x) values(1)", null) };
            // The second command fails, and DbHelperSQL passes the SqlException on to the caller.
            Assert.ThrowsAny<SqlException>(() => DbHelperSQL.ExecuteSqlTran(list));
            // The first insert must have been rolled back with the failed second one, so no
            // tran-test customer is left.
            Assert.False(DbHelperSQL.Exists("select count(*) from MT_Customer where name=@name", new SqlParameter("@name", "tran-test")));
        }

        [Fact]
        public void Get_llyl_is_bars_needed_rounded_up_and_0_without_a_length()
        {
            DbHelperSQL.ExecuteSql("insert into MT_ycl(ycode,y_len) values('LL-Y',6000)");
            DbHelperSQL.ExecuteSql("insert into MT_ycl(ycode) values('LL-NOLEN')");
            DbHelperSQL.ExecuteSql("insert into MT_CP(pcode,c_len,ycode) values('LL-P',1000,'LL-Y')");
            DbHelperSQL.ExecuteSql("insert into MT_Order(dno,pcode,qty,sh_qty,reser) values('LL-D','LL-P',100,5,null)");

            // (100 + 5 - 0) * 1000 / 6000 = 17.5, rounded up
            Assert.Equal("18", Ui.One("select dbo.get_llyl('LL-D','LL-Y')").ToString());
            // A material with no y_len gives 0 rather than a division error.
            Assert.Equal("0", Ui.One("select dbo.get_llyl('LL-D','LL-NOLEN')").ToString());
        }
    }
}

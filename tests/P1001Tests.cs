/*
 * Drives the product form P1001 and its edit dialog P1001B against the database. Each test seeds
 * MT_CP products and MT_CP_GXPrice step prices through the helpers, opens the form, and acts
 * through named click handlers and dialog callbacks. It then checks both the grid and the stored
 * rows. Ui.Run returns the message texts shown during an action, in order, so asserting on that
 * list pins both which prompts appear and their sequence. Every test uses its own T1- prefixed
 * codes, and the assertions that query by prefix depend on that.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DBUtility;
using NPOI.XSSF.UserModel;
using DevExpress.XtraGrid;
using UIProduct;
using Xunit;

namespace Tests
{
    public class P1001Tests
    {
        /// <summary>
        /// Inserts a product with an optional picture; a null picture is stored as DBNull because
        /// the parameter is typed Image. A price row for one step is added only when gongxu is
        /// given, so Product(code, cus) leaves the product with no prices at all.
        /// </summary>
        static void Product(string pcode, string cus, byte[] pic = null, string gongxu = null, decimal danjia = 0)
        {
            DbHelperSQL.ExecuteSql("insert into MT_CP(pcode,cus,pic) values(@pcode,@cus,@pic)", new SqlParameter("@pcode", pcode),
                new SqlParameter("@cus", cus), new SqlParameter("@pic", SqlDbType.Image) { Value = (object)pic ?? DBNull.Value });
            if (gongxu != null) DbHelperSQL.ExecuteSql("insert into MT_CP_GXPrice(pcode,gongxu,danjia) values(@p,@g,@d)",
                new SqlParameter("@p", pcode), new SqlParameter("@g", gongxu), new SqlParameter("@d", danjia));
        }
        /// <summary>
        /// Lists a product's prices ordered by step as "step:price" rows joined by commas, e.g.
        /// "T1-ADD-GX:2.5"; an empty string means the product has no prices.
        /// </summary>
        static string Prices(string pcode) => string.Join(",", Ui.Rows("select gongxu,danjia from MT_CP_GXPrice where pcode=@p order by gongxu",
            new SqlParameter("@p", pcode)));
        /// <summary>
        /// Finds the price-grid row whose first cell holds the step name and returns its price
        /// cell. Calling gongxu.Equals rather than comparing the cell value tolerates rows whose
        /// first cell is null, and First throws if the dialog lists no such step.
        /// </summary>
        static DataGridViewCell PriceCell(P1001B b, string gongxu) =>
            b.dataGridView1.Rows.Cast<DataGridViewRow>().First(r => gongxu.Equals(r.Cells[0].Value)).Cells[1];

        [Fact]
        public void List_shows_prices_under_each_product_refresh_reloads_and_search_filters()
        {
            Ui.Gongxu("T1-LM", "T1-LIST-GX");
            Product("T1-LIST-A", "客户LA", null, "T1-LIST-GX", 3);
            Product("T1-LIST-B", "客户LB");
            using (P1001 f = Ui.Open<P1001>())
            {
                Assert.Contains("T1-LIST-B", Ui.Column(f, "产品编码"));
                // Prices hang under each product as child rows of the 工序单价 relation; product A's
                // single child row carries its main process, its step and the decimal price 3.
                DataRow a = ((DataTable)Ui.Field<GridControl>(f, "gridControl1").DataSource).Select("产品编码='T1-LIST-A'")[0];
                Assert.Equal(new object[] { "T1-LM", "T1-LIST-GX", 3m }, a.GetChildRows("工序单价").Select(r => new[] { r["大工序"], r["小工序"], r["单价"] }).Single());

                Product("T1-LIST-C", "客户LC");
                // toolStripButton3 reloads the list, so a product inserted after the form opened
                // appears only after this click.
                Ui.Click(f, "toolStripButton3_Click");
                Assert.Contains("T1-LIST-C", Ui.Column(f, "产品编码"));

                // The search matches on customer, which leaves only product A.
                Ui.Search(f, "客户LA");
                Assert.Equal(new[] { "T1-LIST-A" }, Ui.Column(f, "产品编码"));
            }
        }

        [Fact]
        public void Add_refuses_an_empty_code_then_saves_the_dialogs_fields_picture_and_process_price()
        {
            Ui.Gongxu("T1-AM", "T1-ADD-GX");
            string pic = Ui.Picture();
            using (P1001 f = Ui.Open<P1001>())
            {
                // Ui.Later hands the dialog to the callback once it is shown. The first OK with an
                // empty code must raise the empty-code message and leave the dialog open, which is
                // why the fields are filled afterwards and OK is pressed again. The trailing
                // handlers answer the dialogs opened along the way, including the file picker
                // behind the picture menu.
                var msgs = Ui.Run(() => Ui.Click(f, "but_add_Click"), Ui.Later(d =>
                {
                    P1001B b = (P1001B)d;
                    Ui.ClickOk(b);
                    b.textEdit1.Text = "T1-ADD";
                    b.textEdit2.Text = "客户A";
                    // textEdit9 is stored in the mkdl column, checked below as 50.
                    b.textEdit9.Text = "50";
                    PriceCell(b, "T1-ADD-GX").Value = "2.5";
                    // The first context-menu item loads a picture from a file, answered with the
                    // path from Ui.Picture.
                    b.pictureEdit1.ContextMenuStrip.Items[0].PerformClick();
                    Ui.ClickOk(b);
                }), Ui.OK, Ui.FileName(pic));
                Assert.Equal(new[] { "产品编码不能为空！", "保存成功！" }, msgs);
            }
            DataRow cp = Ui.Row("select cus,mkdl,pic from MT_CP where pcode='T1-ADD'");
            Assert.Equal("客户A|50", cp["cus"] + "|" + cp["mkdl"]);
            // The stored bytes must decode as an image, showing the file contents themselves were
            // saved.
            Assert.NotNull(Image.FromStream(new MemoryStream((byte[])cp["pic"])));
            Assert.Equal("T1-ADD-GX:2.5", Prices("T1-ADD"));
        }

        [Fact]
        public void Edit_loads_the_product_with_its_code_read_only_and_replaces_fields_and_prices()
        {
            Ui.Gongxu("T1-EM", "T1-EDIT-G1", "T1-EDIT-G2");
            Product("T1-EDIT", "旧客户", null, "T1-EDIT-G1", 1);
            string loaded = null;
            using (P1001 f = Ui.Open<P1001>())
            {
                // The selected row is what Edit loads into the dialog.
                Ui.Select(f, "产品编码", "T1-EDIT");
                var msgs = Ui.Run(() => Ui.Click(f, "but_Edit_Click"), d =>
                {
                    P1001B b = (P1001B)d;
                    // Captured inside the callback because the dialog is gone after OK: code, True
                    // for a read-only code, the old customer and the price formatted as 1.00.
                    loaded = b.textEdit1.Text + b.textEdit1.ReadOnly + b.textEdit2.Text + PriceCell(b, "T1-EDIT-G1").Value;
                    b.textEdit2.Text = "新客户";
                    // Clearing G1's price drops that price row on save while G2 gains one, so the
                    // stored prices become exactly G2:4.
                    PriceCell(b, "T1-EDIT-G1").Value = DBNull.Value;
                    PriceCell(b, "T1-EDIT-G2").Value = "4";
                    Ui.ClickOk(b);
                });
                Assert.Equal(new[] { "保存成功！" }, msgs);
            }
            Assert.Equal("T1-EDITTrue旧客户1.00", loaded);
            Assert.Equal("新客户", Ui.One("select cus from MT_CP where pcode='T1-EDIT'"));
            Assert.Equal("T1-EDIT-G2:4", Prices("T1-EDIT"));
        }

        [Fact]
        public void Copy_saves_the_loaded_product_and_prices_under_the_new_code()
        {
            Ui.Gongxu("T1-CM", "T1-COPY-GX");
            Product("T1-COPY-SRC", "客户C", null, "T1-COPY-GX", 7);
            using (P1001 f = Ui.Open<P1001>())
            {
                Ui.Select(f, "产品编码", "T1-COPY-SRC");
                // Only the code changes; the customer and price come from the loaded source
                // product.
                var msgs = Ui.Run(() => Ui.Click(f, "but_copy_Click"), d =>
                {
                    P1001B b = (P1001B)d;
                    b.textEdit1.Text = "T1-COPY-NEW";
                    Ui.ClickOk(b);
                });
                Assert.Equal(new[] { "保存成功！" }, msgs);
            }
            Assert.Equal("客户C", Ui.One("select cus from MT_CP where pcode='T1-COPY-NEW'"));
            Assert.Equal("T1-COPY-GX:7", Prices("T1-COPY-NEW"));
        }

        [Fact]
        public void Delete_removes_the_selected_products_with_their_prices()
        {
            Product("T1-DEL-A", "x", null, "T1-DEL-GX", 1);
            Product("T1-DEL-B", "x", null, "T1-DEL-GX", 1);
            Product("T1-DEL-KEEP", "x");
            using (P1001 f = Ui.Open<P1001>())
            {
                Ui.Select(f, "产品编码", "T1-DEL-A", "T1-DEL-B");
                // Deleting both selected products yields the confirmation prompt and then the
                // success message.
                Assert.Equal(new[] { "确定删除选中数据吗?", "删除成功！" }, Ui.Run(() => Ui.Click(f, "but_del_Click")));
                Assert.DoesNotContain("T1-DEL-A", Ui.Column(f, "产品编码"));
            }
            // Only KEEP may remain under the prefix, and no price row of the deleted products may
            // survive; KEEP never had any prices.
            Assert.Equal("T1-DEL-KEEP", Ui.One("select pcode from MT_CP where pcode like 'T1-DEL-%'"));
            Assert.False(DbHelperSQL.Exists("select count(*) from MT_CP_GXPrice where pcode like 'T1-DEL-%'"));
        }

        [Fact]
        public void Import_updates_existing_products_keeping_the_picture_inserts_new_ones_and_replaces_prices()
        {
            Ui.Gongxu("T1-IM", "T1-IMP-G1", "T1-IMP-G2");
            Product("T1-IMP-OLD", "旧", new byte[] { 1, 2 }, "T1-IMP-G1", 5);
            // The second row names the step for each price column, 单价 as G1 and 单价2 as G2. OLD
            // gets customer 新, mkdl 10 and price 6 under G2; NEW gets spec 规格N, mkdl 20 and price
            // 3 under G1.
            string xls = Ui.Xls("产品号,客户,产品规格,原料号,第一Pin,第二Pin,第三Pin,工序和品质,每框定量,脚钉,c1,c2,c3,c4,c5,单价,单价2",
                ",,,,,,,,,,,,,,,T1-IMP-G1,T1-IMP-G2", "T1-IMP-OLD,新,,,,,,,10,,,,,,,,6", "T1-IMP-NEW,客户N,规格N,,,,,,20,,,,,,,3,");
            using (P1001 f = Ui.Open<P1001>())
            {
                // The file picker is answered with the sheet, then the success message with OK.
                Assert.Equal(new[] { "成功导入！" }, Ui.Run(() => Ui.Click(f, "toolStripButton1_Click"), Ui.FileName(xls), Ui.OK));
                Assert.Contains("T1-IMP-NEW", Ui.Column(f, "产品编码"));
                // an .xlsx with a text formula and a missing row
                xls = Ui.Xls(new XSSFWorkbook(), "产品号,客户,产品规格,原料号,第一Pin,第二Pin,第三Pin,工序和品质,每框定量,脚钉,c1,c2,c3,c4,c5", "",
                    "T1-IMP-X1,=\"客\"&\"户\"", "", "T1-IMP-X2,x");
                // The formula cell must be read as its text result, 客户, and the blank line between
                // X1 and X2 must be skipped without creating a row.
                Assert.Equal(new[] { "成功导入！" }, Ui.Run(() => Ui.Click(f, "toolStripButton1_Click"), Ui.FileName(xls), Ui.OK));
            }
            Assert.Equal(new[] { "T1-IMP-X1:客户", "T1-IMP-X2:x" }, Ui.Rows("select pcode,cus from MT_CP where pcode like 'T1-IMP-X%' order by pcode"));
            Assert.Equal("新", Ui.One("select cus from MT_CP where pcode='T1-IMP-OLD'"));
            // Import updates an existing product without touching its picture, so the seeded bytes
            // survive.
            Assert.Equal(new byte[] { 1, 2 }, (byte[])Ui.One("select pic from MT_CP where pcode='T1-IMP-OLD'"));
            // Prices are replaced rather than merged: OLD's G1:5 is gone and only G2:6 remains.
            Assert.Equal("T1-IMP-G2:6", Prices("T1-IMP-OLD"));
            Assert.Equal("规格N", Ui.One("select gg from MT_CP where pcode='T1-IMP-NEW'"));
            Assert.Equal("T1-IMP-G1:3", Prices("T1-IMP-NEW"));
        }

        [Fact]
        public void Print_makes_a_label_for_each_selected_row()
        {
            Product("T1-PRN-A", "x");
            Product("T1-PRN-B", "x");
            using (P1001 f = Ui.Open<P1001>())
            {
                Ui.Select(f, "产品编码", "T1-PRN-A", "T1-PRN-B");
                // Two selected rows should produce two labels.
                Assert.True(Ui.PrintsLabels(f, 2));
            }
        }

        [Fact]
        public void No_picture_list_shows_only_products_without_a_picture()
        {
            Product("T1-NOPIC", "x");
            Product("T1-PIC", "x", new byte[] { 1 });
            using (P1001 f = Ui.Open<P1001>())
            {
                // toolStripButton4 switches the list to products that have no picture.
                Ui.Click(f, "toolStripButton4_Click");
                Assert.Contains("T1-NOPIC", Ui.Column(f, "产品编码"));
                Assert.DoesNotContain("T1-PIC", Ui.Column(f, "产品编码"));
            }
        }

        [Fact]
        public void A_user_without_write_and_delete_rights_gets_only_print_refresh_and_exit() => Ui.OnlyReadButtons<P1001>("T1-RO");
    }
}

/*
 * Covers the order form P2001. That includes searching and listing MT_Order and loading one order
 * with its product, material needs and barcode progress. It also covers numbering and saving new,
 * copied and edited orders, the status rules for edit and delete, and printing the order sheet and
 * barcode labels. Each test draws a fresh prefix from U so its prefix queries see only its own
 * rows, and most seed a full order with Order and load it with Pick. Private controls are reached
 * by name through C and Text. Actions that raise dialogs run inside Ui.Run, which returns the
 * message texts shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DBUtility;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraReports.UI;
using Model;
using UIProduct;
using Xunit;

namespace Tests
{
    public class P2001Tests
    {
        /// <summary>
        /// A T followed by eight upper-case hex characters from a new Guid, giving each test its
        /// own code prefix.
        /// </summary>
        static string U() => "T" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();

        static T C<T>(P2001 f, string name) => Ui.Field<T>(f, name);
        static string Text(P2001 f, string name) => Ui.Field<Control>(f, name).Text;

        /// <summary>A product with a picture, profile Y (6000 long, stock 10) and pin N1 (stock 90), and its order u+"D":
        /// qty 100, loss 5, reser 20; barcodes u+"D001" (steps G1 then G2, 3 bad) and u+"D002" (G1, 4 bad).</summary>
        static void Order(string u, string status = "待生产")
        {
            // The product's picture, length 1000, mkdl 30 and requirement Q feed the form fields
            // and the printed order sheet.
            DbHelperSQL.ExecuteSql($"insert into MT_CP(pcode,cus,gg,c_len,ycode,pin1,mkdl,yaoqiu,pic) values('{u}P','{u}C','G1',1000,'{u}Y','{u}N1',30,'Q',@pic)", new SqlParameter("@pic", Ui.Png()));
            // Pin stock is split across two MT_Y_Stcok rows, 50 and 40, so a shown stock of 90
            // proves they are summed. Step G2 is inserted before G1, so seeing G1 first shows the
            // listing does not follow insertion order.
            DbHelperSQL.ExecuteSql($"insert into MT_ycl(ycode,y_len) values('{u}Y',6000) insert into MT_ycl(ycode) values('{u}N1') " +
                $"insert into MT_Y_Stcok(ycode,qty) values('{u}Y',10) insert into MT_Y_Stcok(ycode,qty) values('{u}N1',50) insert into MT_Y_Stcok(ycode,qty) values('{u}N1',40) " +
                $"insert into MT_Order(dno,pcode,qty,sh_qty,reser,PDate,remark,Dstatus,create_by,create_dt) values('{u}D','{u}P',100,5,20,'2030-05-06','R','{status}','x','2001-02-03') " +
                $"insert into MT_Order_Barcode(barcode,dno,qty) values('{u}D001','{u}D',60) insert into MT_Order_Barcode(barcode,dno,qty) values('{u}D002','{u}D',40) " +
                $"insert into MT_Gongxu(mgongxu,m_paixu,gongxu,paixu) values('{u}M',1,'{u}G2',2) insert into MT_Gongxu(mgongxu,m_paixu,gongxu,paixu) values('{u}M',1,'{u}G1',1) " +
                $"insert into MT_Produce(bacode,gongxu,BL_qty) values('{u}D001','{u}G2',1) insert into MT_Produce(bacode,gongxu,BL_qty) values('{u}D001','{u}G1',2) " +
                $"insert into MT_Produce(bacode,gongxu,BL_qty) values('{u}D002','{u}G1',4)");
        }

        static DataRow Row(string dno) => Ui.Row("select * from MT_Order where dno=@dno", new SqlParameter("@dno", dno));

        /// <summary>
        /// Clicks save and returns the messages it shows.
        /// </summary>
        static List<string> Save(P2001 f) => Ui.Run(() => Ui.Click(f, "but_save_Click"));

        /// <summary>Opens the form and clicks order dno in the list.</summary>
        static P2001 Pick(string dno)
        {
            P2001 f = Ui.Open<P2001>();
            C<TextEdit>(f, "dno2").Text = dno;
            // The search narrows the list to dno, so the grid click loads this order.
            Ui.Click(f, "simpleButton4_Click");
            Ui.Click(f, "gridControl1_Click");
            return f;
        }

        /// <summary>The back colour the grid paints a row's first cell with.</summary>
        static Color Paint(GridControl gc, int row)
        {
            // The GridControl here holds a DataGridView as a child control. Its protected
            // OnCellFormatting is invoked by reflection so the form's formatting handler sets the
            // cell style, which is then read back.
            DataGridView g = gc.Controls.OfType<DataGridView>().First();
            DataGridViewCellFormattingEventArgs e = new DataGridViewCellFormattingEventArgs(0, row, g.Rows[row].Cells[0].Value, typeof(string), new DataGridViewCellStyle());
            typeof(DataGridView).GetMethod("OnCellFormatting", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(g, new object[] { e });
            return e.CellStyle.BackColor;
        }

        [Fact]
        public void Search_filters_by_number_product_customer_overdue_dates_and_status_newest_first_at_most_1000()
        {
            string u = U();
            StringBuilder sb = new StringBuilder($"insert into MT_Customer(name) values('{u}C2') insert into MT_CP(pcode,cus) values('{u}A','{u}C1') insert into MT_CP(pcode,cus) values('{u}B','{u}C2') " +
                $"insert into MT_Order(dno,pcode,PDate,Dstatus,create_dt) values('{u}1','{u}A','2001-01-05','完成','2001-01-01') " +
                $"insert into MT_Order(dno,pcode,PDate,Dstatus,create_dt) values('{u}2','{u}A','2099-01-10','待生产','2001-01-03') " +
                $"insert into MT_Order(dno,pcode,PDate,Dstatus,create_dt) values('{u}3','{u}B','2099-01-20','生产中','2001-01-02') ");
            // These are 1001 filler orders with an old create date, pushing the total past 1000,
            // so an opening list of exactly 1000 proves the cap. Their old date also keeps them
            // last in newest-first order.
            for (int i = 0; i < 1001; i++) sb.Append($"insert into MT_Order(dno,create_dt) values('{u}X{i}','1990-01-01') ");
            DbHelperSQL.ExecuteSql(sb.ToString());
            P2001 f = Ui.Open<P2001>();
            Assert.Contains($"{u}C2", ((DataTable)C<SearchLookUpEdit>(f, "cus2").Properties.DataSource).Rows.Cast<DataRow>().Select(r => r["客户名称"]));
            Assert.Equal(1000, Ui.Column(f, "订单号").Length);
            SimpleButton find = C<SimpleButton>(f, "simpleButton4");
            // The find button must lie within its parent's client area, or it could not be
            // clicked.
            Assert.True(find.Parent.ClientRectangle.Contains(find.Bounds), $"查找 {find.Bounds} lies outside its panel {find.Parent.ClientRectangle}");
            // Filters are not reset between searches, so each step below adds to or clears the
            // filters left by the previous one.
            Func<string[]> search = () => { Ui.Click(f, "simpleButton4_Click"); return Ui.Column(f, "订单号"); };

            C<TextEdit>(f, "dno2").Text = u + "2";
            Assert.Equal(new[] { u + "2" }, search());
            C<TextEdit>(f, "dno2").Text = "";
            // With the product filter on the prefix, the three orders come newest first by create
            // date: 2, then 3, then 1.
            C<TextEdit>(f, "Model2").Text = u;
            Assert.Equal(new[] { u + "2", u + "3", u + "1" }, search());
            // Customer C2 owns product B, which leaves only order 3.
            C<SearchLookUpEdit>(f, "cus2").EditValue = u + "C2";
            Assert.Equal(new[] { u + "3" }, search());
            C<SearchLookUpEdit>(f, "cus2").EditValue = null;
            // The overdue filter keeps only order 1, whose delivery date has passed.
            C<CheckBox>(f, "checkBox4").Checked = true;
            Assert.Equal(new[] { u + "1" }, search());
            C<CheckBox>(f, "checkBox4").Checked = false;
            // An equal start and end date selects just order 2.
            C<DateEdit>(f, "O_date1").Text = "2099-01-10";
            C<DateEdit>(f, "O_date2").Text = "2099-01-10";
            Assert.Equal(new[] { u + "2" }, search());
            C<DateEdit>(f, "O_date2").Text = "";
            // A start date alone keeps orders from that day on, dropping order 2 and leaving 3.
            C<DateEdit>(f, "O_date1").Text = "2099-01-11";
            Assert.Equal(new[] { u + "3" }, search());
            C<DateEdit>(f, "O_date1").Text = "";
            // Unchecking checkEdit2 hides orders 2 and 3, the waiting and in-production ones;
            // unchecking checkEdit1 instead hides the finished order 1.
            C<CheckEdit>(f, "checkEdit2").Checked = false;
            Assert.Equal(new[] { u + "1" }, search());
            C<CheckEdit>(f, "checkEdit2").Checked = true;
            C<CheckEdit>(f, "checkEdit1").Checked = false;
            Assert.Equal(new[] { u + "2", u + "3" }, search());
            f.Close();
        }

        [Fact]
        public void Click_shows_fields_picture_material_needs_with_stock_and_progress_per_barcode()
        {
            string u = U();
            Order(u);
            P2001 f = Pick(u + "D");

            // The date shows as yyyy-MM-dd and quantities as plain integers; mkdl shows as 30.
            Assert.Equal(new[] { u + "D", "2030-05-06", u + "P", u + "C", "100", "5", "20", "G1", "R", "待生产", "30" },
                new[] { "dno", "O_date", "pcode", "cus", "qty", "sh_qty", "reser", "norms", "rRemark", "Dstatus", "mkdl" }.Select(n => Text(f, n)));
            // The width matches the PNG stored with the product by Order.
            Assert.Equal(7, C<PictureBox>(f, "pictureEdit1").Image.Width);
            // profile: (100 + 5 - 20) * 1000 / 6000 = 14.2 -> 15 bars, 10 in stock; pin: 85 needed, 90 in stock
            Assert.Equal(new[] { "型材", "第一pin" }, Ui.Column(f, " ", "gridView3"));
            Assert.Equal(new[] { u + "Y", u + "N1" }, Ui.Column(f, "材料编码", "gridView3"));
            Assert.Equal(new[] { "15", "85" }, Ui.Column(f, "用量", "gridView3"));
            Assert.Equal(new[] { "10", "90" }, Ui.Column(f, "库存", "gridView3"));
            GridControl materials = C<GridControl>(f, "gridControl2");
            // The profile row is red because 15 bars are needed against 10 in stock; the pin row,
            // 85 against 90, keeps the default colour.
            Assert.Equal(new[] { Color.Red, Color.Empty }, new[] { Paint(materials, 0), Paint(materials, 1) });

            Assert.Equal(new[] { u + "D001", u + "D002" }, Ui.Column(f, "条码", "dgv6"));
            // Bad counts are summed per barcode across steps: D001 has 2 at G1 and 1 at G2, giving
            // 3, and D002 has 4.
            Assert.Equal(new[] { "3", "4" }, Ui.Column(f, "不良数量", "dgv6"));
            GridControl progress = C<GridControl>(f, "gridControl3");
            // The first barcode's steps come as G1 then G2.
            Assert.Equal(new[] { u + "G1", u + "G2" }, ((DataTable)progress.DataSource).Rows[0].GetChildRows("工序明细").Select(r => r["小工序"]));
            // The footer counts 2 barcodes and 3 + 4 = 7 bad.
            Assert.Equal("条码: 2    不良数量: 7", progress.Controls.OfType<Label>().First().Text);
            f.Close();
        }

        [Fact]
        public void Add_numbers_after_the_days_highest_numeric_serial_with_reser_from_finished_stock()
        {
            string u = U(), day = DateTime.Now.ToString("yyyyMMdd");
            // Finds today's highest numeric serial among eight-digit-date-plus-four-character
            // numbers and goes 5 above it, so the seeded serial becomes the new maximum.
            int high = Ui.Rows("select dno from MT_Order where dno like @d", new SqlParameter("@d", day + "____"))
                .Select(r => int.Parse(r.Substring(8))).DefaultIfEmpty(0).Max() + 5;
            // The second number is longer and not numeric, so numbering must skip it; finished
            // stock for the product totals 7 + 5 = 12.
            DbHelperSQL.ExecuteSql($"insert into MT_Order(dno) values('{day}{high:0000}') insert into MT_Order(dno) values('{day}{u}Z') " +
                $"insert into MT_CP(pcode,gg) values('{u}P','G1') insert into MT_C_Stcok(pcode,qty) values('{u}P',7) insert into MT_C_Stcok(pcode,qty) values('{u}P',5)");
            // This user name is what create_by records.
            SysComm.sys_UserName = "管理员";
            P2001 f = Ui.Open<P2001>();
            Ui.Click(f, "but_add_Click");
            C<SearchLookUpEdit>(f, "sModel").EditValue = u + "P";
            // Choosing the product fills in its spec.
            Assert.Equal("G1", Text(f, "norms"));
            C<TextEdit>(f, "qty").Text = "100";
            C<TextEdit>(f, "sh_qty").Text = "5";
            C<DateEdit>(f, "O_date").Text = "2030-01-02";
            C<MemoEdit>(f, "rRemark").Text = "R";
            Assert.Equal(new[] { "保存成功" }, Save(f));

            // The expected number is one past the seeded serial; for example, a seeded serial of
            // 0042 gives 0043.
            string dno = day + (high + 1).ToString("0000");
            Assert.Equal(dno, Text(f, "dno"));
            DataRow r = Row(dno);
            // reser is 12, the finished stock, and the status starts as waiting.
            Assert.Equal(new object[] { u + "P", 100, 5, 12, new DateTime(2030, 1, 2), "R", "待生产", "管理员" },
                new[] { "pcode", "qty", "sh_qty", "reser", "PDate", "remark", "Dstatus", "create_by" }.Select(c => r[c]));
            f.Close();
        }

        [Fact]
        public void Copy_saves_the_shown_order_under_a_new_number()
        {
            string u = U();
            Order(u);
            P2001 f = Pick(u + "D");
            Ui.Click(f, "but_copy_Click");
            Assert.Equal(new[] { "保存成功" }, Save(f));

            DataRow r = Row(Text(f, "dno"));
            Assert.NotEqual(u + "D", r["dno"]);
            // The copy takes product, quantities and remark, but its reser is 0 because this
            // product has no finished stock; the source order stays.
            Assert.Equal(new object[] { u + "P", 100, 5, 0, "R", "待生产" }, new[] { "pcode", "qty", "sh_qty", "reser", "remark", "Dstatus" }.Select(c => r[c]));
            Assert.NotNull(Row(u + "D"));
            f.Close();
        }

        [Fact]
        public void Edit_updates_a_waiting_order_and_is_refused_once_production_started()
        {
            string u = U();
            Order(u);
            // Three units of finished stock make the edited order's reser 3 instead of the seeded
            // 20.
            DbHelperSQL.ExecuteSql($"insert into MT_C_Stcok(pcode,qty) values('{u}P',3)");
            P2001 f = Pick(u + "D");
            Ui.Click(f, "but_Edit_Click");
            C<TextEdit>(f, "qty").Text = "80";
            Assert.Equal(new[] { "保存成功" }, Save(f));
            Assert.Equal(new object[] { 80, 3, "待生产" }, new[] { "qty", "reser", "Dstatus" }.Select(c => Row(u + "D")[c]));

            // Once production has started, Edit shows the refusal message and leaves save
            // disabled.
            DbHelperSQL.ExecuteSql($"update MT_Order set Dstatus='生产中' where dno='{u}D'");
            Assert.Equal(new[] { "该单不在待待生产状态，不允许修改" }, Ui.Run(() => Ui.Click(f, "but_Edit_Click")));
            Assert.False(C<ToolStripButton>(f, "but_save").Enabled);
            f.Close();
        }

        [Fact]
        public void Delete_is_refused_once_production_started_and_else_removes_order_barcodes_and_entries()
        {
            string u = U();
            Order(u, "生产中");
            P2001 f = Pick(u + "D");
            // An in-production order gets the confirmation and then a refusal, and stays in place.
            Assert.Equal(new[] { "确定删除该订单吗?", "单据已开始生产，订单不能删除！" }, Ui.Run(() => Ui.Click(f, "but_del_Click")));
            Assert.NotNull(Row(u + "D"));

            DbHelperSQL.ExecuteSql($"update MT_Order set Dstatus='待生产' where dno='{u}D'");
            // With the status back to waiting, the delete removes the order, its barcodes and
            // those barcodes' production entries, then clears the form.
            Assert.Equal(new[] { "确定删除该订单吗?", "删除成功" }, Ui.Run(() => Ui.Click(f, "but_del_Click")));
            Assert.Null(Row(u + "D"));
            Assert.False(DbHelperSQL.Exists($"select count(*) from MT_Order_Barcode where dno='{u}D'"));
            Assert.False(DbHelperSQL.Exists($"select count(*) from MT_Produce where bacode like '{u}%'"));
            Assert.Equal("", Text(f, "dno"));
            f.Close();
        }

        [Fact]
        public void Advanced_edit_and_delete_are_shown_only_with_P2001SUP_rights_and_take_a_started_order()
        {
            string u = U();
            DbHelperSQL.ExecuteSql($"insert into sys_user(uid,name,passwd) values('{u}','x','x')");
            // Opened as a user with no rights, so both advanced buttons are unavailable.
            P2001 none = Ui.Open<P2001>(u);
            Assert.Equal(new[] { false, false }, new[] { "sup_edit", "sup_del" }.Select(n => C<ToolStripButton>(none, n).Available));
            none.Close();

            Order(u, "生产中");
            P2001 f = Pick(u + "D");
            // Pick opens the form as the default user, for whom both buttons are available.
            Assert.Equal(new[] { true, true }, new[] { "sup_edit", "sup_del" }.Select(n => C<ToolStripButton>(f, n).Available));
            // Advanced edit accepts an order that is already in production.
            Ui.Click(f, "sup_edit_Click");
            C<TextEdit>(f, "qty").Text = "90";
            Assert.Equal(new[] { "保存成功" }, Save(f));
            Assert.Equal(90, Row(u + "D")["qty"]);

            // Advanced delete asks a second question for a started order, then removes the order
            // and its production entries.
            Assert.Equal(new[] { "确定删除该订单吗?", "单据已开始生产，是否继续删除？", "删除成功" }, Ui.Run(() => Ui.Click(f, "sup_del_Click")));
            Assert.Null(Row(u + "D"));
            Assert.False(DbHelperSQL.Exists($"select count(*) from MT_Produce where bacode like '{u}%'"));
            f.Close();
        }

        [Fact]
        public void Save_is_refused_without_product_quantity_or_delivery_date()
        {
            string u = U();
            P2001 f = Ui.Open<P2001>();
            Ui.Click(f, "but_add_Click");
            // Checks run in the order product, quantity, delivery date, each stopping the save
            // with one message; an empty quantity and 0 are both refused.
            Assert.Equal(new[] { "请输入产品型号" }, Save(f));
            C<SearchLookUpEdit>(f, "sModel").Text = u;
            C<TextEdit>(f, "qty").Text = "";
            Assert.Equal(new[] { "请输入数量" }, Save(f));
            C<TextEdit>(f, "qty").Text = "0";
            Assert.Equal(new[] { "请输入数量" }, Save(f));
            C<TextEdit>(f, "qty").Text = "1";
            Assert.Equal(new[] { "请输入交货日期" }, Save(f));
            Assert.False(DbHelperSQL.Exists($"select count(*) from MT_Order where pcode='{u}'"));
            f.Close();
        }

        [Fact]
        public void Print_order_sheet_previews_the_orders_values()
        {
            string u = U();
            Order(u);
            P2001 f = Pick(u + "D");
            UIProduct.report.生产订单 rep = null;
            Ui.Run(() => Ui.Click(f, "toolStripButton1_Click"), pv =>
            {
                // The preview document's PrintPage handler belongs to an object holding the report
                // in a field named report, which is read by reflection before the preview is
                // closed.
                rep = Ui.Field<UIProduct.report.生产订单>(Ui.Field<Delegate>(((PrintPreviewDialog)pv).Document, "PrintPage").Target, "report");
                pv.Close();
            });
            // The sheet shows 100 ordered, 20 reserved, 85 = 100 + 5 - 20 to produce, and 15
            // profile bars of length 6000.00, and the barcode carries the order number.
            Assert.Equal(new[] { u + "D", u + "P", "G1", u + "C", "100", "20", "85", "2030-05-06", "R", u + "Y", "15", "6000.00", "Q", u + "D" },
                new XRControl[] { rep.xrLabel19, rep.xrLabel5, rep.xrLabel6, rep.xrLabel20, rep.xrLabel15, rep.xrLabel13, rep.xrLabel3, rep.xrLabel8,
                    rep.xrLabel21, rep.xrLabel23, rep.xrLabel25, rep.xrLabel30, rep.xrLabel28, rep.xrBarCode1 }.Select(l => l.Text));
            Assert.NotNull(rep.xrPictureBox1.Image);
            f.Close();
        }

        [Fact]
        public void Double_click_on_the_picture_opens_it_in_Pictrue()
        {
            string u = U();
            Order(u);
            P2001 f = Pick(u + "D");
            Image shown = null;
            // The Pictrue window must show the very Image instance held by the form.
            Ui.Run(() => Ui.Click(f, "pictureEdit1_DoubleClick"), p => { shown = ((Pictrue)p).pictureEdit1.Image; p.Close(); });
            Assert.Same(C<PictureBox>(f, "pictureEdit1").Image, shown);
            f.Close();
        }

        [Fact]
        public void Print_labels_makes_the_barcodes_once_and_prints_one_label_each()
        {
            string u = U();
            // The order is 100 units with mkdl 30 and has no barcodes yet.
            DbHelperSQL.ExecuteSql($"insert into MT_CP(pcode,mkdl) values('{u}P',30) insert into MT_Order(dno,pcode,qty,Dstatus) values('{u}D','{u}P',100,'待生产')");
            P2001 f = Pick(u + "D");
            // Print is clicked twice, the second time with spinEdit1 set to 50; two accepted print
            // jobs are expected and captured as PDF text.
            string[] pdfs = Ui.Printed(2, () => Ui.Run(() => Ui.Click(f, "toolStripButton2_Click"), Ui.Later(a =>
            {
                Ui.Click(a, "but_print_Click");
                ((P2001A)a).spinEdit1.Text = "50";
                Ui.Click(a, "but_print_Click");
                a.Close();
            }), Ui.Accept, Ui.Accept));

            // Barcodes are made on the first print only. 100 split by 30 gives 30, 30, 30 and a
            // remainder of 10, and the second click with 50 creates no new ones.
            Assert.Equal(new[] { u + "D001:30", u + "D002:30", u + "D003:30", u + "D004:10" },
                Ui.Rows($"select barcode,qty from MT_Order_Barcode where dno='{u}D' order by barcode"));
            // Counting /Type /Page objects but not /Pages gives one page per label, 4 in each PDF.
            Assert.Equal(new[] { 4, 4 }, pdfs.Select(p => Regex.Matches(p, "/Type */Page[^s]").Count));
            f.Close();
        }
    }
}

/*
 * Exercises the raw-material form P1002 and its dialog P1002B in the same way as the product
 * tests. MT_ycl rows are seeded with Ycl, the form is driven through its handlers and dialog
 * callbacks, and both the list and the stored row are checked. Row and Text read one material
 * back. Text flattens spec, length and remark into "spec|length|remark", so one assertion covers
 * all three fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using NPOI.XSSF.UserModel;
using UIProduct;
using Xunit;

namespace Tests
{
    public class P1002Tests
    {
        /// <summary>
        /// Every seeded material has length 6000 and remark 备注, so later checks can tell whether an
        /// edit, copy or import kept or replaced those two fields. A null picture becomes DBNull
        /// because the parameter is typed Image.
        /// </summary>
        static void Ycl(string ycode, string ygg, byte[] pic = null) =>
            DbHelperSQL.ExecuteSql("insert into MT_ycl(ycode,ygg,y_len,yremark,y_pic) values(@y,@g,6000,'备注',@pic)", new SqlParameter("@y", ycode),
                new SqlParameter("@g", ygg), new SqlParameter("@pic", SqlDbType.Image) { Value = (object)pic ?? DBNull.Value });
        /// <summary>
        /// Returns null when the code is absent, which the failed-add check relies on.
        /// </summary>
        static DataRow Row(string ycode) => Ui.Row("select ygg,y_len,yremark,y_pic from MT_ycl where ycode=@y", new SqlParameter("@y", ycode));
        /// <summary>
        /// Formats the length with no decimals, so a stored 5800 reads "5800" and an emptied length
        /// reads "0".
        /// </summary>
        static string Text(DataRow r) => r["ygg"] + "|" + Convert.ToDecimal(r["y_len"]).ToString("0") + "|" + r["yremark"];

        [Fact]
        public void List_refresh_and_search_by_spec()
        {
            Ycl("T2-LIST-A", "规格LA");
            Ycl("T2-LIST-B", "规格LB");
            using (P1002 f = Ui.Open<P1002>())
            {
                Assert.Contains("T2-LIST-B", Ui.Column(f, "原料编码"));
                Ycl("T2-LIST-C", "规格LC");
                Ui.Click(f, "toolStripButton3_Click");
                Assert.Contains("T2-LIST-C", Ui.Column(f, "原料编码"));

                // Search on this form matches on spec.
                Ui.Search(f, "规格LA");
                Assert.Equal(new[] { "T2-LIST-A" }, Ui.Column(f, "原料编码"));
            }
        }

        [Fact]
        public void Add_saves_the_dialogs_fields_and_picture_and_fails_on_a_length_that_is_no_number()
        {
            string pic = Ui.Picture();
            using (P1002 f = Ui.Open<P1002>())
            {
                // A length of abc cannot be stored as a number, so save reports a single message
                // starting 保存失敗 and writes no row.
                var failed = Ui.Run(() => Ui.Click(f, "but_add_Click"), Ui.Later(d =>
                {
                    P1002B b = (P1002B)d;
                    b.textEdit1.Text = "T2-ADD";
                    b.textEdit9.Text = "abc";
                    Ui.ClickOk(b);
                }));
                Assert.StartsWith("保存失敗！", Assert.Single(failed));
                Assert.Null(Row("T2-ADD"));

                // The second add reuses the same code, which works only because the failed attempt
                // left nothing behind.
                var msgs = Ui.Run(() => Ui.Click(f, "but_add_Click"), Ui.Later(d =>
                {
                    P1002B b = (P1002B)d;
                    b.textEdit1.Text = "T2-ADD";
                    b.textEdit3.Text = "规格A";
                    b.textEdit9.Text = "5800";
                    b.textEdit8.Text = "备注A";
                    // The first menu item loads the picture from the file answered by Ui.FileName.
                    b.pictureEdit1.ContextMenuStrip.Items[0].PerformClick();
                    Ui.ClickOk(b);
                }), Ui.FileName(pic));
                Assert.Equal(new[] { "保存成功！" }, msgs);
            }
            Assert.Equal("规格A|5800|备注A", Text(Row("T2-ADD")));
            // The picture column must hold bytes rather than DBNull.
            Assert.IsType<byte[]>(Row("T2-ADD")["y_pic"]);
        }

        [Fact]
        public void Edit_loads_the_material_with_its_code_read_only_and_keeps_its_picture()
        {
            Ycl("T2-EDIT", "旧规格", Ui.Png());
            string loaded = null;
            using (P1002 f = Ui.Open<P1002>())
            {
                Ui.Select(f, "原料编码", "T2-EDIT");
                var msgs = Ui.Run(() => Ui.Click(f, "but_Edit_Click"), d =>
                {
                    P1002B b = (P1002B)d;
                    // Captured in the callback before OK closes the dialog: code, True for a
                    // read-only code, and the old spec.
                    loaded = b.textEdit1.Text + b.textEdit1.ReadOnly + b.textEdit3.Text;
                    b.textEdit3.Text = "新规格";
                    // Emptying the length saves it as 0, as checked below. The remark and picture
                    // are never touched in the dialog and must stay as seeded.
                    b.textEdit9.Text = "";
                    Ui.ClickOk(b);
                });
                Assert.Equal(new[] { "保存成功！" }, msgs);
            }
            Assert.Equal("T2-EDITTrue旧规格", loaded);
            Assert.Equal("新规格|0|备注", Text(Row("T2-EDIT")));
            Assert.IsType<byte[]>(Row("T2-EDIT")["y_pic"]);
        }

        [Fact]
        public void Copy_saves_the_loaded_material_under_the_new_code()
        {
            Ycl("T2-COPY-SRC", "规格C");
            using (P1002 f = Ui.Open<P1002>())
            {
                Ui.Select(f, "原料编码", "T2-COPY-SRC");
                var msgs = Ui.Run(() => Ui.Click(f, "but_copy_Click"), d =>
                {
                    ((P1002B)d).textEdit1.Text = "T2-COPY-NEW";
                    Ui.ClickOk(d);
                });
                Assert.Equal(new[] { "保存成功！" }, msgs);
            }
            // Spec, length 6000 and remark all come from the source material.
            Assert.Equal("规格C|6000|备注", Text(Row("T2-COPY-NEW")));
        }

        [Fact]
        public void Delete_removes_the_selected_materials()
        {
            Ycl("T2-DEL-A", "x");
            Ycl("T2-DEL-B", "x");
            Ycl("T2-DEL-KEEP", "x");
            using (P1002 f = Ui.Open<P1002>())
            {
                Ui.Select(f, "原料编码", "T2-DEL-A", "T2-DEL-B");
                // Confirmation then success; afterwards only KEEP may remain under the prefix.
                Assert.Equal(new[] { "确定删除选中数据吗?", "删除成功！" }, Ui.Run(() => Ui.Click(f, "but_del_Click")));
                Assert.DoesNotContain("T2-DEL-A", Ui.Column(f, "原料编码"));
            }
            Assert.Equal("T2-DEL-KEEP", Ui.One("select ycode from MT_ycl where ycode like 'T2-DEL-%'"));
        }

        [Fact]
        public void Import_updates_spec_and_length_keeping_picture_and_remark_and_inserts_new_ones()
        {
            Ycl("T2-IMP-OLD", "旧", new byte[] { 1, 2 });
            // OLD gets spec 新 and length 5000. NEW is created with 规格N and 4000, and since the
            // sheet has no remark column its remark is empty.
            string xls = Ui.Xls("原料编码,原料规格,原料长度", "T2-IMP-OLD,新,5000", "T2-IMP-NEW,规格N,4000");
            using (P1002 f = Ui.Open<P1002>())
            {
                Assert.Equal(new[] { "成功导入！" }, Ui.Run(() => Ui.Click(f, "toolStripButton1_Click"), Ui.FileName(xls), Ui.OK));
                Assert.Contains("T2-IMP-NEW", Ui.Column(f, "原料编码"));
                // an .xlsx with a text formula, a missing row and a missing middle cell
                xls = Ui.Xls(new XSSFWorkbook(), "原料编码,原料规格,原料长度", "T2-IMP-X1,=\"规\"&\"格\",1", "", "T2-IMP-X2,,2000");
                // X1's formula cell must be stored as its text result 规格 with length 1, the blank
                // line must be skipped, and X2's empty middle cell must give an empty spec beside
                // length 2000.
                Assert.Equal(new[] { "成功导入！" }, Ui.Run(() => Ui.Click(f, "toolStripButton1_Click"), Ui.FileName(xls), Ui.OK));
            }
            Assert.Equal(new[] { "T2-IMP-X1:规格:1", "T2-IMP-X2::2000" }, Ui.Rows("select ycode,ygg,y_len from MT_ycl where ycode like 'T2-IMP-X%' order by ycode"));
            Assert.Equal("新|5000|备注", Text(Row("T2-IMP-OLD")));
            // Import leaves the existing picture bytes as they were.
            Assert.Equal(new byte[] { 1, 2 }, (byte[])Row("T2-IMP-OLD")["y_pic"]);
            Assert.Equal("规格N|4000|", Text(Row("T2-IMP-NEW")));
        }

        [Fact]
        public void Import_of_a_sheet_without_the_code_column_is_refused_and_writes_nothing()
        {
            // The header names the first column 编码 instead of 原料编码, so the sheet is refused.
            string xls = Ui.Xls("编码,原料规格,原料长度", "T2-IMP-BAD,x,1");
            using (P1002 f = Ui.Open<P1002>())
                Assert.Equal(new[] { "EXCEL格式错误！" }, Ui.Run(() => Ui.Click(f, "toolStripButton1_Click"), Ui.FileName(xls)));
            Assert.False(DbHelperSQL.Exists("select count(*) from MT_ycl where ycode='T2-IMP-BAD'"));
        }

        [Fact]
        public void Print_makes_a_label_for_each_selected_row()
        {
            Ycl("T2-PRN-A", "x");
            Ycl("T2-PRN-B", "x");
            using (P1002 f = Ui.Open<P1002>())
            {
                Ui.Select(f, "原料编码", "T2-PRN-A", "T2-PRN-B");
                Assert.True(Ui.PrintsLabels(f, 2));
            }
        }

        [Fact]
        public void No_picture_list_shows_only_materials_without_a_picture()
        {
            Ycl("T2-NOPIC", "x");
            Ycl("T2-PIC", "x", new byte[] { 1 });
            using (P1002 f = Ui.Open<P1002>())
            {
                // toolStripButton4 lists only materials whose picture is empty.
                Ui.Click(f, "toolStripButton4_Click");
                Assert.Contains("T2-NOPIC", Ui.Column(f, "原料编码"));
                Assert.DoesNotContain("T2-PIC", Ui.Column(f, "原料编码"));
            }
        }

        [Fact]
        public void A_user_without_write_and_delete_rights_gets_only_print_refresh_and_exit() => Ui.OnlyReadButtons<P1002>("T2-RO");
    }
}

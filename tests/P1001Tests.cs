using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DBUtility;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using UIProduct;
using Xunit;

namespace Tests
{
    public class P1001Tests
    {
        /// <summary>Answers an OpenFileDialog as a user would: looks at it a moment (Mono's dialog deadlocks when
        /// closed while it still makes thumbnails of the folder's images), types the path and clicks Open.</summary>
        internal static Action<Form> Pick(string path) => Later(f =>
        {
            for (DateTime end = DateTime.Now.AddSeconds(1); DateTime.Now < end; System.Threading.Thread.Sleep(20)) Application.DoEvents();
            f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            ((Button)f.AcceptButton).PerformClick();
        });

        /// <summary>Runs an answer that opens further modal forms after the answering timer tick has returned
        /// (Mono does not tick a timer again while its Tick runs).</summary>
        internal static Action<Form> Later(Action<Form> answer) => f => f.BeginInvoke(new Action(() => answer(f)));

        /// <summary>A small picture, under a name that is no image extension so no file dialog makes its thumbnail.</summary>
        internal static string Picture()
        {
            string path = Path.GetTempFileName();
            using (Bitmap b = new Bitmap(20, 10)) b.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            return path;
        }

        /// <summary>An .xls whose first sheet holds the rows, each of comma-separated text cells.</summary>
        internal static string Xls(params string[] rows)
        {
            string path = Path.Combine(Path.GetTempPath(), "h6-" + Guid.NewGuid() + ".xls");
            IWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("s");
            for (int i = 0; i < rows.Length; i++)
            {
                IRow row = sheet.CreateRow(i);
                string[] cells = rows[i].Split(',');
                for (int j = 0; j < cells.Length; j++) row.CreateCell(j).SetCellValue(cells[j]);
            }
            using (FileStream fs = File.Create(path)) book.Write(fs);
            return path;
        }

        internal static void Ok(Form d) => Ui.Field<Button>(d, "but_ok").PerformClick();
        internal static object One(string sql) => DbHelperSQL.Query(sql).Tables[0].Rows[0][0];
        internal static string[] Column(Form f, string field)
        {
            GridView v = Ui.Field<GridView>(f, "dgv1");
            return Enumerable.Range(0, v.RowCount).Select(i => v.GetRowCellDisplayText(i, field)).ToArray();
        }
        /// <summary>Focuses the grid rows whose field shows these values, as a user's clicks would select them.</summary>
        internal static void Select(Form f, string field, params string[] values)
        {
            GridView v = Ui.Field<GridView>(f, "dgv1");
            v.FocusedRowHandle = Array.IndexOf(Column(f, field), values[0]);
            foreach (string s in values.Skip(1)) v.SelectRow(Array.IndexOf(Column(f, field), s));
        }
        internal static void Enter(Form f) => f.GetType().GetMethod("searchControl1_Properties_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(f, new object[] { f, new KeyEventArgs(Keys.Enter) });
        internal static T Open<T>(string uid = "admin") where T : Form, new()
        {
            Model.SysComm.sys_uid = uid;
            T f = new T();
            f.Show();
            return f;
        }

        static void Product(string pcode, string cus, byte[] pic = null, string gongxu = null, decimal danjia = 0)
        {
            DbHelperSQL.ExecuteSql("insert into MT_CP(pcode,cus,pic) values(@pcode,@cus,@pic)", new SqlParameter("@pcode", pcode),
                new SqlParameter("@cus", cus), new SqlParameter("@pic", SqlDbType.Image) { Value = (object)pic ?? DBNull.Value });
            if (gongxu != null) DbHelperSQL.ExecuteSql("insert into MT_CP_GXPrice(pcode,gongxu,danjia) values(@p,@g,@d)",
                new SqlParameter("@p", pcode), new SqlParameter("@g", gongxu), new SqlParameter("@d", danjia));
        }
        internal static void Gongxu(string mgongxu, params string[] gongxu)
        {
            for (int i = 0; i < gongxu.Length; i++)
                DbHelperSQL.ExecuteSql("insert into MT_Gongxu(mgongxu,m_paixu,gongxu,paixu,Is_Check,Is_Control) values(@m,1,@g,@i,0,0)",
                    new SqlParameter("@m", mgongxu), new SqlParameter("@g", gongxu[i]), new SqlParameter("@i", i + 1));
        }
        static string Prices(string pcode) => string.Join(",", DbHelperSQL.Query("select gongxu,danjia from MT_CP_GXPrice where pcode=@p order by gongxu",
            new SqlParameter("@p", pcode)).Tables[0].Rows.Cast<DataRow>().Select(r => r[0] + "=" + Convert.ToDecimal(r[1]).ToString("0.##")));
        static DataGridViewCell PriceCell(P1001B b, string gongxu) =>
            b.dataGridView1.Rows.Cast<DataGridViewRow>().First(r => gongxu.Equals(r.Cells[0].Value)).Cells[1];

        [Fact]
        public void List_shows_prices_under_each_product_refresh_reloads_and_search_filters()
        {
            Gongxu("T1-LM", "T1-LIST-GX");
            Product("T1-LIST-A", "客户LA", null, "T1-LIST-GX", 3);
            Product("T1-LIST-B", "客户LB");
            using (P1001 f = Open<P1001>())
            {
                Assert.Contains("T1-LIST-B", Column(f, "产品编码"));
                DataRow a = ((DataTable)Ui.Field<GridControl>(f, "gridControl1").DataSource).Select("产品编码='T1-LIST-A'")[0];
                Assert.Equal(new object[] { "T1-LM", "T1-LIST-GX", 3m }, a.GetChildRows("工序单价").Select(r => new[] { r["大工序"], r["小工序"], r["单价"] }).Single());

                Product("T1-LIST-C", "客户LC");
                Ui.Click(f, "toolStripButton3_Click");
                Assert.Contains("T1-LIST-C", Column(f, "产品编码"));

                Ui.Field<Control>(f, "searchControl1").Text = "客户LA";
                Enter(f);
                Assert.Equal(new[] { "T1-LIST-A" }, Column(f, "产品编码"));
            }
        }

        [Fact]
        public void Add_refuses_an_empty_code_then_saves_the_dialogs_fields_picture_and_process_price()
        {
            Gongxu("T1-AM", "T1-ADD-GX");
            string pic = Picture();
            using (P1001 f = Open<P1001>())
            {
                var msgs = Ui.Run(() => Ui.Click(f, "but_add_Click"), Later(d =>
                {
                    P1001B b = (P1001B)d;
                    Ok(b);
                    b.textEdit1.Text = "T1-ADD";
                    b.textEdit2.Text = "客户A";
                    b.textEdit9.Text = "50";
                    PriceCell(b, "T1-ADD-GX").Value = "2.5";
                    b.pictureEdit1.ContextMenuStrip.Items[0].PerformClick();
                    Ok(b);
                }), Ui.OK, Pick(pic));
                Assert.Equal(new[] { "产品编码不能为空！", "保存成功！" }, msgs);
            }
            DataRow cp = DbHelperSQL.Query("select cus,mkdl,pic from MT_CP where pcode='T1-ADD'").Tables[0].Rows[0];
            Assert.Equal("客户A|50", cp["cus"] + "|" + cp["mkdl"]);
            Assert.NotNull(Image.FromStream(new MemoryStream((byte[])cp["pic"])));
            Assert.Equal("T1-ADD-GX=2.5", Prices("T1-ADD"));
        }

        [Fact]
        public void Edit_loads_the_product_with_its_code_read_only_and_replaces_fields_and_prices()
        {
            Gongxu("T1-EM", "T1-EDIT-G1", "T1-EDIT-G2");
            Product("T1-EDIT", "旧客户", null, "T1-EDIT-G1", 1);
            string loaded = null;
            using (P1001 f = Open<P1001>())
            {
                Select(f, "产品编码", "T1-EDIT");
                var msgs = Ui.Run(() => Ui.Click(f, "but_Edit_Click"), d =>
                {
                    P1001B b = (P1001B)d;
                    loaded = b.textEdit1.Text + b.textEdit1.ReadOnly + b.textEdit2.Text + PriceCell(b, "T1-EDIT-G1").Value;
                    b.textEdit2.Text = "新客户";
                    PriceCell(b, "T1-EDIT-G1").Value = DBNull.Value;
                    PriceCell(b, "T1-EDIT-G2").Value = "4";
                    Ok(b);
                });
                Assert.Equal(new[] { "保存成功！" }, msgs);
            }
            Assert.Equal("T1-EDITTrue旧客户1.00", loaded);
            Assert.Equal("新客户", One("select cus from MT_CP where pcode='T1-EDIT'"));
            Assert.Equal("T1-EDIT-G2=4", Prices("T1-EDIT"));
        }

        [Fact]
        public void Copy_saves_the_loaded_product_and_prices_under_the_new_code()
        {
            Gongxu("T1-CM", "T1-COPY-GX");
            Product("T1-COPY-SRC", "客户C", null, "T1-COPY-GX", 7);
            using (P1001 f = Open<P1001>())
            {
                Select(f, "产品编码", "T1-COPY-SRC");
                var msgs = Ui.Run(() => Ui.Click(f, "but_copy_Click"), d =>
                {
                    P1001B b = (P1001B)d;
                    b.textEdit1.Text = "T1-COPY-NEW";
                    Ok(b);
                });
                Assert.Equal(new[] { "保存成功！" }, msgs);
            }
            Assert.Equal("客户C", One("select cus from MT_CP where pcode='T1-COPY-NEW'"));
            Assert.Equal("T1-COPY-GX=7", Prices("T1-COPY-NEW"));
        }

        [Fact]
        public void Delete_removes_the_selected_products_with_their_prices()
        {
            Product("T1-DEL-A", "x", null, "T1-DEL-GX", 1);
            Product("T1-DEL-B", "x", null, "T1-DEL-GX", 1);
            Product("T1-DEL-KEEP", "x");
            using (P1001 f = Open<P1001>())
            {
                Select(f, "产品编码", "T1-DEL-A", "T1-DEL-B");
                Assert.Equal(new[] { "确定删除选中数据吗?", "删除成功！" }, Ui.Run(() => Ui.Click(f, "but_del_Click")));
                Assert.DoesNotContain("T1-DEL-A", Column(f, "产品编码"));
            }
            Assert.Equal("T1-DEL-KEEP", One("select pcode from MT_CP where pcode like 'T1-DEL-%'"));
            Assert.False(DbHelperSQL.Exists("select count(*) from MT_CP_GXPrice where pcode like 'T1-DEL-%'"));
        }

        [Fact]
        public void Import_updates_existing_products_keeping_the_picture_inserts_new_ones_and_replaces_prices()
        {
            Gongxu("T1-IM", "T1-IMP-G1", "T1-IMP-G2");
            Product("T1-IMP-OLD", "旧", new byte[] { 1, 2 }, "T1-IMP-G1", 5);
            string xls = Xls("产品号,客户,产品规格,原料号,第一Pin,第二Pin,第三Pin,工序和品质,每框定量,脚钉,c1,c2,c3,c4,c5,单价,单价2",
                ",,,,,,,,,,,,,,,T1-IMP-G1,T1-IMP-G2", "T1-IMP-OLD,新,,,,,,,10,,,,,,,,6", "T1-IMP-NEW,客户N,规格N,,,,,,20,,,,,,,3,");
            using (P1001 f = Open<P1001>())
            {
                Assert.Equal(new[] { "成功导入！" }, Ui.Run(() => Ui.Click(f, "toolStripButton1_Click"), Pick(xls), Ui.OK));
                Assert.Contains("T1-IMP-NEW", Column(f, "产品编码"));
            }
            Assert.Equal("新", One("select cus from MT_CP where pcode='T1-IMP-OLD'"));
            Assert.Equal(new byte[] { 1, 2 }, (byte[])One("select pic from MT_CP where pcode='T1-IMP-OLD'"));
            Assert.Equal("T1-IMP-G2=6", Prices("T1-IMP-OLD"));
            Assert.Equal("规格N", One("select gg from MT_CP where pcode='T1-IMP-NEW'"));
            Assert.Equal("T1-IMP-G1=3", Prices("T1-IMP-NEW"));
        }

        /// <summary>Prints with the selected rows and answers the print dialog; true when a PDF per row appears.</summary>
        internal static bool PrintsLabels(Form f, int rows)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            int before = Directory.CreateDirectory(dir).GetFiles().Length;
            Assert.Equal(new[] { "确定打印选中数据吗?" }, Ui.Run(() => Ui.Click(f, "toolStripButton2_Click"), Ui.OK, p => ((Button)p.AcceptButton).PerformClick()));
            for (int i = 0; i < 100 && Directory.GetFiles(dir).Length < before + rows; i++) System.Threading.Thread.Sleep(200);
            return Directory.GetFiles(dir).Length >= before + rows;
        }

        [Fact]
        public void Print_makes_a_label_for_each_selected_row()
        {
            Product("T1-PRN-A", "x");
            Product("T1-PRN-B", "x");
            using (P1001 f = Open<P1001>())
            {
                Select(f, "产品编码", "T1-PRN-A", "T1-PRN-B");
                Assert.True(PrintsLabels(f, 2));
            }
        }

        [Fact]
        public void No_picture_list_shows_only_products_without_a_picture()
        {
            Product("T1-NOPIC", "x");
            Product("T1-PIC", "x", new byte[] { 1 });
            using (P1001 f = Open<P1001>())
            {
                Ui.Click(f, "toolStripButton4_Click");
                Assert.Contains("T1-NOPIC", Column(f, "产品编码"));
                Assert.DoesNotContain("T1-PIC", Column(f, "产品编码"));
            }
        }

        /// <summary>Opens the form as a user whose only role may read it but not write or delete, and checks that
        /// add, copy, edit, delete and import are off while print, refresh, no-picture list and exit stay on.</summary>
        internal static void OnlyReadButtons<T>(string uid) where T : Form, new()
        {
            DbHelperSQL.ExecuteSql("insert into sys_user(uid,name,passwd) values(@u,'x','x') insert into sys_user_role(user_id,role_code) values(@u,@u)" +
                " insert into sys_role_prog(role_code,prog_id,read_,write_,delete_,approve) values(@u,@p,1,0,0,0)", new SqlParameter("@u", uid), new SqlParameter("@p", typeof(T).Name));
            using (T f = Open<T>(uid))
            {
                Assert.All(new[] { "toolStripButton2", "toolStripButton3", "toolStripButton4", "but_exit" }, b => Assert.True(Ui.Field<ToolStripButton>(f, b).Enabled, b));
                Assert.All(new[] { "but_add", "but_copy", "but_Edit", "but_del", "toolStripButton1" }, b => Assert.False(Ui.Field<ToolStripButton>(f, b).Enabled, b));
            }
            Model.SysComm.sys_uid = "admin";
        }

        [Fact]
        public void A_user_without_write_and_delete_rights_gets_only_print_refresh_and_exit() => OnlyReadButtons<P1001>("T1-RO");
    }
}

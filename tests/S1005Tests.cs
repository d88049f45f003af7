using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common.Excel;
using DBUtility;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using UIProduct;
using Xunit;

namespace Tests
{
    public class S1005Tests
    {
        static S1005 Open(string kind)
        {
            Model.SysComm.sys_uid = "admin";
            S1005 f = new S1005(kind);
            f.Show();
            return f;
        }

        /// <summary>Answers a file dialog: types the path as file name and clicks its open/save button.</summary>
        static Action<Form> FileName(string path)
        {
            return f =>
            {
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                f.BeginInvoke((Action)f.AcceptButton.PerformClick); // after this tick, so the message boxes it opens get answered
            };
        }

        /// <summary>An .xls as the export writes it: a header row, then text cells.</summary>
        static string Sheet(string[] header, params string[][] rows)
        {
            string path = Path.Combine(Path.GetTempPath(), "s1005-" + Guid.NewGuid() + ".xls");
            IWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("库存");
            foreach (string[] cells in new[] { header }.Concat(rows))
            {
                IRow row = sheet.CreateRow(sheet.PhysicalNumberOfRows);
                for (int i = 0; i < cells.Length; i++) row.CreateCell(i).SetCellValue(cells[i]);
            }
            using (FileStream fs = File.Create(path)) book.Write(fs);
            return path;
        }

        static string Stock(string table, string codeColumn)
        {
            return string.Join(",", DbHelperSQL.Query("select " + codeColumn + ",qty from " + table + " order by " + codeColumn).Tables[0].Rows
                .Cast<DataRow>().Select(r => r[0] + ":" + r[1]));
        }

        [Fact]
        public void Lists_the_stock_of_its_kind_from_the_view()
        {
            DbHelperSQL.ExecuteSql("insert into MT_CP(pcode,gg,c_len) values('SL-P',N'规P',1200)");
            DbHelperSQL.ExecuteSql("insert into MT_ycl(ycode,ygg,y_len) values('SL-Y',N'规Y',6000)");
            DbHelperSQL.ExecuteSql("insert into MT_C_Stcok(pcode,qty) values('SL-P',7)");
            DbHelperSQL.ExecuteSql("insert into MT_Y_Stcok(ycode,qty) values('SL-Y',3)");
            foreach (string kind in new[] { "成品", "原材料" })
                using (S1005 f = Open(kind))
                {
                    DataTable dt = (DataTable)f.dgv2.DataSource;
                    string code = kind == "成品" ? "产品编码" : "原料编码";
                    DataRow row = Assert.Single(dt.Select(code + " like 'SL-%'"));
                    Assert.Equal(kind == "成品" ? new[] { "SL-P", "规P", "1200", "7" } : new[] { "SL-Y", "规Y", "6000", "3" },
                        new[] { row[code].ToString(), row[1].ToString(), Convert.ToDecimal(row["长度"]).ToString("0"), row["库存数量"].ToString() });
                    Assert.Equal(kind == "成品" ? "S1005" : "S1006", f.formid);
                }
        }

        [Fact]
        public void Export_writes_the_grid_to_an_xls_file()
        {
            DbHelperSQL.ExecuteSql("insert into MT_C_Stcok(pcode,qty) values('SE-P',5)");
            string path = Path.Combine(Path.GetTempPath(), "s1005-" + Guid.NewGuid() + ".xls");
            using (S1005 f = Open("成品"))
                Assert.Contains("保存成功!", Ui.Run(() => Ui.Click(f, "toolStripButton1_Click"), FileName(path), Ui.OK, Ui.OK));

            DataTable dt = new XlsOparete().XlsToDataTable(path);
            Assert.Equal(new[] { "产品编码", "产品规格", "长度", "库存数量" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("5", dt.Select("产品编码='SE-P'")[0]["库存数量"]);
        }

        [Fact]
        public void Import_replaces_the_stock_of_its_kind_only()
        {
            DbHelperSQL.ExecuteSql("insert into MT_C_Stcok(pcode,qty) values('SI-P',1),('SI-Q',2)");
            DbHelperSQL.ExecuteSql("insert into MT_Y_Stcok(ycode,qty) values('SI-Y',1)");
            string path = Path.Combine(Path.GetTempPath(), "s1005-" + Guid.NewGuid() + ".xls");
            using (S1005 f = Open("成品"))
            {
                Ui.Run(() => Ui.Click(f, "toolStripButton1_Click"), FileName(path), Ui.OK, Ui.OK);
                // the exported sheet edited: SI-P gets 9, SI-Q loses its code
                IWorkbook book;
                using (FileStream fs = File.OpenRead(path)) book = new HSSFWorkbook(fs);
                foreach (IRow row in book.GetSheetAt(0))
                    if (row.GetCell(0).StringCellValue == "SI-P") row.GetCell(3).SetCellValue("9");
                    else if (row.GetCell(0).StringCellValue == "SI-Q") row.GetCell(0).SetCellValue(" ");
                using (FileStream fs = File.Create(path)) book.Write(fs);

                Assert.Equal(new[] { "确定要导入库存数据?确认导入后会清空旧库存！！", "成功导入！" }, Ui.Run(() => Ui.Click(f, "but_Input_Click"), FileName(path), Ui.OK, Ui.OK));
                Assert.Equal("9", ((DataTable)f.dgv2.DataSource).Select("产品编码='SI-P'")[0]["库存数量"].ToString());
            }
            string[] stock = Stock("MT_C_Stcok", "pcode").Split(',');
            Assert.Contains("SI-P:9", stock);
            Assert.DoesNotContain(stock, s => s.StartsWith("SI-Q"));
            Assert.Contains("SI-Y:1", Stock("MT_Y_Stcok", "ycode"));

            using (S1005 f = Open("原材料"))
                Ui.Run(() => Ui.Click(f, "but_Input_Click"), FileName(Sheet(new[] { "原料编码", "库存数量" }, new[] { "SI-Y2", "4" })), Ui.OK, Ui.OK);
            Assert.Equal("SI-Y2:4", Stock("MT_Y_Stcok", "ycode"));
            Assert.Contains("SI-P:9", Stock("MT_C_Stcok", "pcode"));
        }

        [Fact]
        public void Sheet_without_quantity_or_code_column_is_refused()
        {
            DbHelperSQL.ExecuteSql("insert into MT_C_Stcok(pcode,qty) values('SF-P',2)");
            string before = Stock("MT_C_Stcok", "pcode") + Stock("MT_Y_Stcok", "ycode");
            foreach (var c in new[] {
                Tuple.Create("成品", new[] { "产品编码", "产品规格" }),
                Tuple.Create("成品", new[] { "原料编码", "库存数量" }),
                Tuple.Create("原材料", new[] { "产品编码", "库存数量" }) })
                using (S1005 f = Open(c.Item1))
                    Assert.Equal(new[] { "EXCEL格式错误！" }, Ui.Run(() => Ui.Click(f, "but_Input_Click"), FileName(Sheet(c.Item2, new[] { "SF-X", "1" }))));
            Assert.Equal(before, Stock("MT_C_Stcok", "pcode") + Stock("MT_Y_Stcok", "ycode"));
        }
    }
}

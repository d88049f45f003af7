/*
 * Tests S1005, which lists, exports and replaces one kind of stock. Built with 成品 it works on
 * MT_C_Stcok and reports formid S1005; built with 原材料 it works on MT_Y_Stcok and reports S1006.
 * Rows are seeded with SQL. The export and import handlers run through Ui.Run, whose answers fill
 * the file dialog and confirm the message boxes in turn. Stock compares the tables before and
 * after each run.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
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
        static string Stock(string table, string codeColumn)
        {
            // Gives a table's rows as code:qty, sorted by code and joined by commas, such as
            // "SI-P:9,SI-Y:1". Comparing the whole string therefore covers every row of the table.
            return string.Join(",", Ui.Rows("select " + codeColumn + ",qty from " + table + " order by " + codeColumn));
        }

        [Fact]
        public void Lists_the_stock_of_its_kind_from_the_view()
        {
            DbHelperSQL.ExecuteSql("insert into MT_CP(pcode,gg,c_len) values('SL-P',N'规P',1200)");
            DbHelperSQL.ExecuteSql("insert into MT_ycl(ycode,ygg,y_len) values('SL-Y',N'规Y',6000)");
            DbHelperSQL.ExecuteSql("insert into MT_C_Stcok(pcode,qty) values('SL-P',7)");
            DbHelperSQL.ExecuteSql("insert into MT_Y_Stcok(ycode,qty) values('SL-Y',3)");
            foreach (string kind in new[] { "成品", "原材料" })
                using (S1005 f = Ui.Open(() => new S1005(kind)))
                {
                    DataTable dt = (DataTable)f.dgv2.DataSource;
                    string code = kind == "成品" ? "产品编码" : "原料编码";
                    DataRow row = Assert.Single(dt.Select(code + " like 'SL-%'"));
                    // The spec is read by position as column 1. The length is passed through
                    // decimal with format 0, so 1200 matches whatever scale the view returns.
                    Assert.Equal(kind == "成品" ? new[] { "SL-P", "规P", "1200", "7" } : new[] { "SL-Y", "规Y", "6000", "3" },
                        new[] { row[code].ToString(), row[1].ToString(), Convert.ToDecimal(row["长度"]).ToString("0"), row["库存数量"].ToString() });
                    Assert.Equal(kind == "成品" ? "S1005" : "S1006", f.formid);
                }
        }

        [Fact]
        public void Export_writes_the_grid_to_an_xls_file()
        {
            DbHelperSQL.ExecuteSql("insert into MT_C_Stcok(pcode,qty) values('SE-P',5)");
            string path = Ui.XlsPath();
            using (S1005 f = Ui.Open(() => new S1005("成品")))
                Assert.Contains("保存成功!", Ui.Run(() => Ui.Click(f, "toolStripButton1_Click"), Ui.FileName(path), Ui.OK, Ui.OK));

            DataTable dt = new XlsOparete().XlsToDataTable(path);
            Assert.Equal(new[] { "产品编码", "产品规格", "长度", "库存数量" }, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // When read back through XlsOparete, SE-P's quantity must equal the string "5".
            Assert.Equal("5", dt.Select("产品编码='SE-P'")[0]["库存数量"]);
        }

        [Fact]
        public void Import_replaces_the_stock_of_its_kind_only()
        {
            DbHelperSQL.ExecuteSql("insert into MT_C_Stcok(pcode,qty) values('SI-P',1),('SI-Q',2)");
            DbHelperSQL.ExecuteSql("insert into MT_Y_Stcok(ycode,qty) values('SI-Y',1)");
            string path = Ui.XlsPath();
            using (S1005 f = Ui.Open(() => new S1005("成品")))
            {
                Ui.Run(() => Ui.Click(f, "toolStripButton1_Click"), Ui.FileName(path), Ui.OK, Ui.OK);
                // the exported sheet edited: SI-P gets 9, SI-Q loses its code
                IWorkbook book;
                using (FileStream fs = File.OpenRead(path)) book = new HSSFWorkbook(fs);
                // The loop also passes the header row, whose first cell is 产品编码 and so matches
                // neither code. Cell 3 is 库存数量, the fourth exported column.
                foreach (IRow row in book.GetSheetAt(0))
                    if (row.GetCell(0).StringCellValue == "SI-P") row.GetCell(3).SetCellValue("9");
                    else if (row.GetCell(0).StringCellValue == "SI-Q") row.GetCell(0).SetCellValue(" ");
                path = Ui.Xls(book);

                // The first box warns that the old stock is cleared. Both boxes are answered OK,
                // so the import goes ahead.
                Assert.Equal(new[] { "确定要导入库存数据?确认导入后会清空旧库存！！", "成功导入！" }, Ui.Run(() => Ui.Click(f, "but_Input_Click"), Ui.FileName(path), Ui.OK, Ui.OK));
                Assert.Equal("9", ((DataTable)f.dgv2.DataSource).Select("产品编码='SI-P'")[0]["库存数量"].ToString());
            }
            // After the import, SI-P holds the edited 9, and no stock starts with SI-Q any more
            // because its code cell was blanked. The material table still holds SI-Y:1.
            string[] stock = Stock("MT_C_Stcok", "pcode").Split(',');
            Assert.Contains("SI-P:9", stock);
            Assert.DoesNotContain(stock, s => s.StartsWith("SI-Q"));
            Assert.Contains("SI-Y:1", Stock("MT_Y_Stcok", "ycode"));

            using (S1005 f = Ui.Open(() => new S1005("原材料")))
                Ui.Run(() => Ui.Click(f, "but_Input_Click"), Ui.FileName(Ui.Xls("原料编码,库存数量", "SI-Y2,4")), Ui.OK, Ui.OK);
            // Importing material stock empties MT_Y_Stcok first: only SI-Y2:4 remains and the old
            // SI-Y row is gone. Product stock keeps SI-P:9.
            Assert.Equal("SI-Y2:4", Stock("MT_Y_Stcok", "ycode"));
            Assert.Contains("SI-P:9", Stock("MT_C_Stcok", "pcode"));
        }

        [Fact]
        public void Sheet_without_quantity_or_code_column_is_refused()
        {
            DbHelperSQL.ExecuteSql("insert into MT_C_Stcok(pcode,qty) values('SF-P',2)");
            string before = Stock("MT_C_Stcok", "pcode") + Stock("MT_Y_Stcok", "ycode");
            // Each case either lacks the 库存数量 column or carries the other kind's code column.
            foreach (var c in new[] {
                Tuple.Create("成品", "产品编码,产品规格"),
                Tuple.Create("成品", "原料编码,库存数量"),
                Tuple.Create("原材料", "产品编码,库存数量") })
                using (S1005 f = Ui.Open(() => new S1005(c.Item1)))
                    Assert.Equal(new[] { "EXCEL格式错误！" }, Ui.Run(() => Ui.Click(f, "but_Input_Click"), Ui.FileName(Ui.Xls(c.Item2, "SF-X,1"))));
            // Both tables come out unchanged, so a refused sheet clears no stock.
            Assert.Equal(before, Stock("MT_C_Stcok", "pcode") + Stock("MT_Y_Stcok", "ycode"));
        }
    }
}

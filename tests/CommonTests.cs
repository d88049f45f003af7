using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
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
            string path = Path.Combine(Path.GetTempPath(), "xls-" + System.Guid.NewGuid() + ".xls");
            IWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("s");
            sheet.CreateRow(0).CreateCell(0).SetCellValue("编码");
            sheet.GetRow(0).CreateCell(1).SetCellValue("库存数量");
            sheet.CreateRow(1).CreateCell(0).SetCellValue("A-1");
            sheet.GetRow(1).CreateCell(1).SetCellValue(12);
            book.CreateSheet("second").CreateRow(0).CreateCell(0).SetCellValue("x");
            using (FileStream fs = File.Create(path)) book.Write(fs);

            DataTable dt = new XlsOparete().XlsToDataTable(path);

            Assert.Equal(new[] { "编码", "库存数量" }, new[] { dt.Columns[0].ColumnName, dt.Columns[1].ColumnName });
            Assert.Single(dt.Rows);
            Assert.Equal("A-1", dt.Rows[0]["编码"]);
            Assert.Equal("12", dt.Rows[0]["库存数量"]);
        }
    }
}

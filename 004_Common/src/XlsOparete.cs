/*
 * Loads the first worksheet of an Excel file into a DataTable of strings with NPOI. The first row
 * supplies the column names, and each later row becomes a row holding each cell's text as
 * displayed.
 */
using System.Data;
using System.IO;
using NPOI.SS.UserModel;

namespace Common.Excel
{
    /// <summary>
    /// Excel 读取（.xls / .xlsx）
    /// </summary>
    public class XlsOparete
    {
        /// <summary>
        /// 读取第一个工作表，首行作为列名
        /// </summary>
        public DataTable XlsToDataTable(string path)
        {
            DataTable dt = new DataTable();
            IWorkbook workbook;
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                // WorkbookFactory picks the .xls or .xlsx format from the file content, not its
                // extension.
                workbook = WorkbookFactory.Create(fs);
            }
            ISheet sheet = workbook.GetSheetAt(0);
            IRow header = sheet.GetRow(sheet.FirstRowNum);
            if (header == null)
                return dt;
            DataFormatter formatter = new DataFormatter();
            // LastCellNum is one past the last cell index; duplicate header texts make Columns.Add
            // throw.
            for (int c = 0; c < header.LastCellNum; c++)
                dt.Columns.Add(formatter.FormatCellValue(header.GetCell(c)));
            for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                // Rows absent from the sheet are skipped rather than added as blank rows.
                if (row == null)
                    continue;
                DataRow dr = dt.NewRow();
                // Cells beyond the header's width are dropped, and missing cells format as empty
                // text.
                for (int c = 0; c < dt.Columns.Count; c++)
                    dr[c] = formatter.FormatCellValue(row.GetCell(c));
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}

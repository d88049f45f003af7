/*
 * Prints one QR label per barcode for an order. On the first print the order's quantity is split
 * into boxes and the barcode rows are inserted in a single transaction. The stored barcodes are
 * then read back in order into dtBarcode, and each page printed shows the next one. iPage is
 * shared between the click handler and the page handler and is reset before each print job.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Cobainsoft.Windows.Forms;
using Common;
using DBUtility;

namespace UIProduct
{
    /// <summary>
    /// 订单条码标签打印。订单在 MT_Order_Barcode 中还没有条码时，按每框数量分框生成
    /// （框数 = 数量 / 每框数量 向上取整，条码 = 订单号 + 3 位序号，最后一框装余数），然后每个条码打印一张标签。
    /// </summary>
    public partial class P2001A : BaseForm.FormBase
    {
        /// <summary>
        /// The order number passed in; it is used as the barcode prefix and as the query key.
        /// </summary>
        string vkey;
        /// <summary>
        /// The barcodes to print, one per page, in barcode order.
        /// </summary>
        DataTable dtBarcode;
        /// <summary>
        /// The index of the next row of dtBarcode to print.
        /// </summary>
        int iPage;

        public P2001A(string dno)
        {
            InitializeComponent();
            vkey = dno;
        }

        private void but_print_Click(object sender, EventArgs e)
        {
            // Barcodes are generated only once per order. Later clicks reprint the stored barcodes
            // and ignore any change to the box quantity.
            if (!DbHelperSQL.Exists("select count(*) from MT_Order_Barcode where dno=@dno", new SqlParameter("@dno", vkey)))
            {
                // The quantity text is converted to a decimal and then cast to int, which drops
                // any fraction.
                int iQty = (int)CommFunc.ConvertDBNullToDecimal(qty.Text.Trim());
                int iBox = (int)spinEdit1.Value;
                if (iQty <= 0 || iBox <= 0)
                {
                    MessageBoxEx.ShowErrorBox("数量和每框数量必须大于0！");
                    return;
                }
                List<CommandInfo> list = new List<CommandInfo>();
                // This is ceiling division. For qty 250 and 100 per box, n = 3.
                int n = (iQty + iBox - 1) / iBox;
                for (int i = 1; i <= n; i++)
                {
                    // This gives barcodes dno+"001" to dno+"003" with quantities 100, 100 and 250
                    // − 200 = 50. Past box 999 the number grows to four digits.
                    SqlParameter[] parameters = {
                        new SqlParameter("@barcode", vkey + i.ToString("000")),
                        new SqlParameter("@dno", vkey),
                        new SqlParameter("@qty", i < n ? iBox : iQty - iBox * (n - 1)) };
                    list.Add(new CommandInfo("insert into MT_Order_Barcode(barcode,dno,qty) values (@barcode,@dno,@qty)", parameters));
                }
                try
                {
                    // If any insert fails, the whole batch is rolled back, so an order never keeps
                    // a partial set.
                    DbHelperSQL.ExecuteSqlTran(list);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("生成条码失败！" + ex.Message);
                    return;
                }
            }
            // Sorting by barcode makes the pages follow box order.
            dtBarcode = DbHelperSQL.Query("select barcode from MT_Order_Barcode where dno=@dno order by barcode", new SqlParameter("@dno", vkey)).Tables[0];
            PrintDialog pd1 = new PrintDialog();
            if (pd1.ShowDialog() == DialogResult.OK)
            {
                // 一个文档，每个条码一页，标签 4 x 2 英寸
                PrintDocument pd = new PrintDocument();
                pd.DefaultPageSettings.PaperSize = new PaperSize("First custom size", 400, 200);
                pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
                // StandardPrintController prints without showing the progress dialog.
                pd.PrintController = new StandardPrintController();
                pd.PrinterSettings.PrinterName = pd1.PrinterSettings.PrinterName;
                // iPage persists between clicks, so it is reset here or a second print would start
                // past the end.
                iPage = 0;
                pd.Print();
            }
        }

        void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Each page shows the barcode text both as the QR data and as its caption.
            barcodeControl1.Data = dtBarcode.Rows[iPage]["barcode"].ToString();
            barcodeControl1.Caption = barcodeControl1.Data;
            barcodeControl1.Draw(e.Graphics, new Rectangle(20, 10, 360, 180), GraphicsUnit.Inch, 0.01f, BarcodeDrawFlags.None, null);
            iPage++;
            // Setting HasMorePages makes PrintDocument raise PrintPage again until every row has
            // been printed.
            e.HasMorePages = iPage < dtBarcode.Rows.Count;
        }
    }
}

/*
 * DevExpress report whose constructor builds its whole layout through InitializeComponent.
 */
using DevExpress.XtraReports.UI;

namespace UIProduct.report
{
    /// <summary>
    /// 生产订单打印单：P2001 填入订单的各字段、订单号条码和产品图片，再预览打印。
    /// </summary>
    public partial class 生产订单 : XtraReport
    {
        public 生产订单()
        {
            InitializeComponent();
        }
    }
}

/*
 * A plain form with a zoomed picture editor filling the window; callers set pictureEdit1 and show
 * the form.
 */
namespace UIProduct
{
    /// <summary>
    /// 放大显示订单图片（P2001 双击图片时打开）。
    /// </summary>
    public partial class Pictrue : BaseForm.FormBase
    {
        public Pictrue()
        {
            InitializeComponent();
        }
    }
}

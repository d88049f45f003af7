namespace UIProduct
{
    /// <summary>
    /// 导入预览：调用方把 Excel 读出的表放进 dgv2，确定后才导入。
    /// </summary>
    public partial class P1001A : BaseForm.FormBase
    {
        public P1001A()
        {
            InitializeComponent();
        }
    }
}

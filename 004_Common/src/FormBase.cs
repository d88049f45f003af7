using System.Windows.Forms;

namespace BaseForm
{
    /// <summary>
    /// 所有业务窗体的基类
    /// </summary>
    public class FormBase : Form
    {
    }
}

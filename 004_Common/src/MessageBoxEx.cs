/*
 * Wraps MessageBox.Show so error, information and OK/Cancel prompts all share the 系统提示 title with
 * a matching icon. ShowConfirmBox returns true only for OK, so closing the box counts as cancel.
 */
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 统一的提示框
    /// </summary>
    public static class MessageBoxEx
    {
        public static void ShowErrorBox(string text)
        {
            MessageBox.Show(text, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowInfoBox(string text)
        {
            MessageBox.Show(text, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 确认框，按"确定"返回 true
        /// </summary>
        public static bool ShowConfirmBox(string text)
        {
            return MessageBox.Show(text, "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }
    }
}

/*
 * Serializable menu record with numeric menu_id, p_menuid and order_id, display text in two
 * fields, and the string values prog_code, remark, para_value and privi_code. All members are
 * plain wrappers, so no relation between ids is checked here.
 */
using System;
namespace Model
{
    /// <summary>
    /// 菜单模型
    /// </summary>
    [Serializable]
    public class sys_menuModel
    {
        public sys_menuModel()
        { }
        #region Model
        /// <summary>
        /// The three int members read 0 until set, so a fresh model has menu_id, p_menuid and
        /// order_id all equal to 0.
        /// </summary>
        private int _menu_id;
        /// <summary>
        /// Holds the default-language text; neither this nor _menu_text_e falls back to the other
        /// when it is null or empty, so choosing between them is left to callers.
        /// </summary>
        private string _menu_text;
        private string _menu_text_e; // 用于英文模式下的菜单名称
        private int _p_menuid;
        private int _order_id;
        private string _prog_code;
        private string _remark;
        private string _para_value;
        private string _privi_code;

        public int menu_id
        {
            set { _menu_id = value; }
            get { return _menu_id; }
        }
        public string menu_text
        {
            set { _menu_text = value; }
            get { return _menu_text; }
        }
        public string menu_text_e
        {
            set { _menu_text_e = value; }
            get { return _menu_text_e; }
        }
        public int p_menuid
        {
            set { _p_menuid = value; }
            get { return _p_menuid; }
        }
        public int order_id
        {
            set { _order_id = value; }
            get { return _order_id; }
        }
        public string prog_code
        {
            set { _prog_code = value; }
            get { return _prog_code; }
        }
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        public string para_value
        {
            set { _para_value = value; }
            get { return _para_value; }
        }

        public string privi_code
        {
            set { _privi_code = value; }
            get { return _privi_code; }
        }
        #endregion Model

    }
}

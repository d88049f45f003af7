/*
 * Serializable print-log record: identifiers (log_id, ledger, pdt_line, form_id, report_id), a
 * description, a log_type code, who printed and when, and a print number. Properties are plain
 * get/set wrappers with no validation, so callers supply every value.
 */
using System;

namespace Model
{
    /// <summary>
    /// 打印日志
    /// </summary>
    [Serializable]
    public class print_logModel
    {
        public print_logModel()
        { }
        #region Model

        /// <summary>
        /// Reads 0 until assigned; nothing in this class generates ids.
        /// </summary>
        private int _log_id;
        private string _ledger;
        private string _pdt_line;
        private string _form_id;
        private string _report_id;
        private string _descr;
        /// <summary>
        /// An int code with no enum attached; 0 when unset.
        /// </summary>
        private int _log_type;
        private string _print_by;
        /// <summary>
        /// DateTime is a value type, so an unset print_time reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime _print_time;
        private string _print_no;
        /// <summary>
        /// 打印编号
        /// </summary>
        public string print_no
        {
            set { _print_no = value; }
            get { return _print_no; }
        }
        public int log_id
        {
            set { _log_id = value; }
            get { return _log_id; }
        }
        public string ledger
        {
            set { _ledger = value; }
            get { return _ledger; }
        }
        public string pdt_line
        {
            set { _pdt_line = value; }
            get { return _pdt_line; }
        }
        public string form_id
        {
            set { _form_id = value; }
            get { return _form_id; }
        }
        public string report_id
        {
            set { _report_id = value; }
            get { return _report_id; }
        }
        public string descr
        {
            set { _descr = value; }
            get { return _descr; }
        }
        public int log_type
        {
            set { _log_type = value; }
            get { return _log_type; }
        }
        public string print_by
        {
            set { _print_by = value; }
            get { return _print_by; }
        }
        public DateTime print_time
        {
            set { _print_time = value; }
            get { return _print_time; }
        }
        #endregion Model
    }
}

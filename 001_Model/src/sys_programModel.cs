/*
 * Serializable program record: identity (code, type, form_report, ref_no, namespace_), text
 * (descr, remark), and people paired with dates (design_by/design_ok, assign_to/complete_dt,
 * test_by/test_dt, lupd_by/lupd_dt) plus apply_by. Dates are nullable, so an unset step reads null
 * rather than DateTime.MinValue.
 */
using System;
namespace Model
{
	/// <summary>
	/// 实体类model 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class sys_programModel
	{
		private string _code;
		private string _type;
		/// <summary>
		/// An int code, 0 when unset; no enum limits its values.
		/// </summary>
		private int _form_report;
		private string _ref_no;
		private string _descr;
		private string _remark;
		private string _design_by;
		private DateTime? _design_ok;
		private string _assign_to;
		private DateTime? _complete_dt;
		private string _test_by;
		private DateTime? _test_dt;
		private string _lupd_by;
		private DateTime? _lupd_dt;
		private string _apply_by;
        /// <summary>
        /// Unlike the other nullable members, ndate starts at 0 rather than null, so on a fresh
        /// model ndate.HasValue is true.
        /// </summary>
        private System.Nullable<int> _ndate = 0;
        private System.Nullable<DateTime> _mon_start_dt;
        /// <summary>
        /// Starts empty rather than null, so string calls on a fresh model's namespace_ do not
        /// throw.
        /// </summary>
        private string _namespace_ = "";
        public sys_programModel()
		{}
		#region Model
        /// <summary>
        /// code
        /// </summary>
        public string code
        {
            set { _code = value; }
            get { return _code; }
        }
        public string type
		{
			set{ _type=value;}
			get{return _type;}
		}
        public int form_report
		{
			set{ _form_report=value;}
			get{return _form_report;}
		}
		public string ref_no
		{
			set{ _ref_no=value;}
			get{return _ref_no;}
		}
		public string descr
		{
			set{ _descr=value;}
			get{return _descr;}
		}
		public string remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		public string design_by
		{
			set{ _design_by=value;}
			get{return _design_by;}
		}
		public DateTime? design_ok
		{
			set{ _design_ok=value;}
			get{return _design_ok;}
		}
		public string assign_to
		{
			set{ _assign_to=value;}
			get{return _assign_to;}
		}
		public DateTime? complete_dt
		{
			set{ _complete_dt=value;}
			get{return _complete_dt;}
		}
		public string test_by
		{
			set{ _test_by=value;}
			get{return _test_by;}
		}
		public DateTime? test_dt
		{
			set{ _test_dt=value;}
			get{return _test_dt;}
		}
		public string lupd_by
		{
			set{ _lupd_by=value;}
			get{return _lupd_by;}
		}
		public DateTime? lupd_dt
		{
			set{ _lupd_dt=value;}
			get{return _lupd_dt;}
		}
		public string apply_by
		{
			set{ _apply_by=value;}
			get{return _apply_by;}
		}
        /// <summary>
        /// Setting null replaces the 0 default, after which HasValue is false.
        /// </summary>
        public Nullable<int> ndate
		{
			set{ _ndate=value;}
			get{return _ndate;}
		}
        public Nullable<DateTime> mon_start_dt
        {
            set { _mon_start_dt=value;}
            get {return _mon_start_dt;}
        }
        public string namespace_
        {
            set { _namespace_ = value; }
            get { return _namespace_; }
        }
		#endregion Model

	}
}

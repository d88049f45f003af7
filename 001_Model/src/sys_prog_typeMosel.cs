/*
 * Serializable program-type record holding a code and its descr as plain strings; both stay null
 * until set.
 */
using System;

namespace Model
{
	/// <summary>
	/// 程序类型表
	/// </summary>
	[Serializable]
	public class sys_prog_typeMosel
	{
		public sys_prog_typeMosel()
		{}
		#region Model

        private string _code;
        private string _descr;
        public string code
        {
            set { _code = value; }
            get { return _code; }
        }
        public string descr
        {
            set { _descr = value; }
            get { return _descr; }
        }

		#endregion Model

	}
}

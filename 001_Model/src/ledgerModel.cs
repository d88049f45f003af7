/*
 * Serializable ledger record of ten string properties: code, the paired co_e/co_c and
 * add_e1/add_c1 values, and contact details. Each property simply wraps its field, so nothing is
 * trimmed, validated or defaulted, and unset values stay null.
 */
using System;
namespace Model
{
	/// <summary>
	/// Object:ledger 
	/// </summary>
	[Serializable]
	public class ledgerModel
	{
		private string _code;
		/// <summary>
		/// The _e and _c values are stored separately; setting one never fills in the other.
		/// </summary>
		private string _co_e;
		private string _co_c;
		private string _add_e1;
		private string _add_c1;
		private string _email;
		private string _homepage;
		private string _contact;
		private string _tel;
		private string _fax;
		public string code
		{
			set{ _code=value;}
			get{return _code;}
		}
		public string co_e
		{
			set{ _co_e=value;}
			get{return _co_e;}
		}
		public string co_c
		{
			set{ _co_c=value;}
			get{return _co_c;}
		}
		public string add_e1
		{
			set{ _add_e1=value;}
			get{return _add_e1;}
		}
		public string add_c1
		{
			set{ _add_c1=value;}
			get{return _add_c1;}
		}
		public string email
		{
			set{ _email=value;}
			get{return _email;}
		}
		public string homepage
		{
			set{ _homepage=value;}
			get{return _homepage;}
		}
		public string contact
		{
			set{ _contact=value;}
			get{return _contact;}
		}
		public string tel
		{
			set{ _tel=value;}
			get{return _tel;}
		}
		public string fax
		{
			set{ _fax=value;}
			get{return _fax;}
		}
	}
}

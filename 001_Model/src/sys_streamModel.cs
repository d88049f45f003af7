/*
 * Serializable record with the same code, descr, enable and pdt_line members as steam, plus
 * user_id and team_cd typed as object.
 */
using System;

namespace Model
{
  /// <summary>
  /// 生产线
  /// </summary>
  [Serializable]
  public class sys_streamModel
  {
    public sys_streamModel()
    { }
    #region Model
    private string _code;
    private string _descr;
    /// <summary>
    /// Nullable, so an unset enable reads null rather than 0.
    /// </summary>
    private int? _enable;
    private string _pdt_line;
    /// <summary>
    /// Object-typed, like _team_cd, so it accepts any value and readers must cast or convert it.
    /// </summary>
    private object _user_id;

    public object user_id
    {
      set { _user_id = value; }
      get { return _user_id; }
    }

    private object _team_cd;
    public object team_cd
    {
      set { _team_cd = value; }
      get { return _team_cd; }
    }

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
    public int? enable
    {
      set { _enable = value; }
      get { return _enable; }
    }
    public string pdt_line
    {
      set { _pdt_line = value; }
      get { return _pdt_line; }
    }
    #endregion Model

  }
}

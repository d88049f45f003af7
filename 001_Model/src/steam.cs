/*
 * Serializable record of code, descr, a nullable enable and pdt_line.
 */
using System;

namespace Model
{
  /// <summary>
  /// 生产线
  /// </summary>
  [Serializable]
  public class steam
  {
    public steam()
    { }
    #region Model
    private string _code;
    private string _descr;
    /// <summary>
    /// Nullable, so an unset enable reads null rather than 0; sys_pteamModel instead starts its
    /// enable at 1.
    /// </summary>
    private int? _enable;
    private string _pdt_line;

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

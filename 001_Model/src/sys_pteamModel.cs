/*
 * Serializable record of code, descr and an int enable.
 */
using System;

namespace Model
{
  /// <summary>
  /// 流水线模型
  /// </summary>
  [Serializable]
  public class sys_pteamModel
  {
    public sys_pteamModel()
    { }
    #region Model
    private string _code;
    private string _descr;
    /// <summary>
    /// Starts at 1, not 0, so a freshly created model carries enable = 1; any int is accepted.
    /// </summary>
    private int _enable = 1;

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
    public int enable
    {
      set { _enable = value; }
      get { return _enable; }
    }
    #endregion Model

  }
}

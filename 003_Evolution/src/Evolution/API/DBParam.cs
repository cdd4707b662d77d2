/*
 * Carries one named parameter value for database calls such as Database.DataReader, with a flag
 * exposed as UseIsNull that is false unless the three-argument constructor sets it.
 */
using Caltanex;

namespace Evolution.API
{
  public struct DBParam
  {
    private string _Name;
    private object _Value;
    private bool _UseIsNull;

    public DBParam(string Name, object Value, bool UseISNull)
    {
      _Name = Name;
      _Value = Value;
      _UseIsNull = UseISNull;
    }

    public DBParam(string Name, object Value)
    {
      _Name = Name;
      _Value = Value;
      _UseIsNull = false;
    }

    public string Name { get { return _Name; } }
    public object Value { get { return _Value; } }
    public bool UseIsNull { get { return _UseIsNull; } }
    /// <summary>
    /// Formats the pair as the name, a colon and the value text from ConvertEx.ToStringEx.
    /// </summary>
    public override string ToString()
    {
      return _Name + ": " + ConvertEx.ToStringEx(_Value);
    }
  }
}

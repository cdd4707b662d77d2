using System;

namespace Evolution.API
{
  /// <summary>
  /// ValidationException (extends System.Exception)
  /// This class allows me to throw custom exceptions to the
  /// main app
  /// </summary>
  public class ValidationException : Exception
  {
    /// <summary>
    /// The message passed in becomes the exception message shown to the main app.
    /// </summary>
    public ValidationException(string Message)
      : base(Message)
    {
    }
  }
  /// <summary>
  /// GLBalanceException
  /// This class allows me to throw an exception if the G/L Entries being posted 
  /// no longer balance.
  /// </summary>
  public class GLBalanceException : Exception
  {
    public string Description { get; private set; }

    // There is no default constructor, because we want to know exactly which
    // accounting transaction is out of balance and why.
    public GLBalanceException(System.Data.Objects.ObjectStateManager osm)
      : base("The G/L Entries that would be posted do not balance and would cause an unbalanced General Ledger. Save Terminated to protect integrity.")
    {

    }
  }

  /// <summary>
  /// Is thrown (sometimes in logic after) when the user is given a warning
  /// dialog box asking if they want to continue and chooses no.
  /// </summary>
  public class WarningsCancelledException : Exception
  {
    /// <summary>
    /// This carries no message. Catching the type alone tells the caller the user declined.
    /// </summary>
    public WarningsCancelledException()
      : base()
    {
    }
  }

  /// <summary>
  /// A warning is an exception that gives the foreground user an option to answer
  /// yes or no (if they chose yes then the Warnings module can call .Clear() to
  /// swallow the warnings and allow save inside a Transact() to proceed). If the user
  /// cancels with no or cancel then a cancel exception should be thrown.
  /// </summary>
  public class WarningEventArgs : System.ComponentModel.CancelEventArgs
  {
    public string Warnings { get; set; }

    public WarningEventArgs(string Warnings)
    {
      this.Warnings = Warnings;
    }
  }
}

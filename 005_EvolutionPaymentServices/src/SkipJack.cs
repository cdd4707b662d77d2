using System.Web;
using System.Net;
using System.Xml.Serialization;
using System.Xml.XPath;

using Caltanex;
using Caltanex.Text;

using Evolution.PaymentServices.ResourceFiles;

namespace Evolution.PaymentServices
{
	#region TransactionCurrentStatusCodes Enumeration

	/// <summary>
	/// Describes all current trasaction statuses for the Skip Jack payment provider
	/// </summary>
	public enum SkipJackTransactionCurrentStatus
	{
		/// <summary>
		/// 999 lies outside the gateway codes 0–8, so Unknown never matches a real status.
		/// </summary>
		Unknown = 999,
		Idle = 0,
		Authorized = 1,
		Denied = 2,
		Settled = 3,
		Credited = 4,
		Deleted = 5,
		Archived = 6,
		PreAuthorized = 7,
		SplitSettled = 8
	}

	#endregion //TransactionCurrentStatusCodes Enumeration

	#region TransactionPendingStatusCodes Enumeration

	/// <summary>
	/// Describes all pending trasaction statuses for the Skip Jack payment provider
	/// </summary>
	public enum SkipJackTransactionPendingStatus
	{
		/// <summary>
		/// 999 lies outside the codes 0–7, so Unknown never matches a real pending status.
		/// </summary>
		Unknown		= 999,
		Idle		= 0,
		Credit		= 1,
		Settlement	= 2,
		Delete		= 3,
		Authorization = 4,
		ManualSettlement = 5,
		Recurring	= 6,
		SubmittedForSettlement = 7
	}

	#endregion //TransactionPendingStatusCodes Enumeration
}

using System;
using Caltanex;
using Evolution.PaymentServices.ResourceFiles;

namespace Evolution.PaymentServices
{
	/// <summary>
	/// This is the class which holds data for a Skipjack transaction status entry.
	/// </summary>
	public class SkipJackTransactionStatusEntry
	{
		private readonly string							_serialNumber;
		private readonly decimal						_amount;
		private readonly string							_statusCode;
		private readonly string							_statusMessage;
		private readonly string							_orderNumber;
		private readonly DateTime						_trxDate;
		private readonly string							_trxID;
		private readonly string							_approvalCode;
		private readonly string							_batchNumber;
		private readonly PropertyBag					_entryProperties;
		private readonly SkipJackTransactionPendingStatus	_pendingStatus;
		private readonly SkipJackTransactionCurrentStatus	_currentStatus;

		/// <summary>
		/// Instantiates a new object which represents the Skipjack transaction's status entry.
		/// </summary>
		/// <param name="serialNumber">The Skipjack serial number.</param>
		/// <param name="amount">The amount paid.</param>
		/// <param name="statusCode">A combination of the Pending Status Code and the Current Status Code</param>
		/// <param name="statusMessage">The status message of the transaction.</param>
		/// <param name="orderNumber">The order number applied to the transaction.</param>
		/// <param name="trxDate">The date and time of the transaction.</param>
		/// <param name="trxID">The transaction ID used by Skipjack to identify the transaction.</param>
		/// <param name="approvalCode">The approval code given for the transaction.</param>
		/// <param name="batchNumber">The batch number given for the transaction.</param>
		public SkipJackTransactionStatusEntry(
			string serialNumber,
			decimal amount,
			string statusCode,
			string statusMessage,
			string orderNumber,
			DateTime trxDate,
			string trxID,
			string approvalCode,
			string batchNumber)
		{
			// The bag is created before any SetProperty call, and each field is mirrored into it
			// under a resource-file key, so reports can list every value without knowing this
			// type.
			_entryProperties						= new PropertyBag();
			_serialNumber							= serialNumber;
			_entryProperties.SetProperty(ResourceFiles.SkipJackTransactionStatusEntry.PropertyName_SerialNumber, serialNumber);
			_amount									= amount;
			// The bag stores the amount as text with exactly two decimals, so 12.5 becomes
			// "12.50". The Amount property keeps the full decimal value.
			_entryProperties.SetProperty(ResourceFiles.SkipJackTransactionStatusEntry.PropertyName_Amount, amount.ToString("F2"));
			_statusCode								= statusCode;
			_entryProperties.SetProperty(ResourceFiles.SkipJackTransactionStatusEntry.PropertyName_StatusCode, statusCode);
			_statusMessage							= statusMessage;
			_entryProperties.SetProperty(ResourceFiles.SkipJackTransactionStatusEntry.PropertyName_StatusMessage, statusMessage);
			_orderNumber							= orderNumber;
			_entryProperties.SetProperty(ResourceFiles.SkipJackTransactionStatusEntry.PropertyName_OrderNumber, orderNumber);
			_trxID									= trxID;
			_entryProperties.SetProperty(ResourceFiles.SkipJackTransactionStatusEntry.PropertyName_TransactionID, trxID);
			_trxDate								= trxDate;
			// The time is stored using the current culture's default format, so the bag text can
			// differ between servers while TrxDate keeps the DateTime value.
			_entryProperties.SetProperty(ResourceFiles.SkipJackTransactionStatusEntry.PropertyName_TransactionTime, trxDate.ToString());
			_approvalCode							= approvalCode;
			_entryProperties.SetProperty(ResourceFiles.SkipJackTransactionStatusEntry.PropertyName_ApprovalCode, approvalCode);
			_batchNumber							= batchNumber;
			_entryProperties.SetProperty(ResourceFiles.SkipJackTransactionStatusEntry.PropertyName_BatchNumber, batchNumber);
			try
			{
				// The first character of StatusCode is the current status, so "12" gives current 1
				// and pending 2. A null or empty code, or a non-digit first character that makes
				// Convert.ToInt32 throw, leaves the current status as Unknown instead of failing
				// construction.
				if ( !Validation.Empty(StatusCode) && StatusCode.Length > 0 )
					_currentStatus					= (SkipJackTransactionCurrentStatus)Convert.ToInt32(StatusCode[0].ToString());
				else
					_currentStatus					= SkipJackTransactionCurrentStatus.Unknown;
			}
			catch
			{
				// Any exception from parsing or casting falls back to Unknown, so construction
				// never throws because of a bad status code.
				_currentStatus						= SkipJackTransactionCurrentStatus.Unknown;
			}
			try
			{
				// The second character is the pending status and needs a length of at least 2. A
				// one-character code such as "1" sets the current status but leaves the pending
				// status Unknown.
				if ( !Validation.Empty(StatusCode) && StatusCode.Length > 1 )
					_pendingStatus					= (SkipJackTransactionPendingStatus)Convert.ToInt32(StatusCode[1].ToString());
				else
					_pendingStatus					= SkipJackTransactionPendingStatus.Unknown;
			}
			catch
			{
				_pendingStatus						= SkipJackTransactionPendingStatus.Unknown;
			}
		}

		/// <summary>
		/// This is the readonly collection of properties for this entry.  
		/// </summary>
		public PropertyBag						EntryProperties
		{
			get
			{
				// This returns the same bag instance every time. The field is readonly, but the
				// bag's contents are not protected by this class.
				return _entryProperties;
			}
		}
		/// <summary>
		/// This is the Skipjack Serial Number.
		/// </summary>
		public string							SerialNumber
		{
			get
			{
				return _serialNumber;
			}
		}
		/// <summary>
		/// This is the amount of the payment in decimal format.
		/// </summary>
		public decimal							Amount
		{
			get
			{
				return _amount;
			}
		}
		/// <summary>
		/// This is the fully combined status code in numerical format.
		/// </summary>
		public string							StatusCode
		{
			get
			{
				return _statusCode;
			}
		}
		/// <summary>
		/// This is the current status enum value for this transaction.  It is the first value in the combined Status Code.
		/// </summary>
		public SkipJackTransactionCurrentStatus	CurrentStatus
		{
			get
			{
				return _currentStatus;
			}
		}
		/// <summary>
		/// This is the numeric value of the current status code only.  
		/// </summary>
		public int								CurrentStatusCode
		{
			get
			{
				// Unlike CurrentStatus, this reads StatusCode on every call with no length check,
				// so a null or empty code throws here even though CurrentStatus reports Unknown.
				return ConvertEx.ToInt(StatusCode[0].ToString());
			}
		}
		/// <summary>
		/// This is the pending status enum value for this transaction.  It is the second value in the combined Status Code.
		/// </summary>
		public SkipJackTransactionPendingStatus	PendingStatus
		{
			get
			{
				return _pendingStatus;
			}
		}
		/// <summary>
		/// This is the numeric value of the pending status code only.
		/// </summary>
		public int								PendingStatusCode
		{
			get
			{
				// This indexes the second character directly, so a code shorter than two
				// characters throws here even though PendingStatus returns Unknown.
				return ConvertEx.ToInt(StatusCode[1].ToString());
			}
		}
		/// <summary>
		/// This is a human readable message giving details of the transaction status.
		/// </summary>
		public string							StatusMessage
		{
			get
			{
				return _statusMessage;
			}
		}
		/// <summary>
		/// This is the order number that was applied to the transaction by the merchant.
		/// </summary>
		public string							OrderNumber
		{
			get
			{
				return _orderNumber;
			}
		}
		/// <summary>
		/// This is the date and time in server time that the transaction took place.
		/// </summary>
		public DateTime							TrxDate
		{
			get
			{
				return _trxDate;
			}
		}
		/// <summary>
		/// This is the transaction ID that can be referenced in the Skipjack System to find the record of the transaction.
		/// </summary>
		public string							TrxID
		{
			get
			{
				return _trxID;
			}
		}
		/// <summary>
		/// This is the approval code given to the transaction when it was processed.
		/// </summary>
		public string							ApprovalCode
		{
			get
			{
				return _approvalCode;
			}
		}
		/// <summary>
		/// This is the batch number assigned to this transaction when it was processed.
		/// </summary>
		public string							BatchNumber
		{
			get
			{
				return _batchNumber;
			}
		}
	}
}

/*
 * Holds one postage quote from a shipping service: its service name, currency code and rate. The
 * rate defaults to 0 and can also be set from text.
 */
using System;

namespace Evolution.API.ShippingServices.RateRequest
{
	public class PostageResult
	{
		private string _mailServiceName = String.Empty;
		private string _currencyCode = String.Empty;
		private decimal _rate = 0;

		public PostageResult()
		{
		}

		public string MailServiceName
		{
			get
			{
				return _mailServiceName;
			}
			set
			{
				_mailServiceName = value;
			}
		}

		public string CurrencyCode
		{
			get
			{
				return _currencyCode;
			}
			set
			{
				_currencyCode = value;
			}
		}

		public decimal Rate
		{
			get
			{
				return _rate;
			}
			set
			{
				_rate = value;
			}
		}

		/// <summary>
		/// Null or empty text sets the rate to 0; any other text is converted by
		/// ConvertEx.ToDecimal.
		/// </summary>
		public void SetRateFromString(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				_rate = 0;
			}
			else
				_rate = Caltanex.ConvertEx.ToDecimal(value);
		}

	}
}

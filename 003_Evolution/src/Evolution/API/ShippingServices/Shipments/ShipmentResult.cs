/*
 * Holds the outcome of a shipment request: total charge, reference number, ship date, addresses
 * and the raw response text. Labels are extracted on request. Once SetLabelProvider has supplied a
 * provider, each call parses the raw response as XML and hands the document to the provider.
 * RawResponse must therefore hold well-formed XML before labels are asked for.
 */
using System;
using System.Collections.Generic;
using Evolution.API.Design;
using Caltanex;
using System.Xml;
using System.IO;

namespace Evolution.API.ShippingServices.Shipments
{
	public class ShipmentResult : ShippingServiceResult
	{
		private DateTime		_shipDate;
		private string			_rawResponse;
		private string			_referenceNo;
		private decimal			_totalCharge;
		private Address			_senderAddress;
		private Address			_destinationAddress;
		private ILabelProvider	_labelProvider;
		private bool			_hasPrintables;

		public ShipmentResult()
		{
			// The ship date defaults to today's local date, with the time at midnight.
			_shipDate = DateTime.Now.Date;
			_referenceNo = string.Empty;
			_totalCharge = 0M;
			_rawResponse = string.Empty;
		}

		public string RawResponse
		{
			get
			{
				return _rawResponse;
			}
			set
			{
				_rawResponse = value;
			}
		}
		public string ReferenceNo
		{
			get
			{
				return _referenceNo;
			}
			set
			{
				_referenceNo = value;
			}
		}
		public DateTime ShipDate
		{
			get
			{
				return _shipDate;
			}
			set
			{
				_shipDate = value;
			}
		}
		public decimal TotalCharge
		{
			get
			{
				return _totalCharge;
			}
			set
			{
				// Negative charges are stored as zero, so -12.50 becomes 0, while zero and
				// positive amounts are kept.
				_totalCharge = value > 0 ? value : 0M;
			}
		}
		public Address SenderAddress
		{
			get
			{
				return _senderAddress;
			}
			set
			{
				_senderAddress = value;
			}
		}
		public Address DestinationAddress
		{
			get
			{
				return _destinationAddress;
			}
			set
			{
				_destinationAddress = value;
			}
		}

		public bool HasPrintables
		{
			get
			{
				return _hasPrintables;
			}
			set
			{
				_hasPrintables = value;
			}
		}
		public bool CanProvideLabels
		{
			get
			{
				// Uses the same condition GetLabelImages checks before parsing.
				return _labelProvider != null && !Validation.Empty(_rawResponse);
			}
		}

		public void SetLabelProvider(ILabelProvider provider)
		{
			_labelProvider = provider;
		}
		public ShippingLabel[] GetLabelImages()
		{
			// Returns null, not an empty array, when there is no provider or no raw response.
			ShippingLabel[] ret = null;

			if (_labelProvider != null && !Validation.Empty(_rawResponse))
			{
				XmlDocument document = new XmlDocument();
				using (XmlReader reader = XmlReader.Create(new StringReader(_rawResponse)))
				{
					document.Load(reader);
				}
				ret = _labelProvider.ParseImage(document);
			}
			return ret;
		}

		public ShipmentPrintable[] GetPrintables()
		{
			// Unlike GetLabelImages, this returns an array rather than null, empty when nothing is
			// produced. The response is parsed even when no provider is set.
			List<ShipmentPrintable> ret = new List<ShipmentPrintable>();
			if (!Validation.Empty(_rawResponse))
			{
				XmlDocument document = new XmlDocument();
				using (XmlReader reader = XmlReader.Create(new StringReader(_rawResponse)))
				{
					document.Load(reader);
				}
				if (_labelProvider != null)
				{
					ShippingLabel[] labels = _labelProvider.ParseImage(document);
					if (labels != null && labels.Length > 0)
						ret.AddRange(labels);
				}
			}


			return ret.ToArray();
		}
	}
}

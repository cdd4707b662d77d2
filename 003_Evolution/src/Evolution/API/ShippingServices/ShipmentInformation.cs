using System.Linq;

namespace Evolution.API.ShippingServices
{
    /// <summary>
    /// Holds shipment-wide settings and pushes several of them down to every package. Service type,
    /// sender and receiver addresses, residential flag, signature and Saturday delivery are copied
    /// onto packages when a package is added and again whenever the property is set. Other fields,
    /// such as names, phones and send-as details, stay on the shipment only.
    /// </summary>
    public class ShipmentInformation
    {
        #region Fields

        private System.Nullable<System.Guid> _thirdPartyUPSMemberID;
        private string _sendAsName;
        private string _sendAsCompanyName;
        private string _sendAsPhone;
        private string _sendAsEmail;
        private System.Nullable<System.Guid> _referrerID;
        private string _referrerName;

        #region UPS Fields

        /// <summary>
        /// Defaults to the moment the object is built, not to a business date, so a shipment built
        /// and sent later keeps the earlier time unless the property is set.
        /// </summary>
        private System.DateTime _shipmentDate = System.DateTime.Now; // Date to be shipped
        private Evolution.API.ShippingServices.ShippingServiceBase.ShippingServiceTypeConfiguration _serviceTypeConfig = null;
        /// <summary>
        /// Package identifiers are unique within this list. The add methods enforce that, and
        /// Packages exposes the list read-only so callers cannot bypass the checks.
        /// </summary>
        private readonly System.Collections.Generic.List<Evolution.API.ShippingServices.Package> _packages = new System.Collections.Generic.List<Evolution.API.ShippingServices.Package>(10);
        private Evolution.API.ShippingServices.Shipments.ShipmentItems _shipmentItems = null;

        //Identification
        private string _shipmentIdentifier = string.Empty;
        private string _invoiceNo = string.Empty;
        /// <summary>
        /// Like the shipment date, this defaults to the construction time.
        /// </summary>
        private System.DateTime _invoiceDate = System.DateTime.Now;
        private string _orderNo = string.Empty;
        private string _shipperIdentificationNumber = string.Empty;
        private string _consigneeIdentificationNumber = string.Empty;
        private string _purchaserIdentificationNumber = string.Empty;
        private string _customsBrokerName = string.Empty;
        private string _customsInternalTransactionNumber = string.Empty;

        //Sender
        private string _senderName = string.Empty;
        private string _senderCompanyName = string.Empty;
        private string _senderPhone = string.Empty;
        private string _senderEmail = string.Empty;
        /// <summary>
        /// The address fields start as empty objects, and their setters replace null with a new
        /// empty Address. Code reading FullAddress or Country can therefore dereference them
        /// without a null check.
        /// </summary>
        private Evolution.API.Design.Address _senderAddress = new Design.Address();

        //Material Collection
        private Evolution.API.Design.Address _sendAsAddress = new Design.Address();

        //Receiver
        private bool _requireSignature = false;
        private bool _saturdayDelivery = false;
        private string _receiverName = string.Empty;
        private string _receiverSuitDeptName = string.Empty;
        private string _attentionToName = string.Empty;
        private string _receiversPhone = string.Empty;
        private Evolution.API.Design.Address _receiversAddress = new Design.Address();
        private bool _isResidentialDestination = false;

        //Paying Location
        private string _receiversMemberAccountNo = string.Empty;
        private string _thirdPartyUPSAccountNo = string.Empty;
        private Evolution.API.Design.Address _thirdPartyUPSBillingAddress = new Design.Address();

        #endregion UPS Fields

        #endregion Fields

        #region Constructors
        public ShipmentInformation()
        {
            //Empty
        }
        /// <summary>
        /// The identifier is stored as given. No empty check is made here, unlike for package
        /// identifiers.
        /// </summary>
        public ShipmentInformation(string shipmentIdentifier)
        {
            _shipmentIdentifier = shipmentIdentifier;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets or Sets  the Shipment Identifier of the Shipment Information.
        /// </summary>
        public string ShipmentIdentifier
        {
            get
            {
                return _shipmentIdentifier;
            }
            set
            {
                _shipmentIdentifier = value;
            }
        }

        /// <summary>
        /// Gets or Sets The commercial invoice no. for the shipment.
        /// </summary>
        public string CommercialInvoiceNo
        {
            get
            {
                return _invoiceNo;
            }

            set
            {
                _invoiceNo = value;
            }
        }

        public System.DateTime InvoiceDate
        {
            get
            {
                return _invoiceDate;
            }

            set
            {
                _invoiceDate = value;
            }
        }

        public bool RequireSignature
        {
            get
            {
                return _requireSignature;
            }

            set
            {
                _requireSignature = value;
                // Setting this overwrites the flag on every package already added, including any
                // package that had its own value.
                _packages.ForEach(p => p.RequiresDeliverySignature = value);
            }
        }

        public bool SaturdayDelivery
        {
            get
            {
                return _saturdayDelivery;
            }

            set
            {
                _saturdayDelivery = value;
                // Like RequireSignature, this overwrites the per-package value on every existing
                // package.
                _packages.ForEach(p => p.SaturdayDelivery = value);
            }
        }

        public string OrderNo
        {
            get
            {
                return _orderNo;
            }

            set
            {
                _orderNo = value;
            }
        }

        /// <summary>
        /// Shipment Date
        /// </summary>
        public System.DateTime ShipmentDate
        {
            get
            {
                return _shipmentDate;
            }

            set
            {
                _shipmentDate = value;
            }
        }

        /// <summary>
        /// Gets or Sets the Service Type Configuration associated with this shipment information.
        /// </summary>
        public Evolution.API.ShippingServices.ShippingServiceBase.ShippingServiceTypeConfiguration ServiceTypeConfiguration
        {
            get
            {
                return _serviceTypeConfig;
            }
            set
            {
                _serviceTypeConfig = value;
                // Associate the service type for the packages associated with that service type.
                _packages.ForEach(p => p.ServiceType = (_serviceTypeConfig != null ? _serviceTypeConfig.ServiceTypeCode : string.Empty));
            }
        }

        /// <summary>
        /// Gets a collection of source package associated with the shipment.
        /// </summary>
        public System.Collections.Generic.IReadOnlyList<Package> Packages
        {
            get
            {
                return _packages;
            }
        }

        /// <summary>
        /// Gets the total number of boxes.
        /// </summary>
        public int PackageCount
        {
            get
            {
                return _packages.Count;
            }
        }

        /// <summary>
        /// Creates a new shipment package and adds it to the shipment information. The identifier of the package is auto-generated.
        /// </summary>
        public Package CreateAndAddPackage()
        {
            // The name is based on the current count. After a package named, for example, "Package
            // 2" has been added by hand, a shipment holding one package would generate "Package 2"
            // again and get the duplicate-identifier exception.
            return CreateAndAddPackage(string.Format("Package {0}", (_packages.Count + 1)));
        }

        /// <summary>
        /// Creates a new shipment package and adds it to the shipment information.
        /// </summary>
        /// <param name="identifier">The identifier of the new package.</param>
        /// <remarks>
        /// If you use ShipmentManfiest.ShipmentPackageID, you can use this
        /// to uniquely identify the UPS package.
        /// </remarks>
        public Package CreateAndAddPackage(string identifier)
        {
            if (Caltanex.Validation.Empty(identifier))
            {
                throw new System.ArgumentException("The identifier for the package cannot be empty!");
            }

            // Find the existing source package.
            if (_packages.Any(p => p.Identifier == identifier))
            {
                throw new System.ArgumentException("The specified identifier has already been assigned to an existing package.");
            }

            var result = new Package(identifier);

            //Copy Shipment Information Data Over Initially/By Default.
            if (!Caltanex.Validation.Null(_serviceTypeConfig))
                result.ServiceType = _serviceTypeConfig.ServiceTypeCode;

            // These addresses are never null, because the setters replace null. The package
            // receives the same Address instance, not a copy, so later edits to the shipment's
            // address object also show on the package.
            if (!Caltanex.Validation.Null(_senderAddress))
            {
                // Address is compared with !=, which is reference equality unless Address
                // overloads the operator.
                if (Caltanex.Validation.Null(result.SenderAddress) || _senderAddress != result.SenderAddress)
                    result.SenderAddress = _senderAddress;
            }
            if (!Caltanex.Validation.Null(_receiversAddress))
            {
                if (Caltanex.Validation.Null(result.DestinationAddress) || _receiversAddress != result.DestinationAddress)
                    result.DestinationAddress = _receiversAddress;
            }
            // Residential, signature and Saturday flags are always copied, even when they are
            // false, so defaults set on the package are overwritten.
            result.IsResidentialDestination = _isResidentialDestination;

            result.RequiresDeliverySignature = _requireSignature;
            result.SaturdayDelivery = _saturdayDelivery;

            // Add the package.
            _packages.Add(result);

            return result;
        }

        /// <summary>
        /// Sets the value of the source package.
        /// </summary>
        /// <param name="value">The new package.</param>
        public void AddPackage(Evolution.API.ShippingServices.Package value)
        {
            // A null package is ignored silently rather than raising an exception, unlike an empty
            // identifier.
            if (value == null)
            {
                // No change... nice try.
                return;
            }

            if (Caltanex.Validation.Empty(value.Identifier))
            {
                throw new System.ArgumentException("The identifier for the package cannot be empty!");
            }

            // Find the existing source package.
            var existingPackage = _packages.FirstOrDefault(p => p.Identifier == value.Identifier);

            if (existingPackage == null)
            {
                // Only a new identifier adds the passed object. Field values on a
                // duplicate-identifier argument are never copied onto the stored package.
                existingPackage = value;
                _packages.Add(existingPackage);
            }

            //Copy Shipment Information Data Over Initially/By Default.
            if (!Caltanex.Validation.Null(_serviceTypeConfig))
                existingPackage.ServiceType = _serviceTypeConfig.ServiceTypeCode;

            if (!Caltanex.Validation.Null(_senderAddress))
            {
                if (Caltanex.Validation.Null(existingPackage.SenderAddress) || _senderAddress != existingPackage.SenderAddress)
                    existingPackage.SenderAddress = _senderAddress;
            }
            if (!Caltanex.Validation.Null(_receiversAddress))
            {
                if (Caltanex.Validation.Null(existingPackage.DestinationAddress) || _receiversAddress != existingPackage.DestinationAddress)
                    existingPackage.DestinationAddress = _receiversAddress;
            }
            existingPackage.IsResidentialDestination = _isResidentialDestination;

            existingPackage.RequiresDeliverySignature = _requireSignature;
            existingPackage.SaturdayDelivery = _saturdayDelivery;
        }

        /// <summary>
        /// Gets the total weight of the shipment.
        /// </summary>
        public Evolution.API.ShippingServices.UnitWeight ShipmentWeight
        {
            // Builds a new total on every read, so repeated reads cost one pass over the packages
            // each time.
            get
            {
                var totalWeight = new Evolution.API.ShippingServices.UnitWeight();

                // Every package weight is converted to kilograms before it is summed, so packages
                // entered in different units add up correctly. For example, 2 kg plus a 1 kg
                // package gives 3 kg. Each package's Weight must be non-null.
                _packages.ForEach(p => totalWeight.Add(Evolution.API.ShippingServices.WeightUnits.Kilograms, p.Weight.GetTotalWeight(Evolution.API.ShippingServices.WeightUnits.Kilograms)));

                return totalWeight;
            }
        }

        /// <summary>
        /// Gets or Sets the tax ID of the shipper.
        /// </summary>
        public string ShipperIdentificationNumber
        {
            get
            {
                return _shipperIdentificationNumber;
            }

            set
            {
                _shipperIdentificationNumber = value;
            }
        }

        /// <summary>
        /// Gets or Sets the tax ID of the receiver.
        /// </summary>
        public string ConsigneeIdentificationNumber
        {
            get
            {
                return _consigneeIdentificationNumber;
            }

            set
            {
                _consigneeIdentificationNumber = value;
            }
        }

        /// <summary>
        /// Gets or Sets the tax ID of the purchaser, this is the bill to account typically in this context.
        /// </summary>
        public string PurchaserIdentificationNumber
        {
            get
            {
                return _purchaserIdentificationNumber;
            }

            set
            {
                _purchaserIdentificationNumber = value;
            }
        }

        /// <summary>
        /// Gets or Sets the name of the customs broker (preferred carrier).
        /// </summary>
        public string CustomsBrokerName
        {
            get
            {
                return _customsBrokerName;
            }

            set
            {
                _customsBrokerName = value;
            }
        }

        /// <summary>
        /// Gets or Sets the customs internal transaction number from UPS (if any).
        /// </summary>
        public string CustomsInternalTransactionNumber
        {
            get
            {
                return _customsInternalTransactionNumber;
            }

            set
            {
                _customsInternalTransactionNumber = value;
            }
        }

        /// <summary>
        /// Gets or Sets the name of the sending party.
        /// </summary>
        public string SenderName
        {
            get
            {
                return _senderName;
            }

            set
            {
                _senderName = value;
            }
        }

        public string SenderCompanyName
        {
            get
            {
                return _senderCompanyName;
            }

            set
            {
                _senderCompanyName = value;
            }
        }

        public string SenderPhone
        {
            get
            {
                return _senderPhone;
            }

            set
            {
                _senderPhone = value;
            }
        }

        public Evolution.API.Design.Address SenderAddress
        {
            get
            {
                return _senderAddress;
            }

            set
            {
                // Null is replaced by an empty Address so readers never see null. The replacement
                // is then pushed to all packages as well.
                if (Caltanex.Validation.Null(value))
                {
                    _senderAddress = new Evolution.API.Design.Address();
                }
                else
                {
                    _senderAddress = value;
                }

                // Set the sender per-package.
                _packages.ForEach(p => p.SenderAddress = _senderAddress);
            }
        }

        public string SenderEmail
        {
            get
            {
                return _senderEmail;
            }

            set
            {
                _senderEmail = value;
            }
        }

        /// <summary>
        /// Gets or Sets the name of the entity of the "Send As"
        /// </summary>
        public string SendAsName
        {
            get => _sendAsName;
            set => _sendAsName = value;
        }

        /// <summary>
        /// Gets or Sets the company name.
        /// </summary>
        public string SendAsCompanyName
        {
            get => _sendAsCompanyName;
            set => _sendAsCompanyName = value;
        }

        /// <summary>
        /// Gets or Sets the phone number associated with the entity of the "Send As"
        /// </summary>
        public string SendAsPhone
        {
            get => _sendAsPhone;
            set => _sendAsPhone = value;
        }

        public string SendAsEmail
        {
            get => _sendAsEmail;
            set => _sendAsEmail = value;
        }

        /// <summary>
        /// Gets or Sets the address of the entity of the "Send As".
        /// </summary>
        public Evolution.API.Design.Address SendAsAddress
        {
            get
            {
                return _sendAsAddress;
            }

            // Send-as data is not pushed to packages, unlike the sender address.
            set
            {
                if (Caltanex.Validation.Null(value))
                {
                    _sendAsAddress = new Evolution.API.Design.Address();
                }
                else
                {
                    _sendAsAddress = value;
                }
            }
        }

        /// <summary>
        /// Indicates whether the Send-As information differs from the seller/sender.
        /// </summary>
        public bool HasSendAsInformation
        {
            // Returns false when company, name and address of the send-as party are all blank.
            // Otherwise it compares the concatenated, trimmed sender and send-as text by hash.
            // Because the fields are joined without a separator, different splits of the same text
            // (for example company "AB" with name "C", versus "A" with "BC") produce the same
            // string and read as no difference.
            get
            {
                // The name strings are null-guarded here, but FullAddress is not, so Address must
                // return a non-null FullAddress.
                var Send_As = (SendAsCompanyName ?? string.Empty).Trim() + (SendAsName ?? string.Empty).Trim() + SendAsAddress.FullAddress.Trim();
                if (Caltanex.Validation.Empty(Send_As))
                    return false;
                var Sender = (SenderCompanyName ?? string.Empty).Trim() + (SenderName ?? string.Empty).Trim() + SenderAddress.FullAddress.Trim();
                return (Caltanex.Text.StringEx.Hash(Sender) != Caltanex.Text.StringEx.Hash(Send_As));
            }
        }

        public System.Nullable<System.Guid> ReferrerID
        {
            get => _referrerID;
            set => _referrerID = value;
        }

        public string ReferrerName
        {
            get => _referrerName;
            set => _referrerName = value;
        }

        /// <summary>
        /// Gets or Sets the name of the receiver.
        /// </summary>
        public string ReceiverName
        {
            get
            {
                return _receiverName;
            }

            set
            {
                _receiverName = value;
            }
        }

        public string ReceiverSuiteDeptName
        {
            get
            {
                return _receiverSuitDeptName;
            }

            set
            {
                _receiverSuitDeptName = value;
            }
        }

        public string AttentionToName
        {
            get
            {
                return _attentionToName;
            }

            set
            {
                _attentionToName = value;
            }
        }

        /// <summary>
        /// Gets or Sets the phone number associated with the receivers address.
        /// </summary>
        public string ReceiverPhone
        {
            get
            {
                return _receiversPhone;
            }

            set
            {
                _receiversPhone = value;
            }
        }

        /// <summary>
        /// Gets or Sets the address of the receiver.
        /// </summary>
        public Evolution.API.Design.Address ReceiverAddress
        {
            get
            {
                return _receiversAddress;
            }

            set
            {
                if (Caltanex.Validation.Null(value))
                {
                    _receiversAddress = new Evolution.API.Design.Address();
                }
                else
                {
                    _receiversAddress = value;
                }

                // Set the destination per-package.
                _packages.ForEach(p => p.DestinationAddress = _receiversAddress);
            }
        }

        /// <summary>
        /// Indicates whether or not the destination is a residential destination or not.
        /// </summary>
        public bool IsResidentialDestination
        {
            get
            {
                return _isResidentialDestination;
            }

            set
            {
                _isResidentialDestination = value;

                // Set the destination per-package.
                _packages.ForEach(p => p.IsResidentialDestination = _isResidentialDestination);
            }
        }

        /// <summary>
        /// Gets or Sets the member account number of the receiver.
        /// </summary>
        public string ReceiverMembersAccountNo
        {
            get
            {
                return _receiversMemberAccountNo;
            }
            set
            {
                // Null or the word "NEW" (compared through StringEx.Equals) is stored as an empty
                // string. Any other value is trimmed before it is stored.
                if (Caltanex.Validation.Null(value) || Caltanex.Text.StringEx.Equals(value, "NEW"))
                {
                    _receiversMemberAccountNo = string.Empty;
                }
                else
                {
                    _receiversMemberAccountNo = value.Trim();
                }
            }
        }

        /// <summary>
        /// Gets or Sets the items of the shipment.
        /// </summary>
        public Evolution.API.ShippingServices.Shipments.ShipmentItems ShipmentItems
        {
            get
            {
                return _shipmentItems;
            }

            set
            {
                _shipmentItems = value;
            }
        }
        /// <summary>
        /// Gets or Sets the UPS Member ID of the 3rd party the shipment is being billed to.
        /// </summary>
        public System.Nullable<System.Guid> ThirdPartyUPSMemberID
        {
            get
            {
                return _thirdPartyUPSMemberID;
            }

            set
            {
                _thirdPartyUPSMemberID = value;
            }
        }

        /// <summary>
        /// Gets or Sets the UPS account number of the 3rd party the shipment is being billed to.
        /// </summary>
        public string ThirdPartyUPSAccountNo
        {
            get
            {
                return _thirdPartyUPSAccountNo;
            }

            set
            {
                // Null is stored as an empty string, so the getter never returns null.
                _thirdPartyUPSAccountNo = value ?? string.Empty;
            }
        }
        /// <summary>
        /// Gets or Sets the UPS Billing Address of the 3rd party the shipment is being billed to.
        /// </summary>
        public Evolution.API.Design.Address ThirdPartyUPSBillingAddress
        {
            get
            {
                return _thirdPartyUPSBillingAddress;
            }

            set
            {
                if (Caltanex.Validation.Null(value))
                {
                    _thirdPartyUPSBillingAddress = new Evolution.API.Design.Address();
                }
                else
                {
                    _thirdPartyUPSBillingAddress = value;
                }
            }
        }

        #endregion Properties

        /// <summary>
        /// Determines if the destination is an international destination or not.
        /// </summary>
        /// <returns>Returns a value indicating whether or not the destination is an international destination or not.</returns>
        public bool IsInternationalDestination()
        {
            // A missing country on either side counts as domestic, not international.
            if (Caltanex.Validation.Empty(this.SenderAddress.Country) || Caltanex.Validation.Empty(this.ReceiverAddress.Country))
            {
                return false;
            }

            // The comparison is case-insensitive, so "us" and "US" count as the same country.
            return (string.Compare(this.SenderAddress.Country, this.ReceiverAddress.Country, ignoreCase: true) != 0);
        }
    }
}

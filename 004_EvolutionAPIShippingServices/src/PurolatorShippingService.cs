/*
 * Connects the application to the carrier's web-service proxies for rate estimates, shipment
 * validation, creation and voiding, label documents and tracking links. Initialize loads the
 * service's settings into _configurationSettings, which every request builder reads for
 * credentials, test or live host, weight units, minimum weight, pickup type and duty and document
 * flags. Quotes map each Package to an estimating Shipment through BuildRateEstimateProxy;
 * validation and scheduling map a single-package ShipmentInformation to a shipping Shipment
 * through BuildShipmentProxy, using parallel address, piece, dimension and signature-option
 * helpers. Service-type GUIDs are registered with string codes, which travel as ServiceID. Remote
 * errors are collected as messages rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml;

using ShippingRef = Evolution.API.ShippingServices.Purolator.ShippingService_v1;
using EstimateRef = Evolution.API.ShippingServices.Purolator.EstimatingService_v1;
using ShippingDocumentsRef = Evolution.API.ShippingServices.Purolator.ShippingDocumentsService_v1;

using Caltanex;
using Caltanex.Text;

using Evolution.API.Design;
using Evolution.API.ShippingServices.Shipments;
using Evolution.API.ShippingServices.Shipments.Purolator;
using Evolution.API.ShippingServices.RateRequest;
using Evolution.API.ShippingServices.Purolator;


namespace Evolution.API.ShippingServices
{
    /// <summary>
    /// Quoting, scheduling, printables and tracking share one instance. Every member that calls the
    /// carrier builds a new proxy from the loaded settings, so settings changed in storage take
    /// effect only after Initialize runs again.
    /// </summary>
    public class PurolatorShippingService : ShippingServiceBase, IShippingQuoteService, IScheduleShipmentService, IShippingPrintablesService,
        IShipmentTrackingService
    {
        #region Statics and Constants
        /// <summary>
        /// Resource service name reused as the service name of thrown ShippingServiceExceptions and
        /// as the serviceType attribute written by PurolatorServiceResultSerializer.
        /// </summary>
        internal static readonly string Purolator_ServiceName = ResourceFiles.PurolatorShippingService.ServiceName;

        /// <summary>
        /// Keys of the rows in the configuration table. ValidateConfiguration removes rows whose
        /// key is not in its list, so renaming one of these strings drops its stored value on the
        /// next validation.
        /// </summary>
        public const string ConfigKey_AccountNo = "purolator.AccountNo";//OriginFaciltyID
        /// <summary>
        /// The developer key is both the web-service user name and the source of each request
        /// reference; the password setting is its pair.
        /// </summary>
        public const string ConfigKey_developerKey = "purolator.developerKey";
        public const string ConfigKey_Password = "purolator.Password";
        /// <summary>
        /// Yes sends all three proxies to the development hosts, No to the live ones; OnServer can
        /// still override the host either way.
        /// </summary>
        public const string ConfigKey_useTest = "purolator.useTest";
        /// <summary>
        /// Read as text and compared with DropOff and PreScheduled; a missing setting behaves as
        /// DropOff.
        /// </summary>
        public const string ConfigKey_pickupType = "purolator.pickupType";
        /// <summary>
        /// Read by ServiceIsSetToScheduleShipment as yes/no, defaulting to yes once settings are
        /// loaded.
        /// </summary>
        public const string ConfigKey_ServiceSchedulesShipments = "purolator.ServiceSchedulesShipments";
        /// <summary>
        /// Yes bills duties to the receiver as an unrelated party, No to the sender as a related
        /// party; only international shipments use it.
        /// </summary>
        public const string ConfigKey_BillDutiesToReceiver = "purolator.BillDutiesToReceiver";
        public const string ConfigKey_PreferredUSGroundBroker = "purolator.PreferredUSGroundBroker";
        /// <summary>
        /// Only USD selects US-dollar duties; any other value, including the CAD default, selects
        /// Canadian dollars.
        /// </summary>
        public const string ConfigKey_DutiesCurrency = "purolator.DutiesCurrency";
        /// <summary>
        /// Thermal selects the thermal printer type for created shipments; any other value selects
        /// the regular one.
        /// </summary>
        public const string ConfigKey_PrintDocumentType = "purolator.PrintDocumentType";
        /// <summary>
        /// When yes, adds the OriginSignatureNotRequired option to requests whose service code is
        /// not on the excluded list.
        /// </summary>
        public const string ConfigKey_OriginSignatureNotRequired = "purolator.OriginSignatureNotRequired";
        /// <summary>
        /// Yes sends weights in pounds, No in kilograms; the package weight is converted from its
        /// own units before rounding.
        /// </summary>
        public const string ConfigKey_UseImperialUnitsForWeight = "purolator.UseImperialUnitsForWeight";
        /// <summary>
        /// Yes raises any weight below 1 in the chosen unit to 1, both for the whole-number total
        /// and for the two-decimal piece weight.
        /// </summary>
        public const string ConfigKey_AdjustForMinWeight = "purolator.AdjustForMinWeight";
        /// <summary>
        /// The FCC and FDA flags are only sent for US receivers, the NAFTA flag for US or MX
        /// receivers, and the commercial-invoice flag for every international shipment.
        /// </summary>
        public const string ConfigKey_RequestFCCDocuments = "purolator.RequestFCCDocuments";
        public const string ConfigKey_RequestFDADocuments = "purolator.RequestFDADocuments";
        public const string ConfigKey_RequestNAFTADocuments = "purolator.RequestNAFTADocuments";
        public const string ConfigKey_RequestCommercialInvoice = "purolator.RequestCommercialInvoice";
        /// <summary>Optional: a server (scheme://host:port) that takes the requests in place of the carrier's.</summary>
        public const string ConfigKey_ServerUrl = "purolator.serverUrl";
        /// <summary>
        /// Application-wide GUIDs for the 54 service types, grouped as cross-border, domestic and
        /// international. ProvideShippingServiceTypes pairs each with the code sent to the carrier,
        /// and the group membership decides the address and weight rules.
        /// </summary>
        public static class ServiceTypes
        {
            #region US DOMESTIC types
            /// <summary>
            /// GUID Code for Service Type: PurolatorExpressU.S.
            /// </summary>
            public static readonly Guid purolatorExpressUS = new Guid("312972B1-8EC7-4cdc-928D-EFC8A8F7CDB7");
            /// <summary>
            /// GUID Code for Service Type: PurolatorExpressU.S.9AM
            /// </summary>
            public static readonly Guid purolatorExpressUS_9AM = new Guid("5CE4E454-4078-480f-91E7-83FBA77D6CBB");
            /// <summary>
            /// GUID Code for Service Type: PurolatorExpressU.S.10:30AM
            /// </summary>
            public static readonly Guid purolatorExpressUS_1030AM = new Guid("246027DA-0AD8-4e3c-A555-934453A4DE98");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressU.S.12:00
            /// </summary>
            public static readonly Guid purolatorExpressUS_12 = new Guid("3F17B9C4-3496-4029-972C-A8B9A000F569");
            /// <summary>
            /// GUID Code for Service Type: PurolatorExpressEnvelopeU.S.
            /// </summary>
            public static readonly Guid purolatorExpressUSEnvelope = new Guid("7F4F434D-8245-4b2d-B12A-CE8946E3E87F");
            /// <summary>
            /// GUID Code for Service Type: PurolatorExpressU.S.Envelope9AM
            /// </summary>
            public static readonly Guid purolatorExpressUSEnvelope_9AM = new Guid("BB066F40-020A-4ba8-83F2-8CC0AF1F956F");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressU.S.Envelope10:30AM
            /// </summary>
            public static readonly Guid purolatorExpressUSEnvelope_1030AM = new Guid("EC169B73-8851-425f-8616-073923BD8F10");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressU.S.Envelope12:00
            /// </summary>
            public static readonly Guid purolatorExpressUSEnvelope_12 = new Guid("A710A52E-66FD-49ef-B7D7-208BFFEF8EE6");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressPackU.S.
            /// </summary>
            public static readonly Guid purolatorExpressUSPack = new Guid("351F0DAF-9107-4188-8D90-DA7B8F305295");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressU.S.Pack9AM
            /// </summary>
            public static readonly Guid purolatorExpressUSPack_9AM = new Guid("9565236D-69CA-4853-AA65-D735B841360D");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressU.S.Pack10:30AM
            /// </summary>
            public static readonly Guid purolatorExpressUSPack_1030AM = new Guid("9882F6FB-E79D-4b7f-8114-14F464B6487F");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressU.S.Pack12:00
            /// </summary>
            public static readonly Guid purolatorExpressUSPack_12 = new Guid("2F5523E0-B622-41b3-91F1-F49384AB4EEF");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressBoxU.S.
            /// </summary>
            public static readonly Guid purolatorExpressUSBox = new Guid("E72471A3-EBC3-4d06-9C44-438C67156FBD");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressU.S.Box9AM
            /// </summary>
            public static readonly Guid purolatorExpressUSBox_9AM = new Guid("C7A0C901-CADB-419d-A882-7241AC7B392F");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressU.S.Box10:30AM
            /// </summary>
            public static readonly Guid purolatorExpressUSBox_1030AM = new Guid("D1BFDABE-07AB-4ef8-B784-4897352C055E");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressU.S.Box12:00
            /// </summary>
            public static readonly Guid purolatorExpressUSBox_12 = new Guid("D7789CBE-DBAF-4fe7-93E4-BEE1E768A8EC");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorGroundU.S.
            /// </summary>
            public static readonly Guid purolatorGroundUS = new Guid("A6B20823-DD83-4746-B01F-8D9B80BEFA34");
            #endregion
            #region CANADA DOMESTIC types
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpress
            /// </summary>
            public static readonly Guid purolatorExpress = new Guid("21FF5BFE-52D2-4b38-A80E-468D25CA1743");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpress9AM
            /// </summary>
            public static readonly Guid purolatorExpress_9AM = new Guid("F0C79B06-58BE-4f99-AE32-AC7126AFCCD8");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpress10:30AM
            /// </summary>
            public static readonly Guid purolatorExpress_1030AM = new Guid("92E51D16-5456-47ef-9747-47C5176E3A33");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressEvening
            /// </summary>
            public static readonly Guid purolatorExpress_Evening = new Guid("EDFE78AE-9B4B-4a84-BD04-58A1C6A5C762");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressEnvelope
            /// </summary>
            public static readonly Guid purolatorExpressEnvelope = new Guid("273B5030-F020-447b-8D29-922D8BE1D79B");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressEnvelope9AM
            /// </summary>
            public static readonly Guid purolatorExpressEnvelope_9AM = new Guid("F9526982-04F1-4ab4-9AC2-05CB8D89E3D2");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressEnvelope10:30AM
            /// </summary>
            public static readonly Guid purolatorExpressEnvelope_1030AM = new Guid("371DCA35-DF76-4880-83B7-1E5DD3ECD285");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressEnvelopeEvening
            /// </summary>
            public static readonly Guid purolatorExpressEnvelope_Evening = new Guid("E153399F-B4A7-466d-95C2-87ED39284BCE");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressPack
            /// </summary>
            public static readonly Guid purolatorExpressPack = new Guid("9605045D-CBF3-4faa-92C7-2730C8288E65");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressPack9AM
            /// </summary>
            public static readonly Guid purolatorExpressPack_9AM = new Guid("25CAEA0B-6196-4fb9-90A4-2FD854A323C3");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressPack10:30AM
            /// </summary>
            public static readonly Guid purolatorExpressPack_1030AM = new Guid("2F89CF85-F291-4ab3-881D-F71B36491C42");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressPackEvening
            /// </summary>
            public static readonly Guid purolatorExpressPack_Evening = new Guid("1A87C497-751C-42ba-A84A-B45DDF648B92");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressBox
            /// </summary>
            public static readonly Guid purolatorExpressBox = new Guid("79030395-6954-4d11-8BD1-882020B9075D");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressBox9AM
            /// </summary>
            public static readonly Guid purolatorExpressBox_9AM = new Guid("733D9D3B-FC44-48f9-8AFE-3FEFAFC4131C");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressBox10:30AM
            /// </summary>
            public static readonly Guid purolatorExpressBox_1030AM = new Guid("2C8E8A11-BA29-49bf-8EC9-3FD0A1596B2C");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressBoxEvening
            /// </summary>
            public static readonly Guid purolatorExpressBox_Evening = new Guid("82781E75-90B3-4fdd-BC92-D670F7E987EC");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorGround
            /// </summary>
            public static readonly Guid purolatorGround = new Guid("A8AA94FB-78A9-4ace-A060-B48B6E4EE8F3");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorGround9AM
            /// </summary>
            public static readonly Guid purolatorGround_9AM = new Guid("C86B881A-1153-4495-9BCC-5AF2D285EFD2");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorGround10:30AM
            /// </summary>
            public static readonly Guid purolatorGround_1030AM = new Guid("A05AB7D8-9580-4412-9597-CE6B977D013B");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorGroundEvening
            /// </summary>
            public static readonly Guid purolatorGround_Evening = new Guid("9B205FE2-4A1F-40f3-9688-3C2F7EF839C9");
            #endregion
            #region INTERNATIONAL types
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressInternational
            /// </summary>
            public static readonly Guid purolatorExpressInternational = new Guid("7036A441-04D1-4c32-BC5A-77207389DEFA");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressInternational9AM
            /// </summary>
            public static readonly Guid purolatorExpressInternational_9AM = new Guid("3B2B395D-3CDA-4d7b-8B1A-5E7ED42233CC");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressInternational10:30AM
            /// </summary>
            public static readonly Guid purolatorExpressInternational_1030AM = new Guid("C9C7B0D9-6027-474f-A94C-4F35CE786059");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressInternational12:00
            /// </summary>
            public static readonly Guid purolatorExpressInternational_12 = new Guid("95689493-DB88-4ba2-B3BC-0F77140AB8B9");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressEnvelopeInternational
            /// </summary>
            public static readonly Guid purolatorExpressInternationalEnvelope = new Guid("211743C1-A0A0-4002-988B-26636BAB3E71");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressInternationalEnvelope9AM
            /// </summary>
            public static readonly Guid purolatorExpressInternationalEnvelope_9AM = new Guid("C1E210F2-E97A-44c4-8291-47BEFF238074");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressInternationalEnvelope10:30AM
            /// </summary>
            public static readonly Guid purolatorExpressInternationalEnvelope_1030AM = new Guid("685F7503-84E1-48f1-B6B3-0DD953F3D1AD");
            /// <summary>
            /// GUID Code for Service Type: PurolatorExpressInternationalEnvelope12:00
            /// </summary>
            public static readonly Guid purolatorExpressInternationalEnvelope_12 = new Guid("7303ED7E-9BE8-4a0d-9A06-71C1CFAED6BA");
            /// <summary>
            /// GUID Code for Service Type: PurolatorExpressBoxInternational
            /// </summary>
            public static readonly Guid purolatorExpressInternationalBox = new Guid("1A24826C-3332-4653-BB6D-DD2674CDEDF2");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressInternationalBox9AM
            /// </summary>
            public static readonly Guid purolatorExpressInternationalBox_9AM = new Guid("D748D95C-73FB-4192-A2BC-6364005E8D93");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressInternationalBox10:30AM
            /// </summary>
            public static readonly Guid purolatorExpressInternationalBox_1030AM = new Guid("9B55CFE4-7F1C-44c8-A03A-0B74307D5B57");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressInternationalBox12:00
            /// </summary>
            public static readonly Guid purolatorExpressInternationalBox_12 = new Guid("02A4F131-2ACC-407f-8C4F-BA98AB377A43");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressPackInternational
            /// </summary>
            public static readonly Guid purolatorExpressInternationalPack = new Guid("315539B8-22EF-463e-A46D-524BFB9B6369");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressInternationalPack9AM
            /// </summary>
            public static readonly Guid purolatorExpressInternationalPack_9AM = new Guid("A9E4B5A4-566B-4cca-BEDE-00690286566E");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressInternationalPack10:30AM
            /// </summary>
            public static readonly Guid purolatorExpressInternationalPack_1030AM = new Guid("70205D69-C20E-4ea4-909A-1492877ECB33");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorExpressInternationalPack12:00
            /// </summary>
            public static readonly Guid purolatorExpressInternationalPack_12 = new Guid("33D3E27B-E80D-49a9-A75C-453C324382D6");
            /// <summary>
            /// GUID Code for Service Type:  PurolatorGroundDistribution
            /// </summary>
            public static readonly Guid purolatorGroundDistribution = new Guid("C28F53D3-F884-4602-A22D-AC09E9641F5A");
            #endregion
            #region SERVICETYPE LISTS
            /// <summary>
            /// Builds a new list of the 20 domestic ids on each call, so callers may change it
            /// freely; ValidateServiceTypeToAddresses tests membership in it first.
            /// </summary>
            public static List<Guid> GetCAServiceTypes()
            {
                return new List<Guid>() 
                {
                    purolatorExpress,
                    purolatorExpress_9AM, 
                    purolatorExpress_1030AM, 
                    purolatorExpress_Evening, 
                    purolatorExpressEnvelope,
                    purolatorExpressEnvelope_9AM, 
                    purolatorExpressEnvelope_1030AM, 
                    purolatorExpressEnvelope_Evening, 
                    purolatorExpressPack, 
                    purolatorExpressPack_9AM, 
                    purolatorExpressPack_1030AM, 
                    purolatorExpressPack_Evening, 
                    purolatorExpressBox, 
                    purolatorExpressBox_9AM, 
                    purolatorExpressBox_1030AM, 
                    purolatorExpressBox_Evening, 
                    purolatorGround, 
                    purolatorGround_9AM        , 
                    purolatorGround_1030AM     , 
                    purolatorGround_Evening    
                };
            }

            /// <summary>
            /// New list of the 17 cross-border ids, tested only when the id is not in the domestic
            /// list.
            /// </summary>
            public static List<Guid> GetUSServiceTypes()
            {
                return new List<Guid>() 
                {
                    purolatorExpressUS             ,
                    purolatorExpressUS_9AM         ,
                    purolatorExpressUS_1030AM      ,
                    purolatorExpressUS_12          ,
                    purolatorExpressUSEnvelope     ,
                    purolatorExpressUSEnvelope_9AM ,
                    purolatorExpressUSEnvelope_1030AM,
                    purolatorExpressUSEnvelope_12  ,
                    purolatorExpressUSPack         ,
                    purolatorExpressUSPack_9AM     ,
                    purolatorExpressUSPack_1030AM  ,
                    purolatorExpressUSPack_12      ,
                    purolatorExpressUSBox          ,
                    purolatorExpressUSBox_9AM      ,
                    purolatorExpressUSBox_1030AM   ,
                    purolatorExpressUSBox_12       ,
                    purolatorGroundUS   
                };
            }

            /// <summary>
            /// New list of the 17 international ids.
            /// </summary>
            public static List<Guid> GetIntServiceTypes()
            {
                return new List<Guid>() 
                {
                    purolatorExpressInternational             ,
                    purolatorExpressInternational_9AM         ,
                    purolatorExpressInternational_1030AM      ,
                    purolatorExpressInternational_12          ,
                    purolatorExpressInternationalEnvelope     ,
                    purolatorExpressInternationalEnvelope_9AM ,
                    purolatorExpressInternationalEnvelope_1030AM,
                    purolatorExpressInternationalEnvelope_12  ,
                    purolatorExpressInternationalPack         ,
                    purolatorExpressInternationalPack_9AM     ,
                    purolatorExpressInternationalPack_1030AM  ,
                    purolatorExpressInternationalPack_12      ,
                    purolatorExpressInternationalBox          ,
                    purolatorExpressInternationalBox_9AM      ,
                    purolatorExpressInternationalBox_1030AM   ,
                    purolatorExpressInternationalBox_12       ,
                    purolatorGroundDistribution        
                };
            }
            #endregion
        }

        public enum pickupType
        {
            PreSchedule,
            DropOff
        }

        #endregion

        /// <summary>
        /// Created in the constructor and returned by every PackagingProvider read.
        /// </summary>
        private readonly PurolatorPackagingProvider _packagingProvider;

        public PurolatorShippingService() : base(ResourceFiles.PurolatorShippingService.ServiceName)
        {
            _packagingProvider = new PurolatorPackagingProvider(this);
        }

        /// <summary>
        /// Must run before any request: every builder and proxy factory reads
        /// _configurationSettings, and ServiceIsSetToScheduleShipment reports false until it is
        /// set. Returns this for chaining.
        /// </summary>
        public IShippingService Initialize(Guid serviceId, IDbConnection con)
        {
            _serviceId = serviceId;
            _configurationSettings = GetConfigurationSettings(serviceId, con);
            return this;
        }

        public override DataTable CreateDefaultConfiguration(Guid serviceId)
        {
            // A new service starts with these seventeen rows; yes/no defaults are stored as the
            // strings from true.ToString() and false.ToString(), and the duty currency starts as
            // CAD.
            DataTable dt = CreateEmptyConfigurationTable();

            AddNewConfigurationRow(serviceId, dt, ConfigKey_developerKey, ResourceFiles.PurolatorShippingService.SettingName_DeveloperKey, string.Empty);
            AddNewConfigurationRow(serviceId, dt, ConfigKey_Password, ResourceFiles.PurolatorShippingService.SettingName_DeveloperPassword, string.Empty);
            AddNewConfigurationRow(serviceId, dt, ConfigKey_AccountNo, ResourceFiles.PurolatorShippingService.SettingName_AccountNumber, string.Empty);
            // Scheduling is allowed by default, and the test-service flag starts at No, so a fresh
            // configuration points at the live hosts.
            AddNewConfigurationRow(serviceId, dt, ConfigKey_ServiceSchedulesShipments, ResourceFiles.Common.SettingName_AllowServiceToScheduleShipments, true.ToString(), CustomDataTypes.YesNo);
            AddNewConfigurationRow(serviceId, dt, ConfigKey_useTest, ResourceFiles.Common.SettingName_UseTestService, false.ToString(), CustomDataTypes.YesNo);
            // The pickup type starts empty; the builders only recognise the texts DropOff and
            // PreScheduled.
            AddNewConfigurationRow(serviceId, dt, ConfigKey_pickupType, ResourceFiles.PurolatorShippingService.SettingName_PickupType, string.Empty);
            AddNewConfigurationRow(serviceId, dt, ConfigKey_BillDutiesToReceiver, ResourceFiles.PurolatorShippingService.SettingName_BillDutiesToReceiver, true.ToString(), CustomDataTypes.YesNo);
            AddNewConfigurationRow(serviceId, dt, ConfigKey_PreferredUSGroundBroker, ResourceFiles.PurolatorShippingService.SettingName_PreferredUSGroundBroker, string.Empty);
            AddNewConfigurationRow(serviceId, dt, ConfigKey_DutiesCurrency, ResourceFiles.PurolatorShippingService.SettingName_DutiesCurrency, "CAD");
            AddNewConfigurationRow(serviceId, dt, ConfigKey_PrintDocumentType, ResourceFiles.PurolatorShippingService.SettingName_PrintDocumentType, "");
            AddNewConfigurationRow(serviceId, dt, ConfigKey_UseImperialUnitsForWeight, ResourceFiles.PurolatorShippingService.SettingName_UseImperialUnitsForWeight, false.ToString(), CustomDataTypes.YesNo);
            // Minimum-weight adjustment starts on and imperial units off, so a new service sends
            // kilograms with any weight under 1 raised to 1.
            AddNewConfigurationRow(serviceId, dt, ConfigKey_AdjustForMinWeight, ResourceFiles.PurolatorShippingService.SettingName_AdjustForMinWeight, true.ToString(), CustomDataTypes.YesNo);
            AddNewConfigurationRow(serviceId, dt, ConfigKey_OriginSignatureNotRequired, ResourceFiles.PurolatorShippingService.SettingName_OriginSignatureNotRequired, false.ToString(),CustomDataTypes.YesNo);
            AddNewConfigurationRow(serviceId, dt, ConfigKey_RequestFCCDocuments, ResourceFiles.PurolatorShippingService.SettingName_RequestFCCDocuments, false.ToString(), CustomDataTypes.YesNo);
            AddNewConfigurationRow(serviceId, dt, ConfigKey_RequestFDADocuments, ResourceFiles.PurolatorShippingService.SettingName_RequestFDADocuments, false.ToString(), CustomDataTypes.YesNo);
            AddNewConfigurationRow(serviceId, dt, ConfigKey_RequestNAFTADocuments, ResourceFiles.PurolatorShippingService.SettingName_RequestNAFTADocuments, false.ToString(), CustomDataTypes.YesNo);
            AddNewConfigurationRow(serviceId, dt, ConfigKey_RequestCommercialInvoice, ResourceFiles.PurolatorShippingService.SettingName_RequestCommercialInvoice, false.ToString(), CustomDataTypes.YesNo);
            

            return dt;
        }

        public override void ValidateConfiguration(DataTable settings)
        {
            // Commits the table's pending edits first, so the rows added below are its only
            // pending changes.
            settings.AcceptChanges();

            // Snapshot of the existing keys, taken before any rows are added; only used for the
            // ContainsKey tests.
            Dictionary<String, String> configurationSettings = GetConfigurationAsLookup(settings);

            // Each missing key is added with the same default as in CreateDefaultConfiguration,
            // except the test flag, which is added here as Yes while a new configuration starts it
            // at No.
            if (!configurationSettings.ContainsKey(ConfigKey_developerKey)) AddNewConfigurationRow(settings, ConfigKey_developerKey, ResourceFiles.PurolatorShippingService.SettingName_DeveloperKey, string.Empty);
            if (!configurationSettings.ContainsKey(ConfigKey_Password)) AddNewConfigurationRow(settings, ConfigKey_Password, ResourceFiles.PurolatorShippingService.SettingName_DeveloperPassword, string.Empty);
            if (!configurationSettings.ContainsKey(ConfigKey_AccountNo)) AddNewConfigurationRow(settings, ConfigKey_AccountNo, ResourceFiles.PurolatorShippingService.SettingName_AccountNumber, string.Empty);
            if (!configurationSettings.ContainsKey(ConfigKey_useTest)) AddNewConfigurationRow(settings, ConfigKey_useTest, ResourceFiles.Common.SettingName_UseTestService, true.ToString(),  CustomDataTypes.YesNo);
            if (!configurationSettings.ContainsKey(ConfigKey_pickupType)) AddNewConfigurationRow(settings, ConfigKey_pickupType, ResourceFiles.PurolatorShippingService.SettingName_PickupType, string.Empty);
            if (!configurationSettings.ContainsKey(ConfigKey_ServiceSchedulesShipments)) AddNewConfigurationRow(settings, ConfigKey_ServiceSchedulesShipments, ResourceFiles.Common.SettingName_AllowServiceToScheduleShipments, true.ToString(), CustomDataTypes.YesNo);
            if (!configurationSettings.ContainsKey(ConfigKey_BillDutiesToReceiver)) AddNewConfigurationRow(settings, ConfigKey_BillDutiesToReceiver, ResourceFiles.PurolatorShippingService.SettingName_BillDutiesToReceiver, true.ToString(), CustomDataTypes.YesNo);
            if (!configurationSettings.ContainsKey(ConfigKey_PreferredUSGroundBroker)) AddNewConfigurationRow(settings, ConfigKey_PreferredUSGroundBroker, ResourceFiles.PurolatorShippingService.SettingName_PreferredUSGroundBroker, string.Empty);
            if (!configurationSettings.ContainsKey(ConfigKey_DutiesCurrency)) AddNewConfigurationRow(settings, ConfigKey_DutiesCurrency, ResourceFiles.PurolatorShippingService.SettingName_DutiesCurrency, "CAD");
            if (!configurationSettings.ContainsKey(ConfigKey_PrintDocumentType)) AddNewConfigurationRow(settings, ConfigKey_PrintDocumentType, ResourceFiles.PurolatorShippingService.SettingName_PrintDocumentType, string.Empty);
            if (!configurationSettings.ContainsKey(ConfigKey_OriginSignatureNotRequired)) AddNewConfigurationRow(settings, ConfigKey_OriginSignatureNotRequired, ResourceFiles.PurolatorShippingService.SettingName_OriginSignatureNotRequired, false.ToString(), CustomDataTypes.YesNo);
            if (!configurationSettings.ContainsKey(ConfigKey_UseImperialUnitsForWeight)) AddNewConfigurationRow(settings, ConfigKey_UseImperialUnitsForWeight, ResourceFiles.PurolatorShippingService.SettingName_UseImperialUnitsForWeight, false.ToString(), CustomDataTypes.YesNo);
            if (!configurationSettings.ContainsKey(ConfigKey_AdjustForMinWeight)) AddNewConfigurationRow(settings, ConfigKey_AdjustForMinWeight, ResourceFiles.PurolatorShippingService.SettingName_AdjustForMinWeight, true.ToString(), CustomDataTypes.YesNo);
            if (!configurationSettings.ContainsKey(ConfigKey_RequestCommercialInvoice)) AddNewConfigurationRow(settings, ConfigKey_RequestCommercialInvoice, ResourceFiles.PurolatorShippingService.SettingName_RequestCommercialInvoice, false.ToString(), CustomDataTypes.YesNo);
            if (!configurationSettings.ContainsKey(ConfigKey_RequestFCCDocuments)) AddNewConfigurationRow(settings, ConfigKey_RequestFCCDocuments, ResourceFiles.PurolatorShippingService.SettingName_RequestFCCDocuments, false.ToString(), CustomDataTypes.YesNo);
            if (!configurationSettings.ContainsKey(ConfigKey_RequestFDADocuments)) AddNewConfigurationRow(settings, ConfigKey_RequestFDADocuments, ResourceFiles.PurolatorShippingService.SettingName_RequestFDADocuments, false.ToString(), CustomDataTypes.YesNo);
            if (!configurationSettings.ContainsKey(ConfigKey_RequestNAFTADocuments)) AddNewConfigurationRow(settings, ConfigKey_RequestNAFTADocuments, ResourceFiles.PurolatorShippingService.SettingName_RequestNAFTADocuments, false.ToString(), CustomDataTypes.YesNo);
            

            // Every key outside this list is removed. ServerUrl is kept when present but never
            // added, so the host override stays opt-in; all other keys here are both added when
            // missing and kept.
            List<string> requiredSettings = new List<string>() { 
                ConfigKey_AccountNo  , 
                ConfigKey_developerKey, 
                ConfigKey_Password, 
                ConfigKey_ServiceSchedulesShipments, 
                ConfigKey_useTest,
                ConfigKey_pickupType,
                ConfigKey_BillDutiesToReceiver,
                ConfigKey_PreferredUSGroundBroker,
                ConfigKey_DutiesCurrency,
                ConfigKey_PrintDocumentType,
                ConfigKey_OriginSignatureNotRequired,
                ConfigKey_UseImperialUnitsForWeight,
                ConfigKey_AdjustForMinWeight,
                ConfigKey_RequestCommercialInvoice,
                ConfigKey_RequestFCCDocuments,
                ConfigKey_RequestFDADocuments,
                ConfigKey_RequestNAFTADocuments,
                ConfigKey_ServerUrl
            };
            RemoveInvalidConfigurationSettings(settings, requiredSettings);
        }

        #region ShippingServiceBase abstract members

        #region IPackagingProvider members
        public override IPackagingProvider PackagingProvider
        {
            get { return _packagingProvider; }
        }
        #endregion

        /// <summary>
        /// Registers all 54 service types. The fifth argument is the code that ServiceTypeCode
        /// later returns and BuildShipmentProxy sends as ServiceID; the excluded lists in both
        /// SetOriginSignatureNotRequired methods compare against these same strings, so a code
        /// changed here must change there too.
        /// </summary>
        protected override void ProvideShippingServiceTypes(DataTable dt)
        {
            #region CA domestic
            RegisterServiceType(dt, ServiceTypes.purolatorExpress, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpress, "PurolatorExpress", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpress_9AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpress_9AM, "PurolatorExpress9AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpress_1030AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpress_1030AM, "PurolatorExpress10:30AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpress_Evening, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpress_Evening, "PurolatorExpressEvening", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressEnvelope, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressEnvelope, "PurolatorExpressEnvelope", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressEnvelope_9AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressEnvelope_9AM, "PurolatorExpressEnvelope9AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressEnvelope_1030AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressEnvelope_1030AM, "PurolatorExpressEnvelope10:30AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressEnvelope_Evening, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressEnvelope_Evening, "PurolatorExpressEnvelopeEvening", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressPack, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressPack, "PurolatorExpressPack", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressPack_9AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressPack_9AM, "PurolatorExpressPack9AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressPack_1030AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressPack_1030AM, "PurolatorExpressPack10:30AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressPack_Evening, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressPack_Evening, "PurolatorExpressPackEvening", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressBox, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressBox, "PurolatorExpressBox", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressBox_9AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressBox_9AM, "PurolatorExpressBox9AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressBox_1030AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressBox_1030AM, "PurolatorExpressBox10:30AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressBox_Evening, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressBox_Evening, "PurolatorExpressBoxEvening", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorGround, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorGround, "PurolatorGround", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorGround_9AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorGround_9AM, "PurolatorGround9AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorGround_1030AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorGround_1030AM, "PurolatorGround10:30AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorGround_Evening, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorGround_Evening, "PurolatorGroundEvening", true, true);
            #endregion
            #region US domestic
            // Cross-border codes use two orderings, e.g. PurolatorExpressEnvelopeU.S. next to
            // PurolatorExpressU.S.Envelope9AM; the strings are sent as written, so keep them
            // exact.
            RegisterServiceType(dt, ServiceTypes.purolatorExpressUS, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressUS, "PurolatorExpressU.S.", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressUS_9AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressUS_9AM, "PurolatorExpressU.S.9AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressUS_1030AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressUS_1030AM, "PurolatorExpressU.S.10:30AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressUS_12, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressUS_12PM, "PurolatorExpressU.S.12:00", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressUSEnvelope, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressUSEnvelope, "PurolatorExpressEnvelopeU.S.", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressUSEnvelope_9AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressUSEnvelope_9AM, "PurolatorExpressU.S.Envelope9AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressUSEnvelope_1030AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressUSEnvelope_1030AM, "PurolatorExpressU.S.Envelope10:30AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressUSEnvelope_12, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressUSEnvelope_12PM, "PurolatorExpressU.S.Envelope12:00", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressUSPack, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressUSPack, "PurolatorExpressPackU.S.", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressUSPack_9AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressUSPack_9AM, "PurolatorExpressU.S.Pack9AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressUSPack_1030AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressUSPack_1030AM, "PurolatorExpressU.S.Pack10:30AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressUSPack_12, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressUSPack_12PM, "PurolatorExpressU.S.Pack12:00", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressUSBox, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressUSBox, "PurolatorExpressBoxU.S.", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressUSBox_9AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressUSBox_9AM, "PurolatorExpressU.S.Box9AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressUSBox_1030AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressUSBox_1030AM, "PurolatorExpressU.S.Box10:30AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressUSBox_12, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressUSBox_12PM, "PurolatorExpressU.S.Box12:00", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorGroundUS, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorGroundUS, "PurolatorGroundU.S.", true, true);
            #endregion
            #region INTERNATIONAL types
            // International codes follow the same mixed naming; the ground product is registered
            // as PurolatorGroundDistribution.
            RegisterServiceType(dt, ServiceTypes.purolatorExpressInternational, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressInternational, "PurolatorExpressInternational", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressInternational_9AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressInternational_9AM, "PurolatorExpressInternational9AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressInternational_1030AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressInternational_1030AM, "PurolatorExpressInternational10:30AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressInternational_12, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressInternational_12PM, "PurolatorExpressInternational12:00", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressInternationalEnvelope, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressInternationalEnvelope, "PurolatorExpressEnvelopeInternational", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressInternationalEnvelope_9AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressInternationalEnvelope_9AM, "PurolatorExpressInternationalEnvelope9AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressInternationalEnvelope_1030AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressInternationalEnvelope_1030AM, "PurolatorExpressInternationalEnvelope10:30AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressInternationalEnvelope_12, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressInternationalEnvelope_12PM, "PurolatorExpressInternationalEnvelope12:00", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressInternationalPack, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressInternationalPack, "PurolatorExpressPackInternational", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressInternationalPack_9AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressInternationalPack_9AM, "PurolatorExpressInternationalPack9AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressInternationalPack_1030AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressInternationalPack_1030AM, "PurolatorExpressInternationalPack10:30AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressInternationalPack_12, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressInternationalPack_12PM, "PurolatorExpressInternationalPack12:00", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressInternationalBox, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressInternationalBox, "PurolatorExpressBoxInternational", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressInternationalBox_9AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressInternationalBox_9AM, "PurolatorExpressInternationalBox9AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressInternationalBox_1030AM, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressInternationalBox_1030AM, "PurolatorExpressInternationalBox10:30AM", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorExpressInternationalBox_12, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorExpressInternationalBox_12PM, "PurolatorExpressInternationalBox12:00", true, true);
            RegisterServiceType(dt, ServiceTypes.purolatorGroundDistribution, Name, ResourceFiles.PurolatorShippingService.ServiceType_PurolatorGroundDistribution, "PurolatorGroundDistribution", true, true);
            #endregion
        }

        #endregion
        
        #region IShippingQuoteService members

        
        /// <summary>
        /// Domestic and international quotes are both offered and share one implementation.
        /// </summary>
        public bool ProvidesDomesticRateRequest
        {
            get { return true; }
        }

        
        public bool ProvidesInternationalRateRequest
        {
            get { return true; }
        }

        /// <summary>
        /// Upper-cases both countries before comparing, so ca and CA match; both Country values
        /// must be non-null.
        /// </summary>
        public bool IsDomesticRateRequest(Address senderAddress, Address destinationAddress)
        {
            return StringEx.Equals(senderAddress.Country.ToUpper(), destinationAddress.Country.ToUpper());
        }

        /// <summary>
        /// Returns the first problem found as a resource message, or an empty string. Address
        /// checks run before the service-type checks, so an address problem is reported even for a
        /// service type that would also be refused.
        /// </summary>
        public string ValidateServiceTypeToAddresses(
            ShippingServiceBase.ShippingServiceTypeConfiguration serviceTypeConfig, Address sender, Address destination)
        {
            // Sender Verification
            if (Validation.Null(sender)) return ResourceFiles.Common.Missing_SendersAddress;
            // The sender's country is required and is upper-cased by the checks below, so it must
            // be present before them.
            if (Validation.Empty(sender.Country)) return ResourceFiles.Common.Missing_SenderCountryCode;
            // Zip code can be null at both end's for some shipping services
            if (StringEx.Equals(sender.Country.ToUpper(), "US") || StringEx.Equals(sender.Country.ToUpper(), "CA") )
            {
                // Only US and CA senders must have a postal code; for other countries it may be
                // blank.
                if (Validation.Empty(sender.PostalCode)) return ResourceFiles.Common.Missing_SendersPostalCode;
            }
            // The street number is the text before the first space, or the whole street when there
            // is none, the same split SetShipmentSenderAddress uses when building the request;
            // sender.Street must be non-null.
            int spaceposition = sender.Street.IndexOf(" ");
            String streetnumb = spaceposition < 0 ? sender.Street : sender.Street.Substring(0, spaceposition);
            if (!Validation.Null(streetnumb))
            {
                // IsValidStreetNumber accepts up to six digits, dots and hyphens: 123 Main St
                // passes with 123, while 123A Main St, or a street that starts with a word, is
                // refused.
                if (IsValidStreetNumber(streetnumb) == true)
                {
                }
                else return ResourceFiles.PurolatorShippingService.Exception_InvalidSenderStreetNumber;
            }
            // Destination Verification
            if (Validation.Empty(destination)) return ResourceFiles.Common.Missing_DestinationAddress;
            if (Validation.Empty(destination.Country)) return ResourceFiles.Common.Missing_DestinationCountryCode;
            if (StringEx.Equals(destination.Country.ToUpper(), "US") || StringEx.Equals(destination.Country.ToUpper(), "CA") )
            {
                // The destination postal code is likewise required only for US and CA.
                if (Validation.Empty(destination.PostalCode)) return ResourceFiles.Common.Missing_DestinationPostalCode;
            }

            // Service Type Verification
            if (ServiceTypes.GetCAServiceTypes().Contains(serviceTypeConfig.Id))
            {
                // The inner test lists the same twenty ids as GetCAServiceTypes, so every domestic
                // id goes on to the country check.
                if ((serviceTypeConfig.Id == ServiceTypes.purolatorExpress) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpress_9AM) ||
                    (serviceTypeConfig.Id == ServiceTypes.purolatorExpress_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpress_Evening) ||
                    (serviceTypeConfig.Id == ServiceTypes.purolatorExpressEnvelope) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressEnvelope_9AM) ||
                    (serviceTypeConfig.Id == ServiceTypes.purolatorExpressEnvelope_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressEnvelope_Evening) ||
                    (serviceTypeConfig.Id == ServiceTypes.purolatorExpressPack) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressPack_9AM) ||
                    (serviceTypeConfig.Id == ServiceTypes.purolatorExpressPack_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressPack_Evening) ||
                    (serviceTypeConfig.Id == ServiceTypes.purolatorExpressBox) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressBox_9AM) ||
                    (serviceTypeConfig.Id == ServiceTypes.purolatorExpressBox_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressBox_Evening) ||
                    (serviceTypeConfig.Id == ServiceTypes.purolatorGround) || (serviceTypeConfig.Id == ServiceTypes.purolatorGround_9AM) ||
                    (serviceTypeConfig.Id == ServiceTypes.purolatorGround_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorGround_Evening) 
                    )
                {
                    // Both ends must be CA: the upper-cased countries are joined and compared with
                    // CACA, so a US sender to a CA receiver (USCA) is refused. Object.Equals on
                    // two strings compares their text.
                    if (!Equals(sender.Country.ToUpper() + destination.Country.ToUpper(), "CACA"))
                        return ResourceFiles.PurolatorShippingService.Exception_DestinationCAonly;
                }
            }
            else if (ServiceTypes.GetUSServiceTypes().Contains(serviceTypeConfig.Id))
            {
                // The inner test lists the same seventeen ids as GetUSServiceTypes.
                if ((serviceTypeConfig.Id == ServiceTypes.purolatorExpressUS) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUS_9AM) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUS_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUS_12) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSEnvelope) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSEnvelope_9AM) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSEnvelope_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSEnvelope_12) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSPack) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSPack_9AM) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSPack_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSPack_12) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSBox) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSBox_9AM) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSBox_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSBox_12) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorGroundUS))
                {
                    // Cross-border services refuse only a CA destination; a US or any other
                    // destination passes, and the sender country is not checked.
                    if (StringEx.Equals(destination.Country.ToUpper(), "CA"))
                        return ResourceFiles.Common.Exception_DestinationMustBeUS;
                }
            }
            else
            {
                // Ids in neither list land here. Only the 17 international ids are checked, and
                // any other id passes with no service-type rule.
                if ((serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternational) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternational_9AM) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternational_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternational_12) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalEnvelope) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalEnvelope_9AM) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalEnvelope_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalEnvelope_12) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalPack) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalPack_9AM) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalPack_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalPack_12) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalBox) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalBox_9AM) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalBox_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalBox_12) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorGroundDistribution))
                {
                    // International services refuse CA and US destinations.
                    if (StringEx.Equals(destination.Country.ToUpper(), "CA") || StringEx.Equals(destination.Country.ToUpper(), "US"))
                        return ResourceFiles.PurolatorShippingService.Exception_DestinationINTonly;
                }
                
            }
            return string.Empty;
        }

        /// <summary>
        /// Sends one GetFullEstimate call per package and merges the answers into one result. A
        /// null or empty list gives null, not an empty result.
        /// </summary>
        public RateEstimateResult GetDomesticRateQuote(List<Package> packages)
        {
            if (Validation.Null(packages) || packages.Count == 0) return null;

            // One proxy, and so one request reference, serves every package in this call.
            EstimateRef.EstimatingService proxy = CreateEstimatingService();

            // The request container is reused: its Shipment is replaced at the start of each
            // iteration, so nothing from the previous package reaches the next call.
            EstimateRef.GetFullEstimateRequestContainer request = new EstimateRef.GetFullEstimateRequestContainer();
            
            EstimateRef.GetFullEstimateResponseContainer response;
            RateEstimateResult result = new RateEstimateResult();

            foreach (Package package in packages)
            {
                try
                {
                    Package currentPackage = package;
                    // The builder reads the settings on every call, so each package uses the
                    // current weight, pickup and signature settings.
                    request.Shipment = BuildRateEstimateProxy(currentPackage);
                    
                    response = proxy.GetFullEstimate(request);
                    // Errors reported by the service are added as "description [code: code]" but
                    // do not stop estimates in the same response from being read.
                    if ((response.ResponseInformation.Errors != null) && (response.ResponseInformation.Errors.Length > 0))
                    {
                        foreach (EstimateRef.Error err in response.ResponseInformation.Errors)
                        {
                            result.ErrorMessages.Add(string.Format("{0} [code: {1}]", err.Description, err.Code));
                        }
                    }
                    // Each estimate returned makes its own AddPackageResult call with one
                    // PostageResult for the same package, so a response with two estimates adds
                    // two entries for it. TotalPrice is the rate and no service name is set.
                    EstimateRef.ShipmentEstimate[] estimates = response.ShipmentEstimates;
                    if ((estimates != null) && (estimates.Length > 0))
                    {
                        foreach (EstimateRef.ShipmentEstimate estimate in estimates)
                        {
                            List<PostageResult> estimatesPerPackage = new List<PostageResult>();

                            PostageResult postage = new PostageResult();
                            postage.Rate = estimate.TotalPrice;
                            estimatesPerPackage.Add(postage);

                            result.AddPackageResult(currentPackage, estimatesPerPackage);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception while building or sending one package, such as a transport
                    // failure, is recorded as its message and the loop continues with the next
                    // package.
                    result.ErrorMessages.Add(ex.Message);
                }
            }

            return result;
        }

        public RateEstimateResult GetInternationalRateQuote(List<Package> packages)
        {
            // International quotes go through the same per-package estimating call.
            return GetDomesticRateQuote(packages);
        }

        /// <summary>
        /// Maps one Package to the estimating service's Shipment: addresses, service code, weight,
        /// a single piece, sender-paid billing against the account number, pickup type and the
        /// optional origin-signature option.
        /// </summary>
        private EstimateRef.Shipment BuildRateEstimateProxy(Package p)
        {
            EstimateRef.Shipment shipment = new EstimateRef.Shipment();

            // Set the Shipment Sender
            shipment.SenderInformation = new EstimateRef.SenderInformation();
            shipment.SenderInformation.Address = SetSenderAddress(p);

            // Set the Shipment Receiver
            shipment.ReceiverInformation = new EstimateRef.ReceiverInformation();
            shipment.ReceiverInformation.Address = SetReceiverAddress(p);

            // Set the Package Information
            shipment.PackageInformation = new EstimateRef.PackageInformation();
            // The package's ServiceType string is sent unchanged as ServiceID and is also what
            // SetOriginSignatureNotRequiredOptionForRateEstimate compares with its list.
            shipment.PackageInformation.ServiceID = p.ServiceType;
            shipment.PackageInformation.Description = p.ContentsDescription;
            // Weight
            shipment.PackageInformation.TotalWeight = new EstimateRef.TotalWeight();

            // Both flags are read from the loaded settings on each call: pounds default to off and
            // the minimum-weight adjustment to on.
            bool weightInPounds = GetConfigurationSetting(_configurationSettings, ConfigKey_UseImperialUnitsForWeight, false);
            bool adjustForMinWeight = GetConfigurationSetting(_configurationSettings, ConfigKey_AdjustForMinWeight, true);

            // The total weight is a whole number in the chosen unit, rounded half away from zero:
            // 2.5 kg becomes 3 and 2.4 kg becomes 2. ConvertEx.ToInt turns the rounded value into
            // the integer field.
            shipment.PackageInformation.TotalWeight.Value = ConvertEx.ToInt(Math.Round(p.Weight.GetTotalWeight(weightInPounds ? WeightUnits.Pounds: WeightUnits.Kilograms), 0, MidpointRounding.AwayFromZero));
            // With the adjustment on, a total that rounds below 1, such as 0.4 kg rounding to 0,
            // is sent as 1; with it off, the 0 is sent.
            if(shipment.PackageInformation.TotalWeight.Value < 1 && adjustForMinWeight) shipment.PackageInformation.TotalWeight.Value = 1;
            shipment.PackageInformation.TotalWeight.WeightUnit = (weightInPounds) ? 
                EstimateRef.WeightUnit.lb : EstimateRef.WeightUnit.kg;
            
            // Each Package is always sent as exactly one piece. The piece carries a two-decimal
            // weight, so total and piece can differ: 2.4 kg gives total 2 and piece 2.4.
            shipment.PackageInformation.TotalPieces = 1;
            shipment.PackageInformation.PiecesInformation = new EstimateRef.Piece[1];
            shipment.PackageInformation.PiecesInformation[0] = SetPiece(p, weightInPounds, adjustForMinWeight);

            // Payment information
            shipment.PaymentInformation = new EstimateRef.PaymentInformation();
            shipment.PaymentInformation.PaymentType = EstimateRef.PaymentType.Sender;
            // The configured account number fills both the registered and the billing account, and
            // the sender pays.
            shipment.PaymentInformation.RegisteredAccountNumber = GetConfigurationSetting(_configurationSettings, ConfigKey_AccountNo, string.Empty);
            shipment.PaymentInformation.BillingAccountNumber = GetConfigurationSetting(_configurationSettings, ConfigKey_AccountNo, string.Empty);

            // Pickup information
            shipment.PickupInformation = new EstimateRef.PickupInformation();

            // A missing setting falls back to DropOff. Only the exact texts DropOff and
            // PreScheduled set PickupType; any other value leaves the proxy's default in place.
            string pt = GetConfigurationSetting(_configurationSettings, ConfigKey_pickupType, "DropOff").Trim();
            if (StringEx.Equals("DropOff", pt))
            {
                shipment.PickupInformation.PickupType = Evolution.API.ShippingServices.Purolator.EstimatingService_v1.PickupType.DropOff;
                shipment.OtherInformation = null;
            }
            else if (StringEx.Equals("PreScheduled", pt))
            {

                shipment.PickupInformation.PickupType = Evolution.API.ShippingServices.Purolator.EstimatingService_v1.PickupType.PreScheduled;
                shipment.OtherInformation = null;
            
            }

            // Runs last because it reads the ServiceID set above.
            SetOriginSignatureNotRequiredOptionForRateEstimate(shipment);

            return shipment;
        }

        /// <summary>
        /// Adds the OriginSignatureNotRequired option only when the setting is yes and the service
        /// code is not on the excluded list. The list holds 21 cross-border and international
        /// codes; codes not on it, including every domestic code, the cross-border 12:00 codes and
        /// the international 9AM and 10:30AM codes, get the option when the setting is yes.
        /// </summary>
        private void SetOriginSignatureNotRequiredOptionForRateEstimate(EstimateRef.Shipment shipment)
        {

            List<string> servicesWhichDoNotSupportOriginSignatureNotRequired = new List<string> 
            { 
                "PurolatorExpressU.S.", 
                "PurolatorExpressU.S.9AM", 
                "PurolatorExpressU.S.10:30AM", 
                "PurolatorExpressEnvelopeU.S.", 
                "PurolatorExpressU.S.Envelope9AM", 
                "PurolatorExpressU.S.Envelope10:30AM", 
                "PurolatorExpressPackU.S.", 
                "PurolatorExpressU.S.Pack9AM", 
                "PurolatorExpressU.S.Pack10:30AM", 
                "PurolatorExpressBoxU.S.", 
                "PurolatorExpressU.S.Box9AM", 
                "PurolatorExpressU.S.Box10:30AM", 
                "PurolatorGroundU.S.", 
                "PurolatorExpressInternational", 
                "PurolatorExpressInternational12:00", 
                "PurolatorExpressEnvelopeInternational", 
                "PurolatorExpressInternationalEnvelope12:00", 
                "PurolatorExpressPackInternational", 
                "PurolatorExpressInternationalPack12:00", 
                "PurolatorExpressBoxInternational", 
                "PurolatorExpressInternationalBox12:00"
            };

            // The list is checked first, so a listed code never gets the option whatever the
            // setting: PurolatorGroundU.S. is skipped while PurolatorExpress is eligible.
            if (servicesWhichDoNotSupportOriginSignatureNotRequired.Contains(shipment.PackageInformation.ServiceID)) return;

            // The default is No, so the option is only sent when the setting is explicitly yes.
            if (!GetConfigurationSetting(_configurationSettings, ConfigKey_OriginSignatureNotRequired, false)) return;

            // Replaces any OptionsInformation on the package with a single ID/value pair whose
            // value is the text True.
            EstimateRef.OptionsInformation info = new EstimateRef.OptionsInformation();
            info.Options = new EstimateRef.OptionIDValuePair[1];
            info.Options[0] = new EstimateRef.OptionIDValuePair();
            info.Options[0].ID = "OriginSignatureNotRequired";
            info.Options[0].Value = true.ToString();
            
            shipment.PackageInformation.OptionsInformation = info;

        }

        /// <summary>
        /// Copies the sender address field for field; unlike the shipping builder, it does not
        /// split out a street number or rename UK to GB.
        /// </summary>
        private static EstimateRef.Address SetSenderAddress(Package p)
        {
            EstimateRef.Address sender_address = new EstimateRef.Address()
            {
                StreetName = p.SenderAddress.Street,
                StreetAddress2 = p.SenderAddress.Street2,
                City = p.SenderAddress.City,
                Province = p.SenderAddress.State,
                Country = p.SenderAddress.Country,
                PostalCode = p.SenderAddress.PostalCode
            };
            return sender_address;
        }

        /// <summary>
        /// Receiver address for estimates; Province is only filled for CA and US.
        /// </summary>
        private static EstimateRef.Address SetReceiverAddress(Package p)
        {
            /*Only United States and Canada have valid values for receiver PROVINCE field*/
            EstimateRef.Address receiver_address = new EstimateRef.Address();

            receiver_address.StreetName = p.DestinationAddress.Street;
            receiver_address.StreetAddress2 = p.DestinationAddress.Street2;
            receiver_address.City = p.DestinationAddress.City;

            // String.Equals here is an exact, case-sensitive match, so a lower-case ca leaves
            // Province unset; Country must be non-null.
            if (p.DestinationAddress.Country.Equals("CA") || p.DestinationAddress.Country.Equals("US"))
            {
                receiver_address.Province = p.DestinationAddress.State;
            }

            receiver_address.Country = p.DestinationAddress.Country;
            receiver_address.PostalCode = p.DestinationAddress.PostalCode;

            return receiver_address;
        }

        /// <summary>
        /// Builds the single piece for an estimate from the package's weight and dimensions, in the
        /// unit and with the minimum chosen by the caller's settings.
        /// </summary>
        private static EstimateRef.Piece SetPiece(Package p, bool useImperialUnitsForWeight, bool adjustForMinWeight)
        {
            EstimateRef.Piece pkgpiece = new EstimateRef.Piece();

            // s.i.3802[evs0000018042]: If required below min weight then package using value of 1, otherwise calculate as normal.
            pkgpiece.Weight = new EstimateRef.Weight();
            // The piece weight keeps two decimals, rounded half away from zero: 0.4567 kg becomes
            // 0.46 and, with the adjustment on, is then raised to 1; 2.3449 becomes 2.34.
            pkgpiece.Weight.Value = Math.Round(p.Weight.GetTotalWeight(useImperialUnitsForWeight ? WeightUnits.Pounds : WeightUnits.Kilograms), 2, MidpointRounding.AwayFromZero);
            if (pkgpiece.Weight.Value < 1 && adjustForMinWeight) pkgpiece.Weight.Value = 1;
            pkgpiece.Weight.WeightUnit = (useImperialUnitsForWeight) ? 
                EstimateRef.WeightUnit.lb : EstimateRef.WeightUnit.kg;

            // Dimensions are sent only when present and not empty; otherwise Length, Width and
            // Height stay unset.
            if ((p.Dimensions != null) && (!p.Dimensions.IsEmpty()))
            {
                pkgpiece.Length = SetDimension(p.Dimensions.Length, p.Dimensions.SizeUnits);
                pkgpiece.Width = SetDimension(p.Dimensions.Width, p.Dimensions.SizeUnits);
                pkgpiece.Height = SetDimension(p.Dimensions.Height, p.Dimensions.SizeUnits);
            }

            return pkgpiece;
        }

        /// <summary>
        /// Converts one dimension to whole inches for imperial units or whole centimetres for
        /// metric ones, rounded half away from zero.
        /// </summary>
        private static EstimateRef.Dimension SetDimension(decimal value, SizeUnits units)
        {
            EstimateRef.Dimension Dim = new EstimateRef.Dimension();

            // Inches and feet are sent in inches; millimetres, centimetres and metres in
            // centimetres. A SizeUnits value outside these five matches no case and the Dimension
            // is returned as created.
            switch (units)
            {
                case SizeUnits.Inches:
                    Dim.DimensionUnit = EstimateRef.DimensionUnit.@in;
                    Dim.Value = ConvertEx.ToInt(Math.Round(PackageDimensions.Convert(units, SizeUnits.Inches, value), 0, MidpointRounding.AwayFromZero));
                    break;
                case SizeUnits.Feet:
                    Dim.DimensionUnit = EstimateRef.DimensionUnit.@in;
                    // 1.5 feet converts to 18 inches and 1.25 feet to 15.
                    Dim.Value = ConvertEx.ToInt(Math.Round(PackageDimensions.Convert(units, SizeUnits.Inches, value), 0, MidpointRounding.AwayFromZero));
                    break;
                case SizeUnits.Millimeters:
                    Dim.DimensionUnit = EstimateRef.DimensionUnit.cm;
                    // 255 mm is 25.5 cm and is sent as 26; 254 mm gives 25.
                    Dim.Value = ConvertEx.ToInt(Math.Round(PackageDimensions.Convert(units, SizeUnits.Centimeters, value), 0, MidpointRounding.AwayFromZero));
                    break;
                case SizeUnits.Centimeters:
                    Dim.DimensionUnit = EstimateRef.DimensionUnit.cm;
                    Dim.Value = ConvertEx.ToInt(Math.Round(PackageDimensions.Convert(units, SizeUnits.Centimeters, value), 0, MidpointRounding.AwayFromZero));
                    break;
                case SizeUnits.Meters:
                    Dim.DimensionUnit = EstimateRef.DimensionUnit.cm;
                    // 0.456 m is 45.6 cm and is sent as 46.
                    Dim.Value = ConvertEx.ToInt(Math.Round(PackageDimensions.Convert(units, SizeUnits.Centimeters, value), 0, MidpointRounding.AwayFromZero));
                    break;
            }

            return Dim;
        }
        #endregion

        #region IScheduleShipmentService members

        /// <summary>
        /// Scheduling is offered both domestically and internationally, scheduled shipments can be
        /// voided, and creating a shipment also provides a label.
        /// </summary>
        public bool ProvidesDomesticShipmentScheduling
        {
            get { return true; }
        }

        public bool ProvidesInternationalShipmentScheduling
        {
            get { return true; }
        }

        public bool AllowsVoidOfScheduledShipment
        {
            get { return true; }
        }

        public bool LabelProvidedByShipmentScheduling
        {
            get { return true; }
        }

        /// <summary>
        /// Determines if the shipment weight falls within the allowed shipment weights.
        /// </summary>
        /// <param name="totalWeight">The weight of the entire shipment for all packages.</param>
        /// <param name="serviceTypeConfig">The current service configuration for the selected shipping service.</param>
        /// <returns>True if the constraint is validated. False if the weight is outside of the serice's allowed range.</returns>
        public bool IsValidShipmentWeight(UnitWeight totalWeight, ShippingServiceBase.ShippingServiceTypeConfiguration serviceTypeConfig)
        {
            // Null arguments throw instead of returning false.
            if (Validation.Null(serviceTypeConfig))
            {
                throw new ShippingServiceException(Purolator_ServiceName, ResourceFiles.Common.Exception_ServiceTypeConfigIsNull);
            }
            if (Validation.Null(totalWeight))
            {
                throw new ShippingServiceException(Purolator_ServiceName, ResourceFiles.Common.Exception_TotalWeightOfShipmentIsNull);
            }

            // Domestic ids have no weight limit here and always pass.
            if ((serviceTypeConfig.Id == ServiceTypes.purolatorExpress) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpress_9AM) ||
                    (serviceTypeConfig.Id == ServiceTypes.purolatorExpress_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpress_Evening) ||
                    (serviceTypeConfig.Id == ServiceTypes.purolatorExpressEnvelope) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressEnvelope_9AM) ||
                    (serviceTypeConfig.Id == ServiceTypes.purolatorExpressEnvelope_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressEnvelope_Evening) ||
                    (serviceTypeConfig.Id == ServiceTypes.purolatorExpressPack) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressPack_9AM) ||
                    (serviceTypeConfig.Id == ServiceTypes.purolatorExpressPack_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressPack_Evening) ||
                    (serviceTypeConfig.Id == ServiceTypes.purolatorExpressBox) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressBox_9AM) ||
                    (serviceTypeConfig.Id == ServiceTypes.purolatorExpressBox_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressBox_Evening) ||
                    (serviceTypeConfig.Id == ServiceTypes.purolatorGround) || (serviceTypeConfig.Id == ServiceTypes.purolatorGround_9AM) ||
                    (serviceTypeConfig.Id == ServiceTypes.purolatorGround_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorGround_Evening)
                )
            {
                return true;
            }
            else if ((serviceTypeConfig.Id == ServiceTypes.purolatorExpressUS) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUS_9AM) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUS_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUS_12) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSEnvelope) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSEnvelope_9AM) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSEnvelope_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSEnvelope_12) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSPack) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSPack_9AM) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSPack_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSPack_12) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSBox) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSBox_9AM) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSBox_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressUSBox_12) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorGroundUS)
                )
            {
                // Cross-border ids allow a total of up to and including 68 kg: 68 passes and 68.1
                // fails. The weight is converted to kilograms whatever its own unit.
                return (totalWeight.GetTotalWeight(WeightUnits.Kilograms) <= 68);
            }
            else if ((serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternational) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternational_9AM) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternational_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternational_12) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalEnvelope) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalEnvelope_9AM) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalEnvelope_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalEnvelope_12) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalPack) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalPack_9AM) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalPack_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalPack_12) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalBox) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalBox_9AM) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalBox_1030AM) || (serviceTypeConfig.Id == ServiceTypes.purolatorExpressInternationalBox_12) ||
                        (serviceTypeConfig.Id == ServiceTypes.purolatorGroundDistribution)
                )
            {
                // International ids allow up to and including 32 kg: a 30 kg shipment passes and a
                // 33 kg one fails.
                return (totalWeight.GetTotalWeight(WeightUnits.Kilograms) <= 32);
            }
            else
            {
                // Any id outside the three groups throws, since no limit is known for it.
                throw new ShippingServiceException(Purolator_ServiceName, ResourceFiles.PurolatorShippingService.Exception_MissingServiceTypeCannotValidateWeight);
            }

        }

        /// <summary>
        /// Returns true only when errorMessages ends up empty, so messages the caller passed in
        /// also make it fail.
        /// </summary>
        public bool ValidateShipmentInformation(ShipmentInformation shipment, IList<string> errorMessages)
        {
            // The one-package rule runs locally first, and its messages stop the remote call.
            ShipmentValidationRules.ValidateShipmentHasOnlyOnePackage(shipment, errorMessages);

            // Also returns false when the caller's list already held messages, without contacting
            // the service.
            if (errorMessages.Count > 0) return false;
                        
            try
            {   //Validate 
                // A fresh proxy per call, built from the current settings and with its own request
                // reference.
                ShippingRef.ShippingService proxy = CreateShippingService();
                
                ShippingRef.ValidateShipmentRequestContainer requestValidate = new ShippingRef.ValidateShipmentRequestContainer();
                // The same BuildShipmentProxy that ScheduleShipment uses, so validation checks the
                // shipment that would be created, apart from PrinterType, which only creation
                // sets.
                requestValidate.Shipment = BuildShipmentProxy(shipment);

                ShippingRef.ValidateShipmentResponseContainer responseValidate = proxy.ValidateShipment(requestValidate);    

                if ((responseValidate.ResponseInformation.Errors != null) && (responseValidate.ResponseInformation.Errors.Length > 0))
                {
                    foreach (ShippingRef.Error err in responseValidate.ResponseInformation.Errors)
                    {
                        errorMessages.Add(err.Description + " [code: " + err.Code + "]");
                    }
                }                
            
            }
            catch (Exception ex)
            {
                // Transport or mapping exceptions become a message, so the method returns false
                // instead of throwing.
                errorMessages.Add(ex.Message);
            }

            return (errorMessages.Count == 0);
        }

        public bool ServiceIsSetToScheduleShipment
        {
            get
            {
                // False until Initialize has loaded settings; afterwards the scheduling flag,
                // defaulting to yes.
                if (!Validation.Null(_configurationSettings))
                {
                    return GetConfigurationSetting(_configurationSettings, ConfigKey_ServiceSchedulesShipments, true);
                }
                
                return false;
            }
        }

        /// <summary>
        /// Line items are always required, whatever the service type; BuildShipmentProxy reads them
        /// from ShipmentItems for international shipments.
        /// </summary>
        public bool SelectedServiceRequiresLineItemsForScheduling(
            ShippingServiceBase.ShippingServiceTypeConfiguration serviceTypeConfig)
        {
            return true;
        }

        /// <summary>
        /// Creates the shipment remotely and fills result with the first piece PIN as reference,
        /// the addresses, ship date, a label provider and the serialized raw response. Errors end
        /// the method early, leaving result with messages only.
        /// </summary>
        public ShipmentResult ScheduleShipment(ShipmentInformation shipment)
        {
            ShipmentResult result = new ShipmentResult();

            // A shipment with more than one package returns at once, without contacting the
            // service.
            if (!ShipmentValidationRules.ValidateShipmentHasOnlyOnePackage(shipment, result)) return result;

            try
            {   //Create Shipment
                ShippingRef.ShippingService proxy = CreateShippingService();
                ShippingRef.CreateShipmentRequestContainer requestCreate = new ShippingRef.CreateShipmentRequestContainer();
                requestCreate.Shipment = BuildShipmentProxy(shipment);

                // Only the text Thermal selects the thermal printer type; the empty default and
                // any other value select Regular.
                if (StringEx.Equals("Thermal",
                    GetConfigurationSetting(_configurationSettings, ConfigKey_PrintDocumentType, string.Empty)))
                {
                    requestCreate.PrinterType = ShippingRef.PrinterType.Thermal;
                }
                else
                {
                    requestCreate.PrinterType = ShippingRef.PrinterType.Regular;
                }

                ShippingRef.CreateShipmentResponseContainer responseCreate = proxy.CreateShipment(requestCreate);
                if ((responseCreate.ResponseInformation.Errors != null) && (responseCreate.ResponseInformation.Errors.Length > 0))
                {
                    foreach (ShippingRef.Error err in responseCreate.ResponseInformation.Errors)
                    {
                        result.ErrorMessages.Add(err.Description + " [code: " + err.Code + "]");
                    }
                    // Any error from the service returns at once; no reference or raw response is
                    // recorded, even if PINs also came back.
                    return result;
                }
                ShippingRef.PIN[] piecePINs = responseCreate.PiecePINs;
                // A reply without errors but also without PINs still fails, since the reference
                // number comes from the first PIN.
                if (Validation.Null(piecePINs) || (piecePINs.Length == 0))
                {
                    result.ErrorMessages.Add("An error was not returned by the service, however no reference numbers (PIN's) were returned by the Purolator shipping request.");
                    return result;
                }
                // Only the first PIN is kept; BuildShipmentProxy sends a single piece.
                result.ReferenceNo = piecePINs[0].Value;
                result.SenderAddress = shipment.SenderAddress;
                result.DestinationAddress = shipment.ReceiverAddress;
                result.ShipDate = shipment.ShipmentDate;
                // A new label provider from ProvideLabelProvider is attached to the result.
                result.SetLabelProvider(ProvideLabelProvider());

                //Serialize Result
                PurolatorServiceResultSerializer serializer = new PurolatorServiceResultSerializer();
                // A failed serialization adds a message but leaves the reference and other fields
                // set, so the result can carry both a reference and an error.
                XmlDocument rootNode = serializer.SerializePurolatorShipmentSchedulingResult(responseCreate);
                if (Validation.Null(rootNode))
                {
                    result.ErrorMessages.Add(ResourceFiles.Common.Exception_ShipmentResponseSerializationFailed);
                }
                else
                {
                    // The serializer's document has no declaration node, so one is written in
                    // front of OuterXml here.
                    result.RawResponse = @"<?xml version=""1.0"" ?>" + rootNode.OuterXml;
                }
            
            }
            catch (Exception ex)
            {
                // Exceptions become messages; fields already set before the throw stay set on
                // result.
                result.ErrorMessages.Add(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Voids a scheduled shipment by its reference PIN. The checks below return before any
        /// proxy is built.
        /// </summary>
        public VoidShipmentResult VoidShipment(ShipmentResult shipmentResult)
        {
            VoidShipmentResult result = new VoidShipmentResult();

            // A missing result or an empty ReferenceNo cannot be voided, since the PIN is the only
            // thing sent.
            if (Validation.Null(shipmentResult) || Validation.Empty(shipmentResult.ReferenceNo))
            {
                result.ErrorMessages.Add(ResourceFiles.Common.Exception_CantDetermineTrackingNoForVoidResult);
                return result;
            }
            // Ship dates before today are refused; today or later may be voided. Any time today
            // passes, because the comparison is against midnight at the start of today.
            if (shipmentResult.ShipDate < DateTime.Now.Date)
            {
                result.ErrorMessages.Add(ResourceFiles.Common.Exception_ShipDateMustBeFutureForVoid);
                return result;
            }

            //Void Shipment
            ShippingRef.ShippingService proxy = CreateShippingService();
            ShippingRef.VoidShipmentRequestContainer requestVoidShipment = new ShippingRef.VoidShipmentRequestContainer();
            requestVoidShipment.PIN = new ShippingRef.PIN();
            // Only the PIN goes to the service.
            requestVoidShipment.PIN.Value = shipmentResult.ReferenceNo;

            try
            {
                ShippingRef.VoidShipmentResponseContainer responseVoidShipment = proxy.VoidShipment(requestVoidShipment);
                // A result with no messages is the success case.
                if ((responseVoidShipment.ResponseInformation.Errors != null) && (responseVoidShipment.ResponseInformation.Errors.Length > 0))
                {
                    foreach (ShippingRef.Error err in responseVoidShipment.ResponseInformation.Errors)
                    {
                        result.ErrorMessages.Add(err.Code + err.Description);
                    }
                }
            }
            catch (Exception ex)
            {
                result.ErrorMessages.Add(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Creates a Purolator Shipment object and returns it to schedule.
        /// </summary>
        /// <param name="shipmentInfo"></param>
        /// <returns></returns>
        private ShippingRef.Shipment BuildShipmentProxy(ShipmentInformation shipmentInfo)
        {
            // Maps a single-package ShipmentInformation to the shipping service's Shipment. Only
            // Packages[0] is read, so callers enforce the one-package rule first, as
            // ValidateShipmentInformation and ScheduleShipment do.
            ShippingRef.Shipment shipment = new ShippingRef.Shipment();

            // Set the Shipment Sender
            shipment.SenderInformation = new ShippingRef.SenderInformation();
            shipment.SenderInformation.Address = SetShipmentSenderAddress(shipmentInfo);

            // Set the Shipment Receiver
            shipment.ReceiverInformation = new ShippingRef.ReceiverInformation();
            shipment.ReceiverInformation.Address = SetShipmentReceiverAddress(shipmentInfo);

            // Set the Package Information
            shipment.PackageInformation = new ShippingRef.PackageInformation();

            // ServiceID is the registered code of the chosen service type, such as
            // PurolatorExpress9AM, not its GUID.
            shipment.PackageInformation.ServiceID = shipmentInfo.ServiceTypeConfiguration.ServiceTypeCode.ToString();
            // Description, weight, piece and dimensions all come from Packages[0].
            shipment.PackageInformation.Description = shipmentInfo.Packages[0].ContentsDescription;

            // Weight
            bool weightInPounds = GetConfigurationSetting(_configurationSettings, ConfigKey_UseImperialUnitsForWeight, false);
            // Same rounding as the estimate path: whole-number total and two-decimal piece, each
            // raised to 1 when below 1 and the adjustment is on.
            bool adjustForMinWeight = GetConfigurationSetting(_configurationSettings, ConfigKey_AdjustForMinWeight, true);
            shipment.PackageInformation.TotalWeight = new ShippingRef.TotalWeight();
            shipment.PackageInformation.TotalWeight.Value = ConvertEx.ToInt(Math.Round(shipmentInfo.Packages[0].Weight.GetTotalWeight(
                weightInPounds ? WeightUnits.Pounds : WeightUnits.Kilograms), 0, MidpointRounding.AwayFromZero));
            if (shipment.PackageInformation.TotalWeight.Value < 1 && adjustForMinWeight)
            {
                shipment.PackageInformation.TotalWeight.Value = 1;
            }
            shipment.PackageInformation.TotalWeight.WeightUnit = (weightInPounds) ? 
                ShippingRef.WeightUnit.lb : ShippingRef.WeightUnit.kg;

           shipment.PackageInformation.TotalPieces = 1;
            shipment.PackageInformation.PiecesInformation = new ShippingRef.Piece[1];
            // A single piece carries the weight and dimensions; TotalPieces is fixed at 1 to
            // match.
            shipment.PackageInformation.PiecesInformation[0] = SetShipmentPiece(shipmentInfo, weightInPounds, adjustForMinWeight);

            // Payment information
            shipment.PaymentInformation = new ShippingRef.PaymentInformation();
            shipment.PaymentInformation.PaymentType = ShippingRef.PaymentType.Sender;
            shipment.PaymentInformation.RegisteredAccountNumber = GetConfigurationSetting(_configurationSettings, ConfigKey_AccountNo, string.Empty);
            shipment.PaymentInformation.BillingAccountNumber = GetConfigurationSetting(_configurationSettings, ConfigKey_AccountNo, string.Empty);

            // Pickup information
            shipment.PickupInformation = new ShippingRef.PickupInformation();

            // Same pickup mapping as the estimate path: missing means DropOff, and only DropOff
            // and PreScheduled set a PickupType.
            string pt = GetConfigurationSetting(_configurationSettings, ConfigKey_pickupType, "DropOff").Trim();
            if (StringEx.Equals("DropOff", pt))
            {
                shipment.PickupInformation.PickupType = Evolution.API.ShippingServices.Purolator.ShippingService_v1.PickupType.DropOff;
                shipment.OtherInformation = null;
            }
            else if (StringEx.Equals("PreScheduled", pt))
            {

                shipment.PickupInformation.PickupType = Evolution.API.ShippingServices.Purolator.ShippingService_v1.PickupType.PreScheduled;
                shipment.OtherInformation = null;
            }

            // Customs content, duties and document flags are only built for shipments that
            // IsInternationalDestination reports as international; other shipments leave
            // InternationalInformation unset.
            if (shipmentInfo.IsInternationalDestination())
            {
                shipment.InternationalInformation = new ShippingRef.InternationalInformation();

                //Content Details
                List<ShippingRef.ContentDetail> contents = new List<ShippingRef.ContentDetail>(shipmentInfo.ShipmentItems.Items.Rows.Count * 2);
                // One ContentDetail per item row, read through the column names ShipmentItems
                // exposes; an empty item table gives an empty ContentDetails array.
                foreach (DataRow row in shipmentInfo.ShipmentItems.Items.Rows)
                {
                    ShippingRef.ContentDetail detail = new ShippingRef.ContentDetail();

                    // Country of manufacture and description pass through StringEx.Truncate with
                    // limits of 2 and 50; harmonized code, product code, quantity and unit value
                    // are converted with no limit.
                    detail.CountryOfManufacture = StringEx.Truncate(ConvertEx.ToStringEx(row[shipmentInfo.ShipmentItems.CountryOfOriginColumnName]), 2);
                    detail.Description = StringEx.Truncate(ConvertEx.ToStringEx(row[shipmentInfo.ShipmentItems.DescriptionColumnName]), 50);
                    detail.HarmonizedCode = ConvertEx.ToStringEx(row[shipmentInfo.ShipmentItems.CustomsCommodityCodeNumberColumnName]);
                    detail.ProductCode = ConvertEx.ToStringEx(row[shipmentInfo.ShipmentItems.ProductModelColumnName]);
                    detail.Quantity = ConvertEx.ToInt(row[shipmentInfo.ShipmentItems.QuantityColumnName]);
                    detail.UnitValue = ConvertEx.ToDecimal(row[shipmentInfo.ShipmentItems.UnitValueColumnName]);
                    
                    // FCC and FDA flags for a US receiver only. Setting each Specified flag to
                    // true is what makes XmlSerializer write the optional value; without it the
                    // value would be left out.
                    if (StringEx.Equals("US", shipmentInfo.ReceiverAddress.Country))
                    {
                        detail.FCCDocumentIndicator = GetConfigurationSetting(_configurationSettings, ConfigKey_RequestFCCDocuments, false);
                        detail.FCCDocumentIndicatorSpecified = true;
                        detail.FDADocumentIndicator = GetConfigurationSetting(_configurationSettings, ConfigKey_RequestFDADocuments, false);
                        detail.FDADocumentIndicatorSpecified = true;
                    }
                    // NAFTA flag for US or MX receivers only; for other countries its Specified
                    // flag stays false and the element is omitted.
                    if (StringEx.Equals("US", shipmentInfo.ReceiverAddress.Country) || StringEx.Equals("MX", shipmentInfo.ReceiverAddress.Country))
                    {
                        detail.NAFTADocumentIndicator = GetConfigurationSetting(_configurationSettings, ConfigKey_RequestNAFTADocuments, false);
                        detail.NAFTADocumentIndicatorSpecified = true;
                    }

                    // Always sent as false, with its Specified flag set so the false is actually
                    // written.
                    detail.SenderIsProducerIndicator = false;
                    detail.SenderIsProducerIndicatorSpecified = true;

                    contents.Add(detail);
                }
                shipment.InternationalInformation.ContentDetails = contents.ToArray();

                //Duties & Taxes
                shipment.InternationalInformation.DutyInformation = new ShippingRef.DutyInformation();
                // Defaults to yes: duties go to the receiver, unrelated party. No switches both
                // the payer and the relationship at once.
                if (GetConfigurationSetting(_configurationSettings, ConfigKey_BillDutiesToReceiver, true))
                {
                    shipment.InternationalInformation.DutyInformation.BillDutiesToParty = ShippingRef.BillDutiesToParty.Receiver;
                    shipment.InternationalInformation.DutyInformation.BusinessRelationship = ShippingRef.BusinessRelationship.NotRelated;
                }
                else
                {
                    shipment.InternationalInformation.DutyInformation.BillDutiesToParty = ShippingRef.BillDutiesToParty.Sender;
                    shipment.InternationalInformation.DutyInformation.BusinessRelationship = ShippingRef.BusinessRelationship.Related;
                }

                // Only the exact text USD selects US dollars; the CAD default and any other value
                // fall to CAD.
                if (StringEx.Equals("USD", GetConfigurationSetting(_configurationSettings, ConfigKey_DutiesCurrency, "CAD")))
                {
                    shipment.InternationalInformation.DutyInformation.Currency = ShippingRef.DutyCurrency.USD;
                }
                else
                {
                    shipment.InternationalInformation.DutyInformation.Currency = ShippingRef.DutyCurrency.CAD;
                }
                

                shipment.InternationalInformation.DocumentsOnlyIndicator = false;

                // Every international shipment is declared permanent and not documents-only.
                shipment.InternationalInformation.ImportExportType = ShippingRef.ImportExportType.Permanent;
                shipment.InternationalInformation.ImportExportTypeSpecified = true;

                // Commercial-invoice request from the setting, default No, with Specified set so
                // the choice is always sent.
                shipment.InternationalInformation.CustomsInvoiceDocumentIndicator =
                GetConfigurationSetting(_configurationSettings, ConfigKey_RequestCommercialInvoice, false);
            shipment.InternationalInformation.CustomsInvoiceDocumentIndicatorSpecified = true;
            
            }

            // Runs for domestic and international shipments alike and reads the ServiceID set
            // above.
            SetOriginSignatureNotRequiredOptionForShipment(shipment);

            return shipment;
        }

        /// <summary>
        /// Same rule and the same excluded list as
        /// SetOriginSignatureNotRequiredOptionForRateEstimate, applied to the shipping service's
        /// types; the two lists are identical here.
        /// </summary>
        private void SetOriginSignatureNotRequiredOptionForShipment(ShippingRef.Shipment shipment)
        {

            List<string> servicesWhichDoNotSupportOriginSignatureNotRequired = new List<string> 
            { 
                "PurolatorExpressU.S.", 
                "PurolatorExpressU.S.9AM", 
                "PurolatorExpressU.S.10:30AM", 
                "PurolatorExpressEnvelopeU.S.", 
                "PurolatorExpressU.S.Envelope9AM", 
                "PurolatorExpressU.S.Envelope10:30AM", 
                "PurolatorExpressPackU.S.", 
                "PurolatorExpressU.S.Pack9AM", 
                "PurolatorExpressU.S.Pack10:30AM", 
                "PurolatorExpressBoxU.S.", 
                "PurolatorExpressU.S.Box9AM", 
                "PurolatorExpressU.S.Box10:30AM", 
                "PurolatorGroundU.S.", 
                "PurolatorExpressInternational", 
                "PurolatorExpressInternational12:00", 
                "PurolatorExpressEnvelopeInternational", 
                "PurolatorExpressInternationalEnvelope12:00", 
                "PurolatorExpressPackInternational", 
                "PurolatorExpressInternationalPack12:00", 
                "PurolatorExpressBoxInternational", 
                "PurolatorExpressInternationalBox12:00"
            };

            // A listed code returns before the setting is even read.
            if (servicesWhichDoNotSupportOriginSignatureNotRequired.Contains(shipment.PackageInformation.ServiceID)) return;

            if (!GetConfigurationSetting(_configurationSettings, ConfigKey_OriginSignatureNotRequired, false)) return;

            ShippingRef.OptionsInformation info = new ShippingRef.OptionsInformation();
            info.Options = new ShippingRef.OptionIDValuePair[1];
            info.Options[0] = new ShippingRef.OptionIDValuePair();
            info.Options[0].ID = "OriginSignatureNotRequired";
            info.Options[0].Value = true.ToString();

            shipment.PackageInformation.OptionsInformation = info;

        }
        
        /// <summary>
        /// Builds a phone number from the sender's or receiver's phone text; returns null when the
        /// text cannot be split into country, area and local parts.
        /// </summary>
        private ShippingRef.PhoneNumber SetShipmentPhoneNumber(ShipmentInformation shipmentInfo, bool isSender)
        {
            ShippingRef.PhoneNumber phone = new ShippingRef.PhoneNumber();
            
            // isSender picks SenderPhone or ReceiverPhone; the text must be non-null, since
            // IndexOf runs before any check.
            string telephone = isSender ? shipmentInfo.SenderPhone : shipmentInfo.ReceiverPhone;
            

            // An x anywhere after the first character, in either case, starts an extension: for
            // 555-1234 x12 the extension is x12, x included. The full text, extension and all,
            // still goes to FixPhoneNumber below.
            var ext = telephone.IndexOf("x", StringComparison.OrdinalIgnoreCase);
            if (ext > 0)
            {
                phone.Extension = telephone.Substring(ext);
            }
            // Parse.FixPhoneNumber produces the text that the parenthesis-based split below works
            // on.
            telephone = Parse.FixPhoneNumber(telephone);
            if (!Validation.Empty(telephone))
            {
                try
                {
                    // The split needs ( and ) in the text: for "1 (555) 123-4567" the slices are
                    // "1 ", "(555" and ") 123-4567", each then passed through
                    // ConvertEx.ToNumbersOnly. Without a (, the index is -1, Substring throws and
                    // the catch returns null.
                    int parenOpen = telephone.IndexOf('(');
                    int parenClose = telephone.IndexOf(')');
                    phone.CountryCode = ConvertEx.ToNumbersOnly(telephone.Substring(0, parenOpen));
                    phone.AreaCode = ConvertEx.ToNumbersOnly(telephone.Substring(parenOpen, (parenClose - parenOpen)));
                    phone.Phone = ConvertEx.ToNumbersOnly(telephone.Substring(parenClose));
                    // A text starting with ( leaves the country code empty, so it is filled from
                    // the address country: CA or US give 1, GB or UK 44, AU or AUS 61, MX or MEX
                    // 52. Other countries leave it empty.
                    if (Validation.Empty(phone.CountryCode))
                    {
                        //Per Purolator's integration team, the country code is required and also must be based on the sender's
                        //or receiver's country code.
                        string currCountry = isSender ? shipmentInfo.SenderAddress.Country : shipmentInfo.ReceiverAddress.Country;
                        if (StringEx.Equals("CA", currCountry) || StringEx.Equals("US", currCountry))
                        {
                            phone.CountryCode = "1";
                        }
                        else if (StringEx.Equals("GB", currCountry) || StringEx.Equals("UK", currCountry))
                        {
                            phone.CountryCode = "44";
                        }
                        else if (StringEx.Equals("AU", currCountry) || StringEx.Equals("AUS", currCountry))
                        {
                            phone.CountryCode = "61";
                        }
                        if (StringEx.Equals("MX", currCountry) || StringEx.Equals("MEX", currCountry))
                        {
                            phone.CountryCode = "52";
                        }
                    }
                }
                catch
                {
                    // Any parsing exception discards the whole phone, extension included, and the
                    // address goes out with a null PhoneNumber.
                    phone = null;
                }
            }
            
            return phone;
        }
        /// <summary>
        /// Sender address for a created shipment, with the street split, the CA/US province rule,
        /// the UK to GB rename and the phone number.
        /// </summary>
        private ShippingRef.Address SetShipmentSenderAddress(ShipmentInformation shipmentInfo)
        {
            ShippingRef.Address sender_address = new ShippingRef.Address();

            // With no sender name, the company name is used as Name and Company stays unset;
            // otherwise both are sent.
            if (Validation.Empty(shipmentInfo.SenderName)) 
            {
                sender_address.Name = shipmentInfo.SenderCompanyName;
            }
            else
            {
                sender_address.Name = shipmentInfo.SenderName;
                sender_address.Company = shipmentInfo.SenderCompanyName;
            }

            //Break the street thing up
            int spaceposition = shipmentInfo.SenderAddress.Street.IndexOf(" ");
            // The street is split at its first space: 123 Main St gives StreetNumber 123 and
            // StreetName Main St; a street with no space becomes the number and the name is empty.
            // Street must be non-null.
            String streetnumb = spaceposition < 0 ? shipmentInfo.SenderAddress.Street : shipmentInfo.SenderAddress.Street.Substring(0, spaceposition);
            String street2 = spaceposition < 0 ? String.Empty : shipmentInfo.SenderAddress.Street.Substring((spaceposition + 1), shipmentInfo.SenderAddress.Street.Length - (spaceposition + 1));

            sender_address.StreetNumber = streetnumb;
            sender_address.StreetName = street2; 
            // StreetAddress2 is left unset when empty rather than sent blank.
            if (!Validation.Empty(shipmentInfo.SenderAddress.Street2))
            {
                sender_address.StreetAddress2 = shipmentInfo.SenderAddress.Street2;
            }
            
            sender_address.City = shipmentInfo.SenderAddress.City;

            // Province is sent only for CA and US senders; every other country gets an empty
            // string.
            if (StringEx.Equals("CA", shipmentInfo.SenderAddress.Country) || StringEx.Equals("US", shipmentInfo.SenderAddress.Country))
            {
                sender_address.Province = shipmentInfo.SenderAddress.State;
            }
            else
            {
                sender_address.Province = string.Empty;
            }

            // UK is rewritten to GB; every other code is passed as given.
            if (StringEx.Equals("UK", shipmentInfo.SenderAddress.Country))
            {
                sender_address.Country = "GB";
            }
            else
            {
                sender_address.Country = shipmentInfo.SenderAddress.Country;
            }
            
            sender_address.PostalCode = shipmentInfo.SenderAddress.PostalCode;

            // The phone comes from SenderPhone, with country-code fallbacks from the sender's
            // country.
            sender_address.PhoneNumber = SetShipmentPhoneNumber(shipmentInfo, true);
            
            return sender_address;
        }

        /// <summary>
        /// Receiver counterpart of SetShipmentSenderAddress with the same province, country and
        /// phone rules, but the street is not split.
        /// </summary>
        private ShippingRef.Address SetShipmentReceiverAddress(ShipmentInformation shipmentInfo)
        {
            ShippingRef.Address receiver_address = new ShippingRef.Address();

            // With an attention name, it becomes Name and the receiver name becomes Company;
            // otherwise the receiver name alone is Name.
            if (Validation.Empty(shipmentInfo.AttentionToName)) 
            {
                receiver_address.Name = shipmentInfo.ReceiverName;
            }
            else
            {
                receiver_address.Name = shipmentInfo.AttentionToName;
                receiver_address.Company = shipmentInfo.ReceiverName;
            }

            // The whole receiver street goes into StreetName and no StreetNumber is set.
            receiver_address.StreetName = shipmentInfo.ReceiverAddress.Street;
            if (!Validation.Empty(shipmentInfo.ReceiverAddress.Street2))
            {
                receiver_address.StreetAddress2 = shipmentInfo.ReceiverAddress.Street2;
            }
            receiver_address.City = shipmentInfo.ReceiverAddress.City;
            
            if (StringEx.Equals("CA", shipmentInfo.ReceiverAddress.Country) || StringEx.Equals("US", shipmentInfo.ReceiverAddress.Country))
            {
                receiver_address.Province = shipmentInfo.ReceiverAddress.State;
            }
            else
            {
                receiver_address.Province = string.Empty;
            }
            if (StringEx.Equals("UK", shipmentInfo.ReceiverAddress.Country))
            {
                receiver_address.Country = "GB";
            }
            else
            {
                receiver_address.Country = shipmentInfo.ReceiverAddress.Country;
            }

            receiver_address.PostalCode = shipmentInfo.ReceiverAddress.PostalCode;

            receiver_address.PhoneNumber = SetShipmentPhoneNumber(shipmentInfo, false);

            return receiver_address;
        }

        public bool IsValidStreetNumber(string strNumber)
        {
            // More than six characters fails before the pattern runs: 1234567 is refused.
            if (strNumber.Length > 6)
            {
                return false;
            }
            // Any character other than a digit, dot or hyphen fails: 12-14 and 10.5 pass, 12B
            // fails. An empty string passes, as nothing in it matches.
            Regex reg = new Regex("[^0-9.-]");
            return !reg.IsMatch(strNumber);
        }


        private ShippingRef.Piece SetShipmentPiece(ShipmentInformation shipmentInfo, bool useImperialUnitsForWeight, bool adjustForMinWeight)
        {
            ShippingRef.Piece pkgpiece = new ShippingRef.Piece();

            // s.i.3802[evs0000018042]: If required below min weight then package using value of 1, otherwise calculate as normal.
            pkgpiece.Weight = new ShippingRef.Weight();
            // Same two-decimal rounding and minimum of 1 as SetPiece, applied to Packages[0] in
            // the configured unit.
            pkgpiece.Weight.Value = Math.Round(shipmentInfo.Packages[0].Weight.GetTotalWeight(
                useImperialUnitsForWeight ? WeightUnits.Pounds : WeightUnits.Kilograms), 2, MidpointRounding.AwayFromZero);
            if (pkgpiece.Weight.Value < 1 && adjustForMinWeight) pkgpiece.Weight.Value = 1;
            pkgpiece.Weight.WeightUnit = (useImperialUnitsForWeight) ? 
                ShippingRef.WeightUnit.lb : ShippingRef.WeightUnit.kg;

            // Dimensions only when Packages[0] has non-empty ones.
            if ((shipmentInfo.Packages[0].Dimensions != null) && (!shipmentInfo.Packages[0].Dimensions.IsEmpty()))
            {
                pkgpiece.Length = SetShipmentDimension(shipmentInfo.Packages[0].Dimensions.Length, shipmentInfo.Packages[0].Dimensions.SizeUnits);
                pkgpiece.Width  = SetShipmentDimension(shipmentInfo.Packages[0].Dimensions.Width, shipmentInfo.Packages[0].Dimensions.SizeUnits);
                pkgpiece.Height = SetShipmentDimension(shipmentInfo.Packages[0].Dimensions.Height, shipmentInfo.Packages[0].Dimensions.SizeUnits);
            }

            return pkgpiece;
        }

        private ShippingRef.Dimension SetShipmentDimension(decimal value, SizeUnits units)
        {
            ShippingRef.Dimension Dim = new ShippingRef.Dimension();

            // Same unit mapping as SetDimension: inches and feet in inches, the metric units in
            // centimetres, whole numbers rounded half away from zero; any other SizeUnits value
            // leaves the Dimension as created.
            switch(units)
            {
                case SizeUnits.Inches:
                    Dim.DimensionUnit = ShippingRef.DimensionUnit.@in;
                    Dim.Value = ConvertEx.ToInt(Math.Round(PackageDimensions.Convert(units, SizeUnits.Inches, value),0, MidpointRounding.AwayFromZero));
                    break;
                case SizeUnits.Feet:
                    Dim.DimensionUnit = ShippingRef.DimensionUnit.@in;
                    Dim.Value = ConvertEx.ToInt(Math.Round(PackageDimensions.Convert(units, SizeUnits.Inches, value),0,MidpointRounding.AwayFromZero));
                    break;
                case SizeUnits.Millimeters:
                    Dim.DimensionUnit = ShippingRef.DimensionUnit.cm;
                    Dim.Value = ConvertEx.ToInt(Math.Round(PackageDimensions.Convert(units, SizeUnits.Centimeters, value), 0, MidpointRounding.AwayFromZero));
                    break;
                case SizeUnits.Centimeters:
                    Dim.DimensionUnit = ShippingRef.DimensionUnit.cm;
                    Dim.Value = ConvertEx.ToInt(Math.Round(PackageDimensions.Convert(units, SizeUnits.Centimeters, value), 0, MidpointRounding.AwayFromZero));
                    break;
                case SizeUnits.Meters:
                    Dim.DimensionUnit = ShippingRef.DimensionUnit.cm;
                    Dim.Value = ConvertEx.ToInt(Math.Round(PackageDimensions.Convert(units, SizeUnits.Centimeters, value), 0, MidpointRounding.AwayFromZero));
                    break;
            }

            return Dim;
        }

        #endregion

        #region IShippingPrintablesService members

        /// <summary>
        /// A new label provider bound to this service on every call.
        /// </summary>
        public ILabelProvider ProvideLabelProvider()
        {
            return new PurolatorShippingLabelImage(this);
        }

        public bool ProvidesShippingLabels
        {
            get { return true; }
        }

        public Dictionary<Guid, IShippingPrintDocument> ProvidePrintableDocuments()
        {
            // A new dictionary with one entry, the PDF shipping label, keyed by its
            // DocumentIdentifier.
            return new Dictionary<Guid, IShippingPrintDocument>()
            {
                {PDFShippingLabelPrintDocument.DocumentIdentifier, new PDFShippingLabelPrintDocument(this)}
            };
        }

        public Dictionary<Guid, IShippingPrintDocument> ProvidePrintableDocuments(string senderCountry, string destinationCountry)
        {
            Dictionary<Guid, IShippingPrintDocument> list = new Dictionary<Guid, IShippingPrintDocument>();

            // Both branches return the same empty dictionary, so no country pair yields documents
            // here.
            if (Validation.Empty(senderCountry) || Validation.Empty(destinationCountry)) return list;

            return list;
        }

        #endregion
        
        #region Private members

        private string CreateRequestReference(string devKey)
        {
            // Removes spaces, hyphens and braces from the developer key. A 12-character result
            // such as ABCDEF123456 keeps its last ten, CDEF123456; a shorter one is kept whole.
            // Either way a hyphen and the current time as MMddyyyy hh:mm:ss:ff follow, with hh on
            // a 12-hour clock.
            string safeString = devKey.Replace(" ", "").Replace("-", "").Replace("{", "").Replace("}", "").Trim();
            if (safeString.Length > 10)
            {
                return safeString.Substring(safeString.Length - 10) + "-" + DateTime.Now.ToString("MMddyyyy hh:mm:ss:ff");
            }
            return safeString + "-" + DateTime.Now.ToString("MMddyyyy hh:mm:ss:ff");
        }

        /// <summary>The URL, or its path on the server of the ServerUrl setting when one is set.</summary>
        private string OnServer(string url)
        {
            // An empty or missing ServerUrl returns the carrier URL as given.
            string server = GetConfigurationSetting(_configurationSettings, ConfigKey_ServerUrl, string.Empty);
            // Only the path and query of the carrier URL are kept and resolved against the
            // configured server, so the setting supplies scheme, host and port while each endpoint
            // keeps its path. A server value that is not an absolute URI makes the Uri constructor
            // throw.
            return Validation.Empty(server) ? url : new Uri(new Uri(server), new Uri(url).PathAndQuery).ToString();
        }

        private EstimateRef.EstimatingService CreateEstimatingService()
        {
            // Each call builds a new estimating proxy from the current settings.
            EstimateRef.EstimatingService proxy = new EstimateRef.EstimatingService();

            string devKey = GetConfigurationSetting(_configurationSettings, ConfigKey_developerKey, string.Empty);
            // The developer key is the user name and the password setting the password of the
            // proxy's credentials.
            proxy.Credentials = new NetworkCredential(devKey, GetConfigurationSetting(_configurationSettings, ConfigKey_Password, string.Empty));
            proxy.RequestContextValue = new EstimateRef.RequestContext();
            // Every request carries context version 1.1, English language, an empty group id and a
            // reference from CreateRequestReference.
            proxy.RequestContextValue.Version = "1.1";
            proxy.RequestContextValue.Language = EstimateRef.Language.en;
            proxy.RequestContextValue.GroupID = "";
            proxy.RequestContextValue.RequestReference = CreateRequestReference(devKey);
            // The test flag, default No, chooses the development or the live host; OnServer is
            // applied to whichever is chosen.
            if (GetConfigurationSetting(_configurationSettings, ConfigKey_useTest, false))
            {
                proxy.Url = OnServer(@"https://devwebservices.purolator.com/EWS/V1/Estimating/EstimatingService.asmx");
            }
            else
            {
                proxy.Url = OnServer(@"https://webservices.purolator.com/EWS/V1/Estimating/EstimatingService.asmx");
            }

            return proxy;
        }

        private ShippingRef.ShippingService CreateShippingService()
        {
            // Same credentials, context and host choice as CreateEstimatingService, for the
            // shipping endpoint that validate, create and void use.
            ShippingRef.ShippingService proxy = new ShippingRef.ShippingService();

            string devKey = GetConfigurationSetting(_configurationSettings, ConfigKey_developerKey, string.Empty);
            proxy.Credentials = new NetworkCredential(devKey, GetConfigurationSetting(_configurationSettings, ConfigKey_Password, string.Empty));
            proxy.RequestContextValue = new ShippingRef.RequestContext();
            proxy.RequestContextValue.Version = "1.1";
            proxy.RequestContextValue.Language = ShippingRef.Language.en;
            proxy.RequestContextValue.GroupID = "";
            proxy.RequestContextValue.RequestReference = CreateRequestReference(devKey);
            if (GetConfigurationSetting(_configurationSettings, ConfigKey_useTest, false))
            {
                proxy.Url = OnServer(@"https://devwebservices.purolator.com/EWS/V1/Shipping/ShippingService.asmx");
            }
            else
            {
                proxy.Url = OnServer(@"https://webservices.purolator.com/EWS/V1/Shipping/ShippingService.asmx");
            }

            return proxy;
        }

        public ShippingDocumentsRef.ShippingDocumentsService CreateShippingDocumentsService()
        {
            // Same set-up as the other two proxy factories, for the shipping-documents endpoint;
            // unlike them it is public.
            ShippingDocumentsRef.ShippingDocumentsService proxy = new ShippingDocumentsRef.ShippingDocumentsService();

            string devKey = GetConfigurationSetting(_configurationSettings, ConfigKey_developerKey, string.Empty);
            proxy.Credentials = new NetworkCredential(devKey, GetConfigurationSetting(_configurationSettings, ConfigKey_Password, string.Empty));
            proxy.RequestContextValue = new ShippingDocumentsRef.RequestContext();
            proxy.RequestContextValue.Version = "1.1";
            proxy.RequestContextValue.Language = ShippingDocumentsRef.Language.en;
            proxy.RequestContextValue.GroupID = "";
            proxy.RequestContextValue.RequestReference = CreateRequestReference(devKey);
            if (GetConfigurationSetting(_configurationSettings, ConfigKey_useTest, false))
            {
                proxy.Url = OnServer(@"https://devwebservices.purolator.com/EWS/V1/ShippingDocuments/ShippingDocumentsService.asmx");
            }
            else
            {
                proxy.Url = OnServer(@"https://webservices.purolator.com/EWS/V1/ShippingDocuments/ShippingDocumentsService.asmx");
            }
            return proxy;
        }
        #endregion
        #region IShipmentTrackingService Members
        public string GetWebTrackingUrl(Guid shipmentId, System.Data.IDbConnection con)
        {
            // Reads the shipment's ReferenceNo with a parameterised query on the given connection
            // and passes it, with a tracking template containing a {TrackingNumber} placeholder,
            // to ShipmentStatusEmailBuilder.BuildTrackingUrl.
            return Evolution.API.ShippingServices.Shipments.ShipmentStatusEmailBuilder.BuildTrackingUrl(
                "https://eshiponline.purolator.com/ShipOnline/Public/Track/TrackingStatus.aspx?lang=E&ref={TrackingNumber}",
                Evolution.API.Database.StringValue(
                    "SELECT ReferenceNo FROM Shipments WHERE ID= @ShipmentID", con,
                    new Evolution.API.DBParam("ShipmentID", shipmentId)));
        }
        #endregion
    }
}

/*
 * Declares a shipping-service class with its own set of carrier service-type ids and wires it to a
 * PurolatorPackagingProvider. The constructor passes the resource service name to the base class
 * and builds the packaging provider with a reference back to this service, and PackagingProvider
 * hands out that same instance on every read. The ServiceTypes GUIDs fall into domestic,
 * cross-border and international groups, with several timed variants per product.
 */
#region using

using System;
using Caltanex;
using Evolution.API.ShippingServices.ResourceFiles;
using Evolution.API.ShippingServices.Purolator.ShippingDocumentService_v1;
using Evolution.API.ShippingServices.Purolator.ShippingService_v1;
using Evolution.API.ShippingServices.RateRequest;

#endregion

namespace Evolution.API.ShippingServices
{
    /// <summary>
    /// Defines a Purolator shipping service
    /// </summary>
    public class PurolatorShippingService : ShippingServiceBase
    { 
        /// <summary>
        /// Static GUIDs naming each service type. They compare by value, so only the GUID text
        /// identifies a type; renaming a field does not change the id it holds.
        /// </summary>
        public static class ServiceTypes
        {
            /// <summary>
            /// Four timed variants of the base product: no suffix, _9AM, _1030AM and _Evening. The
            /// envelope, pack, box and ground groups below follow the same four-suffix pattern.
            /// </summary>
            public static readonly Guid purolatorExpress = new Guid("{8029688c-ed3b-42f2-9250-70bed83c621e}");
            public static readonly Guid purolatorExpress_9AM = new Guid("{0dfb2de5-8827-471e-aa98-425075e37373}");
            public static readonly Guid purolatorExpress_1030AM = new Guid("{1c451057-6b26-4170-b05d-df9e42ae2e1f}");
            public static readonly Guid purolatorExpress_Evening = new Guid("{9d41395e-9ef5-4cdd-b1c6-2dd5e1e5717b}");

            public static readonly Guid purolatorExpressEnvelope = new Guid("{cb1a1402-622c-43b7-b1a1-42bb2a69597f}");
            public static readonly Guid purolatorExpressEnvelope_9AM = new Guid("{75b60aaa-f72c-4a7b-942e-cb21feb4bf27}");
            public static readonly Guid purolatorExpressEnvelope_1030AM = new Guid("{05b3a771-9cee-4ce1-bcdd-1b83fbb59b12}");
            public static readonly Guid purolatorExpressEnvelope_Evening = new Guid("{31de6ebb-adb1-48d1-9d67-99c3b0ede75d}");

            public static readonly Guid purolatorExpressPack = new Guid("{22810770-146f-4b98-83ab-e899e6dec5c3}");
            public static readonly Guid purolatorExpressPack_9AM = new Guid("{e171ceda-adeb-41c6-b8d8-5f654841ab65}");
            public static readonly Guid purolatorExpressPack_1030AM = new Guid("{3d0a69a1-fba5-43d7-befc-48022c876044}");
            public static readonly Guid purolatorExpressPack_Evening = new Guid("{20df2e18-c27a-4a91-81f1-4a54c92c8cd7}");

            public static readonly Guid purolatorExpressBox = new Guid("{a73a9621-d88f-4d48-82ee-66476156dc45}");
            public static readonly Guid purolatorExpressBox_9AM = new Guid("{7c52f97b-021f-4b0c-a146-f46024e7e67c}");
            public static readonly Guid purolatorExpressBox_1030AM = new Guid("{afa18ea7-ecc4-439f-88cf-b80df6eec60c}");
            public static readonly Guid purolatorExpressBox_Evening = new Guid("{535edfe3-53a5-418e-9dec-771aade6ae3d}");

            public static readonly Guid purolatorGround = new Guid("{bfce25ca-4e6b-4aa5-8c66-b059b6b8fa81}");
            public static readonly Guid purolatorGround_9AM = new Guid("{1f2b9396-1c4d-47ff-86af-23c789b76335}");
            public static readonly Guid purolatorGround_1030AM = new Guid("{428f2238-c2fa-44cf-8f98-f1e2125f3262}");
            public static readonly Guid purolatorGround_Evening = new Guid("{f4136dd7-6899-4eb8-a85f-25d76ebb9e58}");
            
            /// <summary>
            /// The cross-border group uses _12 in place of _Evening, and its ground product has a
            /// single id with no variants.
            /// </summary>
            public static readonly Guid purolatorExpressUS = new Guid("{15bb498e-1519-4fca-80a5-69f35601e3c3}");
            public static readonly Guid purolatorExpressUS_9AM = new Guid("{34e27ce6-c35c-49ea-85e5-8e24d3f3c6e2}");
            public static readonly Guid purolatorExpressUS_1030AM = new Guid("{4dc488da-1f55-431a-b96a-9398e5141b1b}");
            public static readonly Guid purolatorExpressUS_12 = new Guid("{d7cb3d3b-00d3-4201-8f77-1e8939d4e1fd}");

            public static readonly Guid purolatorExpressUSEnvelope = new Guid("{97041297-b82e-4184-8d2d-499dcd779b47}");
            public static readonly Guid purolatorExpressUSEnvelope_9AM = new Guid("{b5a823d5-b151-4c4e-ab85-7b7c49d43d16}");
            public static readonly Guid purolatorExpressUSEnvelope_1030AM = new Guid("{35cb166d-8ddd-40f2-82cf-ee9303bd2340}");
            public static readonly Guid purolatorExpressUSEnvelope_12 = new Guid("{96e46d23-3a66-479c-bf62-41bc9d85e262}");

            public static readonly Guid purolatorExpressUSPack = new Guid("{eefad42a-96e8-4320-bd5a-00ace9d68ea7}");
            public static readonly Guid purolatorExpressUSPack_9AM = new Guid("{07430560-044d-4418-a49c-d3b9170a76f3}");
            public static readonly Guid purolatorExpressUSPack_1030AM = new Guid("{4f3e45e8-fbb8-45a4-9008-5f636ce340f5}");
            public static readonly Guid purolatorExpressUSPack_12 = new Guid("{6466ca0f-f757-4da4-8d50-4993635032e9}");

            public static readonly Guid purolatorExpressUSBox = new Guid("{397bd69f-1ef2-4b22-9e52-24d2f9309211}");
            public static readonly Guid purolatorExpressUSBox_9AM = new Guid("{7a347839-4a38-49b4-8198-00c7b48c9bdd}");
            public static readonly Guid purolatorExpressUSBox_1030AM = new Guid("{cbc2a3c8-3a4b-4ef1-b809-35bd9d2d2bc3}");
            public static readonly Guid purolatorExpressUSBox_12 = new Guid("{09d4b24a-6e64-469f-8bd5-d252615f540a}");

            public static readonly Guid purolatorGroundUS = new Guid("{892cfe20-7adc-48b1-bb12-28021096ec4c}");

            /// <summary>
            /// The international group mirrors the cross-border one: four variants each for the
            /// base, envelope, pack and box products, then one ground distribution id.
            /// </summary>
            public static readonly Guid purolatorExpressInternational = new Guid("{29b512fb-1a19-49ea-ae3f-108e04673b67}");
            public static readonly Guid purolatorExpressInternational_9AM = new Guid("{8cd0ff45-597d-4b73-8edc-9e060d967ead}");
            public static readonly Guid purolatorExpressInternational_1030AM = new Guid("{113212f6-3c33-4f20-b43a-80a7f9e70d67}");
            public static readonly Guid purolatorExpressInternational_12 = new Guid("{63aa612c-d84f-4752-85a9-e21dc5c3792c}");

            public static readonly Guid purolatorExpressInternationalEnvelope = new Guid("{b01fade4-da02-4435-8ee2-94fd3b430ef5}");
            public static readonly Guid purolatorExpressInternationalEnvelope_9AM = new Guid("{3b4eac2a-8407-41e6-8219-fcaadf953cc3}");
            public static readonly Guid purolatorExpressInternationalEnvelope_1030AM = new Guid("{d9f3a467-0ad1-4a71-844b-d123f0f3a09c}");
            public static readonly Guid purolatorExpressInternationalEnvelope_12 = new Guid("{c59047c7-31c0-4aed-9a6e-002a17bab466}");

            public static readonly Guid purolatorExpressInternationalPack = new Guid("{6267dff7-1fd3-4fdf-ba23-101a02f862bc}");
            public static readonly Guid purolatorExpressInternationalPack_9AM = new Guid("{def15fd0-2530-4a0e-8cb3-bce91b80be47}");
            public static readonly Guid purolatorExpressInternationalPack_1030AM = new Guid("{a97c3b6f-e937-4c85-aa5d-ca06a3ff8513}");
            public static readonly Guid purolatorExpressInternationalPack_12 = new Guid("{da0326ba-4eaf-40b7-8cd7-00fe7760e711}");

            public static readonly Guid purolatorExpressInternationalBox = new Guid("{ff6e45a9-a492-4eda-b743-174e1589fa19}");
            public static readonly Guid purolatorExpressInternationalBox_9AM = new Guid("{efe0fd1f-fc23-40b4-9c05-e09027461ae7}");
            public static readonly Guid purolatorExpressInternationalBox_1030AM = new Guid("{ef1c9e55-df8c-47ae-aa5f-61ed584a2046}");
            public static readonly Guid purolatorExpressInternationalBox_12 = new Guid("{64d6d2d8-dd24-40d2-9a2d-339bbec74e8b}");

            public static readonly Guid purolatorGroundDistribution = new Guid("{4f6cc633-6fb6-4330-9a44-c3a03d7dd920}");
        }

        /// <summary>
        /// The packaging provider of this service.
        /// </summary>
        private readonly PurolatorPackagingProvider _packagingProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="PurolatorShippingService"/> class.
        /// </summary>
        public PurolatorShippingService()
            : base(Evolution.API.ShippingServices.ResourceFiles.PurolatorShippingService.ServiceName)
        { // ReSharper restore RedundantNameQualifier
            // Built once here with a reference to this service, so PackagingProvider returns the
            // same provider for the life of the service.
            _packagingProvider = new PurolatorPackagingProvider(this);
        }

        #region Implementation of IPackagingContributingService

        /// <summary>
        /// Gets the packaging provider that this service exposes/provides.
        /// </summary>
        /// <value>
        /// The packaging provider.
        /// </value>
        public override ShippingServiceBase.IPackagingProvider PackagingProvider
        {
            // Returns the field set in the constructor; after construction it is never null.
            get { return _packagingProvider; }
        }
        #endregion
    }
}

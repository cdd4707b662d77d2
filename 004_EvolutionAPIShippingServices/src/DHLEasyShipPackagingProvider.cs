/*
 * Gives its shipping service one packaging choice, a default package with a localized name and no
 * further details. The same choice is offered for every service type.
 */
using Evolution.API.ShippingServices.ResourceFiles;
using System;
using System.Collections.Generic;
using DHLEasyShip_v52_AutoTransfer_LocalizableResources = Evolution.API.ShippingServices.ResourceFiles.DHLEasyShip_v52_AutoTransfer_ShippingService;
using Common_LocalizableResources = Evolution.API.ShippingServices.ResourceFiles.Common;

namespace Evolution.API.ShippingServices
{
	public class DHLEasyShipPackagingProvider : ServiceProvidedPackagingProvider<DHLEasyShip_v52_AutoTransfer_ShippingService>
	{
		private readonly static Guid PackageId = new Guid("{0921DF64-9F37-4e3e-8C62-BBD853B7B1AC}");

		public DHLEasyShipPackagingProvider(DHLEasyShip_v52_AutoTransfer_ShippingService service) : base(service) { }

		protected override void InitializePacking()
		{
			// Registered under the fixed PackageId, the same id DefaultPackaging looks up.
			Packaging.Add(PackageId, new ServiceProvidedPackaging(PackageId,
																  DHLEasyShip_v52_AutoTransfer_LocalizableResources.DefaultPackageName,
																  null, string.Empty));
		}

		public override IEnumerable<IPackaging> ApplicablePackaging(ShippingServiceBase.ShippingServiceTypeConfiguration serviceType)
		{
			// The service type is ignored, so every type gets the single package.
			return AllPackaging();
		}

		public override IPackaging DefaultPackaging
		{
			get { return FindPackaging(PackageId); }
		}
	}
}

namespace Evolution.API.ShippingServices
{
    /// <summary>
    /// This interface does not extend IShippingService, so it is implemented alongside a shipping
    /// service.
    /// </summary>
    public interface IShippingServiceCanPurchasePostage
    {
        /// <summary>
        /// Must follow convention of "Evolution.Client.ShippingServices.Common.WizardOrPanel.PurchasePostageWizard" + [name of shipping service).
        /// Must be in the same namespace as the IShippingService implementation. 
        /// </summary>
        string GetPurchasePostageWizardTypeName();
        /// <summary>
        /// Lets callers check permission before they open the wizard.
        /// </summary>
        bool HasPermissionToPurchasePostage();
    }
}

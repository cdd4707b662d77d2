namespace Evolution.API.ShippingServices
{
    /// <summary>
    /// This interface does not extend IShippingService, so it is implemented alongside a shipping
    /// service.
    /// </summary>
    public interface IShippingServiceCanChangePassphrase
    {
        /// <summary>
        /// Must follow convention "Evolution.Client.ShippingServices.Common.WizardOrPanel.ChangePassphraseWizard + [name of shipping service]; must be in the same namespace as the IShippingService implementation. 
        /// </summary>
        string GetChangePassphraseWizardTypeName();
        /// <summary>
        /// Lets callers check permission before they open the wizard.
        /// </summary>
        bool HasPermissionToChangePassphrase();
    }
}

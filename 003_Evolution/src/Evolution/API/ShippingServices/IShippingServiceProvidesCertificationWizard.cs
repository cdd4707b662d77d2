/*
 * Shipping service that names its certification wizard type and reports permission to use it.
 */
namespace Evolution.API.ShippingServices
{
    public interface IShippingServiceProvidesCertificationWizard : IShippingService
    {
        string GetCertificationWizardTypeName();
        bool HasPermissionToUseCertificationWizard();
    }
}

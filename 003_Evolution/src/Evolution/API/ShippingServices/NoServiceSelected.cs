/*
 * Stands in as an IShippingService when no shipping service is configured. It reports a fixed name
 * and an empty instance id, returns empty configuration tables, accepts any configuration without
 * checks and has no service types.
 */
using System;
using System.Data;

namespace Evolution.API.ShippingServices
{
  public class NoServiceSelected : IShippingService
  {
    public string Name
    {
      get
      {
        return "No Service Selected";
      }
    }
    public Guid InstanceId { get { return Guid.Empty; } }
    public IShippingService Initialize(System.Guid serviceId, System.Data.IDbConnection con)
    {
      // Initializing always throws, so this object can never become a working service.
      throw new NotSupportedException("A shipping service has not been configured.");
    }

    public DataTable CreateDefaultConfiguration()
    {
      return ShippingServiceBase.CreateEmptyConfigurationTable();
    }

    public DataTable CreateDefaultConfiguration(Guid shippingServiceId)
    {
      return ShippingServiceBase.CreateEmptyConfigurationTable();
    }

    public void ValidateConfiguration(DataTable configurationSettings)
    {
    }

    public void ValidateConfiguration()
    {
    }

    public DataTable GetShippingServiceTypes()
    {
      // Callers get null here, not an empty table.
      return null;
    }
  }
}

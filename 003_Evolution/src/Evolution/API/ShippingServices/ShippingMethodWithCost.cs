using System;
using System.IO.Pipes;
using System.Security.Cryptography;
using Caltanex;
using Evolution.API.Properties;
using Evolution.API.ShippingServices.Shipments;

namespace Evolution.API.ShippingServices
{
  [Serializable]
  public class ShippingMethodWithCost
  {
    private ShippingMethod _sm;
    private decimal _cost = 0.0M;

    public bool FreeShipping { get; set; }

    /// <summary>
    /// An instance built here is always valid and has no error message.
    /// </summary>
    public ShippingMethodWithCost(ShippingMethod sm, decimal cost)
    {
      _sm = sm;
      _cost = cost;
      IsValid = true;
    }

    /// <summary>
    /// Use this constructor to create a shipping method instance that returned
    /// an error along with the cost response.
    /// </summary>
    public ShippingMethodWithCost(ShippingMethod sm, decimal cost, String errorMessage)
    {
      _sm = sm;
      _cost = cost;
      ErrorMessage = errorMessage;
      // An empty error message leaves the instance valid.
      if (!errorMessage.Empty())
      {
        IsValid = false;
      }
      else
      {
        IsValid = true;
      }
    }

    public decimal Cost
    {
      get { return _cost; }
    }

    public ShippingMethod ShippingMethod
    {
      get { return _sm; }
    }

    public Guid ShippingMethodID
    {
      get { return _sm.ID; }
    }

    public decimal PriceToCustomer
    {
      get
      {
        // Free shipping overrides the cost and the markup.
        if (FreeShipping) return 0.0m;

        // The markup is applied as a fraction of the cost. A cost of 10.00 with a markup of 0.15
        // gives 10.00 + 1.50 = 11.50. Rounding is to cents, with halves away from zero.
        return Math.Round((Cost + _cost*(decimal)_sm.ShippingServiceMarkupPercentage), 2, MidpointRounding.AwayFromZero);
      }
    }

    /// <summary>
    /// Use this method in conjunction with the overloaded constructor that accepts
    /// arguments for the shipping method instance error argument to determine if 
    /// the returned shipping method is valid.
    /// </summary>
    public bool IsValid { get; private set; }
    public string ErrorMessage { get; private set; }

    public string DisplayValue
    {
      get
      {
        if (this.ShippingMethod.Null())
        {
          return "Shipping method not available.";
        }

        // The "c2" format uses the current culture's currency symbol.
        return ShippingMethod.Name + ": " + PriceToCustomer.ToString("c2");
      }
    }
  }
}

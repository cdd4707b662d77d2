/*
 * Carries the outcome of one shipping rate estimate as event data, either copied from a
 * ShippingServices.ShippingMethodWithCost or holding only an error message. All four properties
 * have private setters, so the constructors fix the values.
 */
using System;
using System.ComponentModel;

namespace Evolution.API.Accounting
{
    public class ShippingRateEstimateResultArgs : EventArgs
    {
        /// <summary>
        /// Error is copied along with the cost fields, so a result can carry a method and an error
        /// message together.
        /// </summary>
        public ShippingRateEstimateResultArgs( ShippingServices.ShippingMethodWithCost shippingMethodWithCost )
        {
            Cost = shippingMethodWithCost.Cost;
            Error = shippingMethodWithCost.ErrorMessage;
            PriceToCustomer = shippingMethodWithCost.PriceToCustomer;
            this.ShippingMethod = shippingMethodWithCost.ShippingMethod;
        }

        /// <summary>
        /// Cost and PriceToCustomer stay at 0 and ShippingMethod stays null, so only Error tells
        /// callers what happened.
        /// </summary>
        public ShippingRateEstimateResultArgs( string errorMessage )
        {
            Error = errorMessage;
            this.ShippingMethod = null;
        }

        decimal _cost = 0;
        [DefaultValue( 0 )]
        public decimal Cost
        {
            get { return _cost; }
            private set { _cost = value; }
        }

        decimal _priceToCustomer = 0;
        [DefaultValue( 0 )]
        public decimal PriceToCustomer
        {
            get { return _priceToCustomer; }
            private set { _priceToCustomer = value; }
        }                
        
        ShippingMethod _ShippingMethod = null;
        public ShippingMethod ShippingMethod
        {
            get { return _ShippingMethod; }
            private set { _ShippingMethod = value; }
        }

        string _errorMessage;
        public string Error
        {
            get { return _errorMessage; }
            private set { _errorMessage = value; }
        }
    }
}

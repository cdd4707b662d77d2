/*
 * Checks a shipment against a carrier's limits before it is sent. Each rule returns true when the
 * shipment passes, and on failure it adds one readable message and returns false. Because failures
 * are reported through the caller's list, the caller can run several rules in a row and report
 * every problem at once. Each rule looks at the shipment on its own and keeps no state, so the
 * rules can run in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caltanex;
using Evolution.API.ShippingServices.Shipments;

namespace Evolution.API.ShippingServices
{
  public static class ShipmentValidationRules
  {
    /// <summary>
    /// A sender needs only a person name or a company name. The check fails only when both are
    /// empty, so a sender with just a company name passes.
    /// </summary>
    public static bool ValidateSenderNameLength(ShipmentInformation shipment,
      int maxLength, IList<string> errors)
    {
      if ((shipment.SenderName.Empty()) && (shipment.SenderCompanyName.Empty()))
      {
        errors.Add("The sender's name and company name is empty.");
        return false;
      }

      // Length is counted after trimming, so "  Ann  " counts as 3 characters against maxLength.
      if (shipment.SenderName.Trim().Length > maxLength)
      {
        errors.Add("The sender's name is greater than the max length allowed" +
                   " by the service. Max length:" + maxLength +
                   " Length:" + shipment.SenderName.Trim().Length);
        return false;
      }

      return true;
    }

    public static bool ValidateReceiversNameLength(ShipmentInformation shipment,
      int maxLength, IList<string> errors)
    {
      if (shipment.ReceiverName.Empty())
      {
        errors.Add("The receiver's name is empty.");
        return false;
      }

      if (shipment.ReceiverName.Trim().Length > maxLength)
      {
        errors.Add("The receiver's name is greater than the max length allowed" +
                   " by the service. Max length:" + maxLength + 
                   " Length:" + shipment.ReceiverName.Trim().Length);
        return false;
      }

      return true;
    }

    public static bool ValidateAttentionToNameLength(ShipmentInformation shipment,
      int maxLength, IList<string> errors)
    {
      // The attention-to name is optional, so an empty value passes and only a non-empty one is
      // held to maxLength.
      if (shipment.AttentionToName.Empty()) return true;

      if (shipment.AttentionToName.Trim().Length > maxLength)
      {
        errors.Add("The attention to name is greater than the max length allowed" +
                   " by the service. Max length:" + maxLength +
                   " Length:" + shipment.AttentionToName.Trim().Length);
        return false;
      }

      return true;
    }

    public static bool ValidateReceiversPhoneNotMissing(ShipmentInformation shipment,
      IList<string> errors)
    {
      if (shipment.ReceiverPhone.Empty())
      {
        errors.Add("The destination's phone number is missing and is required.");
        return false;
      }

      return true;
    }

    public static bool ValidateInternationalShipmentHasDescription(ShipmentInformation shipment,
      IList<string> errors)
    {
      // A shipment whose sender and receiver are in the same country passes without a description.
      if (shipment.SenderAddress.Country == shipment.ReceiverAddress.Country) return true;

      // An international shipment fails if it has no packages or if every package lacks a
      // description. One described package is enough to pass.
      if ((shipment.PackageCount == 0) || shipment.Packages.All(p => p.ContentsDescription.Empty()))
      {
        errors.Add("The shipment contents description has not been defined.");
        return false;
      }

      return true;
    }

    public static bool ValidateShipmentHasOnlyOnePackage(ShipmentInformation shipment,
      IList<string> errors)
    {
      // Zero or one package passes, and only two or more packages fail.
      if (shipment.PackageCount > 1)
      {
        errors.Add("The shipment request has multiple packages, the shipping service does not support" +
                   " multi-package requests.");
        return false;
      }

      return true;
    }

    /// <summary>
    /// Same check as the overload above, but the message goes into result.ErrorMessages instead of
    /// a plain list.
    /// </summary>
    public static bool ValidateShipmentHasOnlyOnePackage(ShipmentInformation shipment,
      ShipmentResult result)
    {
      if (shipment.PackageCount > 1)
      {
        result.ErrorMessages.Add("The shipment request has multiple packages, the shipping service does not" +
                                 " support multi-package requests.");
        return false;
      }

      return true;
    }

  }

}

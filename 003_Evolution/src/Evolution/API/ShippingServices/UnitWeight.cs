/*
 * Adds up a shipment's weight in pounds, ounces, grams or kilograms and keeps the running total in
 * kilograms. Set and Add convert each amount to kilograms as it comes in. The getters convert the
 * total back to the unit asked for, so mixed units can be added together. Both Set and Add return
 * the same instance so calls can be chained. Static helpers convert between units and map unit
 * symbols to and from WeightUnits.
 */
using System;
using Caltanex;

namespace Evolution.API.ShippingServices
{
  /// <summary>
  /// Contains transparent logic used to simplify accumulating the total weight 
  /// of a shipment perform complex conversions between various unit weights.
  /// </summary>
  public class UnitWeight
  {
    /// <summary>
    /// This is the exact kilograms-per-pound factor, and every pound or ounce conversion in this
    /// class divides or multiplies by it.
    /// </summary>
    private static readonly decimal PoundToKilogramConstant = 0.45359237M; // 1LB = 0.45359237kg
    /// <summary>
    /// Always held in kilograms, whatever unit was passed in.
    /// </summary>
    private decimal _totalWeight = 0;

    public UnitWeight()
    {
    }
    public void ResetTotalWeight()
    {
      _totalWeight = 0;
    }
    /// <summary>
    /// Replaces the total instead of adding to it, and converts the amount the same way Add does.
    /// </summary>
    public UnitWeight SetTotalWeight(WeightUnits units, decimal amount)
    {
      switch (units)
      {
        case WeightUnits.Pounds:
          _totalWeight = ConvertPoundsToKilograms(amount);
          break;
        case WeightUnits.Ounces:
          _totalWeight = ConvertOuncesToKilograms(amount);
          break;
        case WeightUnits.Grams:
          _totalWeight = amount / 1000;
          break;
        // Any unit not listed, including Kilograms, is stored as it stands.
        default:
          _totalWeight = amount;
          break;
      }
      return this;
    }
    public UnitWeight Add(WeightUnits units, decimal amount)
    {
      switch (units)
      {
        case WeightUnits.Pounds:
          _totalWeight += ConvertPoundsToKilograms(amount);
          break;
        case WeightUnits.Ounces:
          _totalWeight += ConvertOuncesToKilograms(amount);
          break;
        case WeightUnits.Grams:
          _totalWeight += amount / 1000;
          break;
        default:
          _totalWeight += amount;
          break;
      }
      return this;
    }
    /// <summary>
    /// The symbols are matched case-sensitively, and anything else, including "kg", "LB" or an
    /// unknown symbol, is added as kilograms. ConvertToWeightUnits lowercases the symbol and throws
    /// on unknown symbols, so the two behave differently.
    /// </summary>
    public UnitWeight Add(string units, decimal amount)
    {
      switch (units)
      {
        case "lb":
          return Add(WeightUnits.Pounds, amount);
        case "oz":
          return Add(WeightUnits.Ounces, amount);
        case "g":
          return Add(WeightUnits.Grams, amount);
        default:
          return Add(WeightUnits.Kilograms, amount);
      }
    }


    /// <summary>
    /// Returns the total weight of the shipment adjusted to the desired unit type.
    /// </summary>
    /// <param name="units">The unit of measurement to return the various units by.</param>
    /// <returns></returns>
    public decimal GetTotalWeight(WeightUnits units)
    {
      switch (units)
      {
        case WeightUnits.Pounds:
          return ConvertKilogramsToPounds(_totalWeight);
        case WeightUnits.Ounces:
          return ConvertKilogramsToOunces(_totalWeight);
        case WeightUnits.Grams:
          return _totalWeight * 1000;
        default:
          return _totalWeight;
      }
    }
    /// <summary>
    /// Splits the total into a whole part and a remainder, so Pounds and Ounces together give a "2
    /// lb 8 oz" style value. For example, 2.5 lb is 40 oz, and 40 % 16 = 8. For Grams it returns
    /// the part below a whole kilogram: 1.25 kg gives 250.
    /// </summary>
    public decimal GetPartialWeight(WeightUnits units)
    {
      switch (units)
      {
        case WeightUnits.Pounds:
          return Decimal.Truncate(ConvertKilogramsToPounds(_totalWeight));
        case WeightUnits.Ounces:
          var totalOz = ConvertKilogramsToOunces(_totalWeight);
          var remOz = totalOz % 16;
          return remOz;
        case WeightUnits.Grams:
          return (_totalWeight - Decimal.Truncate(_totalWeight)) * 1000;
        default:
          return Decimal.Truncate(_totalWeight);
      }
    }

    public static decimal ConvertPoundsToOunces(decimal pounds)
    {
      if (pounds == 0) return 0;
      return pounds*16M;
    }
    public static decimal ConvertPoundsToKilograms(decimal pounds)
    {
      if (pounds == 0) return 0;
      return pounds * PoundToKilogramConstant;
    }
    public static decimal ConvertOuncesToKilograms(decimal ounces)
    {
      if (ounces == 0) return 0;
      // Ounces become pounds (divided by 16) and then kilograms. For example, 8 oz becomes 0.5 lb,
      // which is 0.226796185 kg.
      return (ounces/16M*PoundToKilogramConstant);
    }
    public static decimal ConvertKilogramsToPounds(decimal kilograms)
    {
      if (kilograms == 0) return 0;
      return kilograms / PoundToKilogramConstant;
    }
    public static decimal ConvertKilogramsToOunces(decimal kilograms)
    {
      if (kilograms == 0) return 0;
      return (kilograms/PoundToKilogramConstant)*16;
    }
    /// <summary>
    /// Matches the symbol case-insensitively and throws ArgumentException for an empty or unknown
    /// symbol instead of falling back to a default.
    /// </summary>
    public static WeightUnits ConvertToWeightUnits(string symbol)
    {
      if (symbol.Empty())
        throw new ArgumentException("The weight symbol is null or empty.");

      switch (symbol.ToLower())
      {
        case "lb":
          return WeightUnits.Pounds;
        case "oz":
          return WeightUnits.Ounces;
        case "g":
          return WeightUnits.Grams;
        case "kg":
          return WeightUnits.Kilograms;
      }
      throw new ArgumentException("Invalid weight symbol.");
    }
    /// <summary>
    /// This is the reverse of ConvertToWeightUnits. An unlisted enum value returns an empty string.
    /// </summary>
    public static string ConvertToString(WeightUnits unit)
    {
      switch (unit)
      {
        case WeightUnits.Grams:
          return "g";
        case WeightUnits.Kilograms:
          return "kg";
        case WeightUnits.Ounces:
          return "oz";
        case WeightUnits.Pounds:
          return "lb";
        default:
          return string.Empty;
      }
    }
  }
}

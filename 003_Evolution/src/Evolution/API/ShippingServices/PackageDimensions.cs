/*
 * Represents a package's length, width, height and girth, all tagged with one unit of measure
 * fixed at construction. The class also converts single values between millimeters, centimeters,
 * meters, inches and feet. Changing units means running each value through Convert, because
 * SizeUnits cannot be changed. ConvertToSizeUnits and ConvertSizeUnitsToString map between a unit
 * and its short symbol, such as the one the factory reads from the company row.
 */
using System;
using System.Text;
using Caltanex;
using Caltanex.Text;

namespace Evolution.API.ShippingServices
{
  public class PackageDimensions
  {
    private readonly SizeUnits _sizeUnits;
    private decimal _width = 0;
    private decimal _height = 0;
    private decimal _length = 0;
    private decimal _girth = 0;

    public PackageDimensions(SizeUnits sizeUnits)
    {
      _sizeUnits = sizeUnits;
    }
    /// <summary>
    /// Writes the fields directly, so unlike the property setters this constructor does not clamp
    /// negative values to zero.
    /// </summary>
    public PackageDimensions(SizeUnits sizeUnits, decimal length, decimal width, decimal height)
    {
      _sizeUnits = sizeUnits;
      _length = length;
      _width = width;
      _height = height;
    }
    public SizeUnits SizeUnits { get { return _sizeUnits; } }
    /// <summary>
    /// Negative input is stored as zero, e.g. Width = -5 leaves 0.
    /// </summary>
    public decimal Width { get { return _width; } set { _width = value < 0 ? 0 : value; } }
    public decimal Height { get { return _height; } set { _height = value < 0 ? 0 : value; } }
    public decimal Length { get { return _length; } set { _length = value < 0 ? 0 : value; } }
    public decimal Girth { get { return _girth; } set { _girth = value < 0 ? 0 : value; } }
    /// <summary>
    /// True only when all four measures are zero, girth included; neither constructor sets girth.
    /// </summary>
    public bool IsEmpty()
    {
      return _width == 0 && _height == 0 && _length == 0 && _girth == 0;
    }

    public override string ToString()
    {
      // Starts with the unit symbol and adds each measure through StringEx.Append with a space
      // separator.
      StringBuilder sb = new StringBuilder("Units: " + ConvertSizeUnitsToString(this.SizeUnits));
      StringEx.Append(ref sb, "Width: " + Width, " ", false);
      StringEx.Append(ref sb, "Height: " + Height, " ", false);
      StringEx.Append(ref sb, "Length: " + Length, " ", false);
      StringEx.Append(ref sb, "Girth: " + Girth, " ", false);
      return sb.ToString();
    }

    public static decimal Convert(SizeUnits from, SizeUnits to, decimal value)
    {
      // Zero and same-unit values return unchanged before any table lookup, so an unknown unit
      // goes unchecked when the value is zero. Other unhandled pairs throw ArgumentException.
      if (value == 0 || from == to) return value;
      switch (from)
      {
        case SizeUnits.Millimeters:
          switch (to)
          {
            case SizeUnits.Centimeters:
              return (value / (decimal)10);
            case SizeUnits.Meters:
              return (value / (decimal)1000);
            case SizeUnits.Inches:
              // Metric-to-imperial cases multiply by fixed factors, e.g. 254 mm × 0.0393700787 ≈
              // 10 in.
              return (value * (decimal)0.0393700787);
            case SizeUnits.Feet:
              return (value * (decimal)0.00328083990);
            default:
              throw new ArgumentException("Undefined destination unit of measurement.");
          }
        case SizeUnits.Centimeters:
          switch (to)
          {
            case SizeUnits.Millimeters:
              return (value * (decimal)10);
            case SizeUnits.Meters:
              return (value / (decimal)100);
            case SizeUnits.Inches:
              return (value * (decimal)0.393700787);
            case SizeUnits.Feet:
              return (value * (decimal)0.0328083990);
            default:
              throw new ArgumentException("Undefined destination unit of measurement.");
          }
        case SizeUnits.Meters:
          switch (to)
          {
            case SizeUnits.Centimeters:
              return (value * (decimal)100);
            case SizeUnits.Millimeters:
              return (value * (decimal)1000);
            case SizeUnits.Inches:
              return (value * (decimal)39.3700787);
            case SizeUnits.Feet:
              return (value * (decimal)3.28083990);
            default:
              throw new ArgumentException("Undefined destination unit of measurement.");
          }
        case SizeUnits.Inches:
          switch (to)
          {
            case SizeUnits.Centimeters:
              // Inches go through feet and meters: 12 in / 12 = 1 ft, / 3.2808399 ≈ 0.3048 m, ×
              // 100 ≈ 30.48 cm. The result carries rounding from the feet-per-meter factor.
              return (value / 12) / (decimal)3.28083990 * (decimal)100;
            case SizeUnits.Millimeters:
              return (value / 12) / (decimal)3.28083990 * 1000;
            case SizeUnits.Meters:
              return (value / 12) / (decimal)3.28083990;
            case SizeUnits.Feet:
              return (value / 12);
            default:
              throw new ArgumentException("Undefined destination unit of measurement.");
          }
        case SizeUnits.Feet:
          switch (to)
          {
            case SizeUnits.Centimeters:
              // Feet to centimeters and millimeters use exact factors, e.g. 2 ft → 60.96 cm. Feet
              // to meters instead divides by the feet-per-meter factor.
              return (value * (decimal)30.480000000000000000000000000m);
            case SizeUnits.Millimeters:
              return (value * (decimal)304.8000000000000000000000000m);
            case SizeUnits.Meters:
              return (value / (decimal)3.28083990);
            case SizeUnits.Inches:
              return (value * 12);
            default:
              throw new ArgumentException("Undefined destination unit of measurement.");
          }
        default:
          throw new ArgumentException("The original SizeUnit is invalid.");
      }
    }
    public static SizeUnits ConvertToSizeUnits(string symbol)
    {
      // Symbols that Validation.Empty flags are rejected with ArgumentException before ToLower is
      // reached.
      if (Validation.Empty(symbol)) throw new ArgumentException("The dimensional symbol is null or empty.");
      // Matching ignores case, so "MM" or "In" are accepted; any other symbol throws.
      switch (symbol.ToLower())
      {
        case "mm":
          return SizeUnits.Millimeters;
        case "cm":
          return SizeUnits.Centimeters;
        case "m":
          return SizeUnits.Meters;
        case "in":
          return SizeUnits.Inches;
        case "ft":
          return SizeUnits.Feet;
        default:
          throw new ArgumentException("Invalid dimensional symbol.");
      }
    }
    public static string ConvertSizeUnitsToString(SizeUnits value)
    {
      switch (value)
      {
        case SizeUnits.Millimeters:
          return "mm";
        case SizeUnits.Centimeters:
          return "cm";
        case SizeUnits.Meters:
          return "m";
        case SizeUnits.Inches:
          return "in";
        case SizeUnits.Feet:
          return "ft";
        default:
          // Unlike ConvertToSizeUnits, an unknown unit yields an empty string rather than an
          // exception, so ToString still completes.
          return string.Empty;
      }
    }
  }
}

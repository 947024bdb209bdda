// Replaces the maker's number/unit helpers (Fluke.Calibration.MigrationFunctions.MetTeam).
using System;
using System.Globalization;

namespace Fluke.Calibration.MigrationFunctions
{
  public static class MetTeam
  {
    // Decimal places of a number as written ("1.250" gives 3, "1.2E-3" gives 4); -1 when it is no number
    // and invalidAsMinusOne, else a FormatException.
    public static int GetScaleFromNumberString(string number, bool invalidAsMinusOne)
      => GetScaleFromNumberString(number, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, invalidAsMinusOne);

    public static int GetScaleFromNumberString(string number, string decimalSeparator, bool invalidAsMinusOne)
    {
      string text = (number ?? "").Trim().Replace(decimalSeparator, ".");
      if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out _))
      {
        if (invalidAsMinusOne) return -1;
        throw new FormatException(number);
      }
      int e = text.IndexOfAny(new[] { 'e', 'E' });
      string mantissa = e < 0 ? text : text.Substring(0, e);
      int exponent = e < 0 ? 0 : int.Parse(text.Substring(e + 1), CultureInfo.InvariantCulture);
      int point = mantissa.IndexOf('.');
      return Math.Max(0, (point < 0 ? 0 : mantissa.Length - point - 1) - exponent);
    }

    // The power of ten of an SI prefix ("k" gives 3, "u" or "µ" gives -6); 0 for none or an unknown one.
    public static int GetConversionFactorExponentFromPrefix(string prefix)
    {
      switch (prefix ?? "")
      {
        case "y": return -24; case "z": return -21; case "a": return -18; case "f": return -15;
        case "p": return -12; case "n": return -9; case "u": case "µ": case "μ": return -6; case "m": return -3;
        case "c": return -2; case "d": return -1; case "da": return 1; case "h": return 2; case "k": return 3;
        case "M": return 6; case "G": return 9; case "T": return 12; case "P": return 15; case "E": return 18;
        case "Z": return 21; case "Y": return 24;
        default: return 0;
      }
    }

    // The unit code is the character code of the unit's first letter, as for Unit.nCode.
    public static int GetUnitCode(string unit) => string.IsNullOrEmpty(unit) ? 0 : unit[0];

    // The value rounded to the given significant digits, written with the decimals they need.
    public static string GetFormattedValueBySignificantDigits(double? number, int digits, CultureInfo culture)
    {
      double value = number ?? 0;
      if (value == 0 || double.IsNaN(value) || double.IsInfinity(value) || digits < 1) return value.ToString(culture);
      double rounded = double.Parse(value.ToString("G" + digits, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
      int decimals = digits - 1 - (int)Math.Floor(Math.Log10(Math.Abs(rounded)));
      return rounded.ToString("F" + Math.Max(0, decimals), culture);
    }
  }
}

using System.Globalization;

namespace Galtaro.Common;

/// <summary>
/// Converts floating-point values to <see cref="decimal"/> through an
/// invariant-culture string, so near-decimal values come out clean.
/// Non-finite input throws an <see cref="OverflowException"/>.
/// </summary>
public static class DecimalConvert
{
    /// <summary>Parses a double via its 15-significant-digit invariant string.</summary>
    public static decimal FromDouble(double value) => Parse(value, "G15");

    /// <summary>
    /// Parses a <c>float</c> via a 7-significant-digit (<c>G7</c>) string.
    /// </summary>
    public static decimal FromFloat(float value) => Parse(value, "G7");

    public static decimal FromObject(object value, IFormatProvider provider = null)
    {
        // Doubles and floats go through a rounded string; other types, strings included, use
        // Convert.ToDecimal with the current culture unless a provider is given.
        return value switch
        {
            double d => FromDouble(d),
            float f => FromFloat(f),
            _ => Convert.ToDecimal(value, provider ?? CultureInfo.CurrentCulture)
        };
    }

    /// <summary>
    /// Like <see cref="Convert.ChangeType(object, Type, IFormatProvider)"/>, but
    /// <see cref="decimal"/> targets go through <see cref="FromObject"/>.
    /// </summary>
    public static object ChangeType(object value, Type type, IFormatProvider provider)
    {
        return type == typeof(decimal)
            ? FromObject(value, provider)
            : Convert.ChangeType(value, type, provider);
    }

    /// <summary>
    /// Parses with <paramref name="format"/> using the invariant culture.
    /// Non-finite input (NaN/Infinity) throws an <see cref="OverflowException"/>.
    /// </summary>
    private static decimal Parse(double value, string format)
    {
        // NaN and infinities have no decimal form.
        if (double.IsFinite(value) == false)
            throw new OverflowException("Value was either too large or too small for a Decimal.");

        // G15 rounds away binary noise: 0.1 + 0.2 (0.30000000000000004) becomes 0.3M.
        // NumberStyles.Float accepts the exponent form G15 gives, such as "1E-05"; magnitudes
        // beyond decimal's range throw OverflowException here.
        decimal result = decimal.Parse(
            value.ToString(format, CultureInfo.InvariantCulture),
            NumberStyles.Float,
            CultureInfo.InvariantCulture);

        // Any zero result, whatever its sign or scale, comes back as plain 0M.
        return result == decimal.Zero ? 0M : result;
    }
}

/*
 * Estimates how many SMS segments a text needs and which encoding it forces. Typographic
 * punctuation is first rewritten to ASCII. Each rune then counts 1 unit if it is in the basic set
 * or 2 if it is in the extension set. Any other rune switches the whole message to UCS-2, where
 * units are the UTF-16 length of the normalised text.
 */
using System.Text;

namespace Galtaro.Data.Dto.Messaging;

public static class SmsSegmentCounter
{
  private const string Gsm7Basic =
    "@£$¥èéùìòÇ\nØø\rÅåΔ_ΦΓΛΩΠΨΣΘΞÆæßÉ !\"#¤%&'()*+,-./0123456789:;<=>?¡" +
    "ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÑÜ§¿abcdefghijklmnopqrstuvwxyzäöñüà";

  private const string Gsm7Extension = "^{}\\[~]|€\f";

  private static readonly Dictionary<char, string> SmartEncoding = new()
  {
    ['‘'] = "'",
    ['’'] = "'",
    ['‚'] = "'",
    ['′'] = "'",
    ['“'] = "\"",
    ['”'] = "\"",
    ['„'] = "\"",
    ['″'] = "\"",
    ['–'] = "-",
    ['—'] = "-",
    ['−'] = "-",
    ['…'] = "...",
    ['\u00A0'] = " ",
    ['\u2009'] = " ",
    ['\u200B'] = "",
    ['•'] = "-"
  };

  public static SmsSegmentEstimate Estimate(string text)
  {
    // Null counts as empty, giving 0 units and 0 segments with Gsm7.
    var normalised = ApplySmartEncoding(text ?? string.Empty);
    var gsm7Units = 0;
    var notGsm7 = new StringBuilder();

    foreach (var rune in normalised.EnumerateRunes())
    {
      var c = rune.ToString();
      // A rune outside the BMP becomes two chars, so it fails both set checks and is treated as
      // non-GSM.
      if (c.Length == 1 && Gsm7Basic.IndexOf(c[0]) >= 0) gsm7Units += 1;
      else if (c.Length == 1 && Gsm7Extension.IndexOf(c[0]) >= 0) gsm7Units += 2;
      else if (notGsm7.ToString().IndexOf(c, StringComparison.Ordinal) < 0) notGsm7.Append(c);
    }

    if (notGsm7.Length == 0)
    {
      return new SmsSegmentEstimate(gsm7Units, Segments(gsm7Units, 160, 153), SmsEncoding.Gsm7, string.Empty);
    }

    var ucs2Units = normalised.Length;
    return new SmsSegmentEstimate(ucs2Units, Segments(ucs2Units, 70, 67), SmsEncoding.Ucs2, notGsm7.ToString());
  }

  /// <summary>
  /// Example: 161 GSM-7 units gives (161 + 152) / 153 = 2 segments, and 71 UCS-2 units gives (71 +
  /// 66) / 67 = 2.
  /// </summary>
  private static int Segments(int units, int single, int multi)
    => units == 0 ? 0 : units <= single ? 1 : (units + multi - 1) / multi;

  private static string ApplySmartEncoding(string text)
  {
    var builder = new StringBuilder(text.Length);
    foreach (var c in text)
    {
      builder.Append(SmartEncoding.TryGetValue(c, out var ascii) ? ascii : c);
    }

    return builder.ToString();
  }
}

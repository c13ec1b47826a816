/*
 * Turns a message template field DTO into preview text for XAML bindings. It parses the field's
 * Example according to its FieldType, then formats the result with DefaultFormat or a per-type
 * fallback, always in invariant culture. Field types without a case, and examples that fail to
 * parse, come back as the raw example text. Conversion is one-way.
 */
using System;
using System.Globalization;
using Microsoft.UI.Xaml.Data;
using Galtaro.Data.Dto.MessageTemplates;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates;

/// <summary>
/// Produces a rendered preview string for a field, using the field's
/// default Format (or a type-aware fallback) and its Example value.
/// </summary>
public sealed class MessageTemplateFieldSampleConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        // Anything that is not a field DTO, including null, shows as blank instead of throwing.
        if (value is not MessageTemplateFieldDto field)
        {
            return string.Empty;
        }

        // A null Example becomes empty, fails every parse below and is returned as an empty
        // string.
        var example = field.Example ?? string.Empty;
        var format = field.DefaultFormat;

        switch (field.FieldType)
        {
            case MessageTemplateFieldType.Date:
            {
                var parsed = TryParseSampleDate(example);
                if (parsed is { } dt)
                {
                    return dt.ToString(string.IsNullOrEmpty(format) ? "g" : format, CultureInfo.InvariantCulture);
                }

                return example;
            }
            case MessageTemplateFieldType.Currency:
            {
                if (decimal.TryParse(example, NumberStyles.Any, CultureInfo.InvariantCulture, out var cur))
                {
                    // Under invariant culture the "C" fallback uses the generic currency sign, so
                    // "12.5" renders as "¤12.50".
                    return cur.ToString(string.IsNullOrEmpty(format) ? "C" : format, CultureInfo.InvariantCulture);
                }

                return example;
            }
            case MessageTemplateFieldType.Decimal:
            {
                if (decimal.TryParse(example, NumberStyles.Any, CultureInfo.InvariantCulture, out var dec))
                {
                    return dec.ToString(string.IsNullOrEmpty(format) ? "G" : format, CultureInfo.InvariantCulture);
                }

                return example;
            }
            case MessageTemplateFieldType.Numeric:
            {
                // NumberStyles.Any lets "3.0" parse as 3, but "3.5" fails and is shown
                // unformatted.
                if (long.TryParse(example, NumberStyles.Any, CultureInfo.InvariantCulture, out var num))
                {
                    return num.ToString(string.IsNullOrEmpty(format) ? "G" : format, CultureInfo.InvariantCulture);
                }

                return example;
            }
            default:
                return example;
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Returns null for blank or unparseable text so that callers fall back to the raw example.
    /// </summary>
    public static DateTime? TryParseSampleDate(string example)
    {
        if (string.IsNullOrWhiteSpace(example))
        {
            return null;
        }

        if (DateTime.TryParse(example, CultureInfo.InvariantCulture, DateTimeStyles.None, out var dt))
        {
            return dt;
        }

        // The second attempt uses the current culture, so whether a locale-specific form parses
        // depends on the machine's settings.
        if (DateTime.TryParse(example, out dt))
        {
            return dt;
        }

        return null;
    }
}

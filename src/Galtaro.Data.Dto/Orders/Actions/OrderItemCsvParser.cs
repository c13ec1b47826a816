using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Galtaro.Data.Dto.Orders.Actions;

/// <summary>
/// Turns the extracted text of an import-order-items file into lines, under an
/// <see cref="ImportCsvOrderItemsSettingsDto"/>: its delimiter, its header row, the
/// column each field sits in, how the date columns are formatted, and an
/// optional SKU transform.
/// </summary>
/// <remarks>
/// <para>
/// What the text means is decided here, once, so the preview and the commit
/// cannot disagree about a line.
/// </para>
/// <para>
/// A delimiter or a newline inside a double-quoted cell is data, not a
/// boundary, and "" inside a quoted cell is a literal quote.
/// </para>
/// </remarks>
public static class OrderItemCsvParser
{
    /// <summary>
    /// Delimiters the UI offers. Any single character is accepted by
    /// <see cref="ResolveDelimiter"/>.
    /// </summary>
    public static readonly IReadOnlyList<string> SupportedDelimiters = [",", ";", "\t", "|"];

    /// <summary>
    /// The delimiter an action's setting names: a single character, or the
    /// spellings the UI writes it as — "\t" and "tab" both mean a tab. A blank
    /// value is a comma.
    /// </summary>
    public static char ResolveDelimiter(string delimiter)
    {
        if (string.IsNullOrEmpty(delimiter)) return ',';
        // This is the two-character backslash-t as typed in a field, not an actual tab; a real tab
        // falls through to the first-character rule.
        if (delimiter == "\\t" ||
            delimiter.Equals("tab", StringComparison.OrdinalIgnoreCase)) return '\t';
        return delimiter[0];
    }

    /// <summary>
    /// The cells are the line exactly as CSV read it; an error is the reason it
    /// cannot become an item.
    /// </summary>
    public sealed class ParsedLine
    {
        /// <summary>
        /// The source line the row starts on, not its index among rows.
        /// </summary>
        public int RowNumber { get; init; }
        public string Error { get; init; }
        /// <summary>The SKU as the file wrote it — kept so a resolution can be taught back by it.</summary>
        public string SourceSku { get; init; }
        /// <summary>The SKU after the transform — the one the product is found by.</summary>
        public string Sku { get; init; }
        public decimal Quantity { get; init; }
        public DateOnly? OrderDate { get; init; }
        public DateOnly? InstalledDate { get; init; }

        /// <summary>The line's cells, in file order — shown verbatim in the preview.</summary>
        public IReadOnlyList<string> Cells { get; init; } = [];
    }

    /// <summary>
    /// Reads the file's lines under the action's settings; a mapping that cannot
    /// be resolved against the file is a file error and yields no lines.
    /// </summary>
    public static ParseResult Parse(string? text, ImportCsvOrderItemsSettingsDto settings)
    {
        var delimiter = ResolveDelimiter(settings.Delimiter);
        var rows = SplitRows(text ?? string.Empty, delimiter);

        IReadOnlyList<string> headers = [];
        var firstData = 0;
        if (settings.HeaderRowExists)
        {
            // The header is the first non-blank row. Blank rows above it are skipped with it. If
            // every row is blank, headers stay empty and any header-named mapping fails.
            var header = rows.FindIndex(r => !IsBlank(r.Cells));
            if (header >= 0)
            {
                headers = rows[header].Cells.Select(c => c.Trim()).ToList();
                firstData = header + 1;
            }
        }

        // Each resolve assigns with ??=, so all five run but only the first problem is reported.
        string? fileError = null;
        var fields = settings.Fields ?? new ImportCsvFieldsDto();

        int? skuCol = ResolveColumn(fields.Sku, headers, settings.HeaderRowExists, ref fileError);
        int? qtyCol = ResolveColumn(fields.Quantity, headers, settings.HeaderRowExists, ref fileError);
        int? orderDateCol = ResolveColumn(fields.OrderDate, headers, settings.HeaderRowExists, ref fileError);
        int? installDateCol = ResolveColumn(fields.InstallDate, headers, settings.HeaderRowExists, ref fileError);
        int? modifierCol = ResolveColumn(settings.SkuTransform?.ModifierColumn,
            settings.SkuTransform?.ModifierHeader, headers, settings.HeaderRowExists, ref fileError);

        if (skuCol is null || qtyCol is null)
        {
            // Without both, a line cannot say which column is which.
            fileError ??= "SKU and Quantity must both be mapped to a column.";
        }

        if (fileError is not null)
            return new ParseResult { Headers = headers, FileError = fileError };

        var lines = new List<ParsedLine>();

        // A record that spans lines is one row; a row whose cells are all
        // blank is skipped.
        for (var r = firstData; r < rows.Count; r++)
        {
            var (rowNumber, cells) = rows[r];
            // IsBlank of an empty cell list is true, so empty rows are skipped too.
            if (IsBlank(cells)) continue;
            lines.Add(ParseLine(rowNumber, cells, settings, fields,
                skuCol.Value, qtyCol.Value, orderDateCol, installDateCol,
                modifierCol));
        }

        return new ParseResult { Headers = headers, Lines = lines };
    }

    public sealed class ParseResult
    {
        public string FileError { get; init; }
        public IReadOnlyList<string> Headers { get; init; } = [];
        public IReadOnlyList<ParsedLine> Lines { get; init; } = [];
    }

    /// <summary>The later of the given dates; null for none.</summary>
    public static DateOnly? Latest(IEnumerable<DateOnly?> dates)
    {
        DateOnly? latest = null;
        foreach (var date in dates)
        {
            // && binds tighter than ||, so a null date never replaces or compares, and a null
            // result means no dates were given.
            if (date.HasValue && latest is null || date.HasValue && date.Value > latest!.Value)
                latest = date!.Value;
        }
        return latest;
    }

    private static ParsedLine ParseLine(int rowNumber, IReadOnlyList<string> cells,
        ImportCsvOrderItemsSettingsDto settings, ImportCsvFieldsDto fields,
        int skuCol, int qtyCol, int? orderDateCol, int? installDateCol, int? modifierCol)
    {
        // Null means the row is too short to have the column; a present but empty cell is "". The
        // SKU and quantity messages tell these apart.
        string Cell(int col) => col < cells.Count ? cells[col].Trim() : null;

        ParsedLine Invalid(string error, string sourceSku = null) => new ParsedLine
        {
            RowNumber = rowNumber,
            Error = error,
            SourceSku = sourceSku,
            Cells = cells
        };

        var sourceSku = Cell(skuCol);
        if (string.IsNullOrEmpty(sourceSku))
        {
            // The message is one-based: skuCol 0 reads "No column 1".
            return Invalid(sourceSku is null
                ? $"No column {skuCol + 1} for the SKU."
                : "SKU is blank.");
        }

        var qtyText = Cell(qtyCol);
        if (qtyText is null)
            return Invalid($"No column {qtyCol + 1} for the quantity.", sourceSku);
        // Number style with the invariant culture accepts "1,000.5" but not currency or exponents.
        // Zero and negatives are rejected. With a comma delimiter, a thousands separator survives
        // only inside a quoted cell.
        if (!decimal.TryParse(qtyText, NumberStyles.Number, CultureInfo.InvariantCulture,
                out var qty) || qty <= 0)
        {
            return Invalid($"Quantity \"{qtyText}\" is not a positive number.", sourceSku);
        }

        DateOnly? orderDate = null, installDate = null;
        // A blank or missing date cell yields null, not an error. The order date is checked first,
        // so only its failure is reported when both are bad.
        if (orderDateCol is { } odc && !TryDate(Cell(odc), fields.OrderDate?.Format, out orderDate))
        {
            return Invalid(
                $"Order date \"{Cell(odc)}\" does not match {FormatName(fields.OrderDate?.Format)}.",
                sourceSku);
        }
        if (installDateCol is { } idc && !TryDate(Cell(idc), fields.InstallDate?.Format, out installDate))
        {
            return Invalid(
                $"Install date \"{Cell(idc)}\" does not match {FormatName(fields.InstallDate?.Format)}.",
                sourceSku);
        }

        // The transform reads the SKU as the file wrote it, and runs only when a modifier column
        // resolved.
        var sku = modifierCol is { } mc
            ? ApplySkuTransform(sourceSku, Cell(mc), settings.SkuTransform)
            : sourceSku;

        return new ParsedLine
        {
            RowNumber = rowNumber,
            SourceSku = sourceSku,
            Sku = sku,
            Quantity = qty,
            OrderDate = orderDate,
            InstalledDate = installDate,
            Cells = cells
        };
    }

    private static string FormatName(string format) =>
        string.IsNullOrWhiteSpace(format) ? "a date" : format;

    /// <summary>
    /// A date that may be blank; unparseable text is an error, not a blank.
    /// </summary>
    private static bool TryDate(string text, string format, out DateOnly? value)
    {
        value = null;
        if (string.IsNullOrWhiteSpace(text)) return true;

        // Without a format, any invariant-culture date text is accepted; with one, the text must
        // match it exactly.
        bool ok = string.IsNullOrWhiteSpace(format)
            ? DateOnly.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsed)
            : DateOnly.TryParseExact(text, format.Trim(), CultureInfo.InvariantCulture,
                DateTimeStyles.None, out parsed);
        if (ok) value = parsed;
        return ok;
    }

    /// <summary>
    /// Rewrites the SKU by the rule the modifier names: the rule's prefix plus
    /// the SKU's last <c>KeepLast</c> characters. Without a matching rule the
    /// SKU is returned unchanged.
    /// </summary>
    public static string ApplySkuTransform(string sku, string modifier,
        SkuTransformDto transform)
    {
        // No rules or a blank modifier leaves the SKU unchanged.
        if (transform?.Rules is null || string.IsNullOrWhiteSpace(modifier)) return sku;
        if (!transform.Rules.TryGetValue(modifier.Trim(), out var rule)) return sku;

        // A rule may name several starts-with overrides; the first whose code
        // the SKU starts with, case-insensitively, wins.
        var prefix = rule.Prefix;
        var keepLast = rule.KeepLast;
        var startsWithOverride = rule.StartsWithRules?.FirstOrDefault(r =>
            !string.IsNullOrEmpty(r.StartsWith) &&
            sku.StartsWith(r.StartsWith, StringComparison.OrdinalIgnoreCase));
        if (startsWithOverride is not null)
        {
            prefix = startsWithOverride.Prefix;
            keepLast = startsWithOverride.KeepLast;
        }

        var keep = Math.Max(0, keepLast);
        // Because of the Math.Max above, keep 0 gives sku[^0..], which is empty, so the result is
        // the prefix alone.
        var tail = keep >= sku.Length ? sku : sku[^keep..];
        return prefix + tail;
    }

    /// <summary>
    /// CSV tokenizer: a field that starts with a double quote runs to the
    /// next unescaped one — a delimiter and a line break inside it are data —
    /// and a record that ends inside a quoted field still ends at end of text,
    /// however unbalanced the quoting. Outside quotes, "\r\n", "\r" and "\n"
    /// end a row. Delimiters and line breaks between fields are structure.
    /// </summary>
    /// <remarks>
    /// Each row carries the source line it starts on, because a quoted cell
    /// with a line break in it makes a row's index differ from its line number.
    /// </remarks>
    internal static List<(int LineNumber, IReadOnlyList<string> Cells)> SplitRows(
        string text, char delimiter)
    {
        var rows = new List<(int, IReadOnlyList<string>)>();
        var cells = new List<string>();
        var cell = new System.Text.StringBuilder();
        var quoted = false;
        var line = 1;
        var rowLine = 1;

        // A byte-order mark is removed only at the very start; anywhere else it stays in the cell
        // text.
        if (text.Length > 0 && text[0] == '\uFEFF') text = text[1..];   // BOM

        for (var i = 0; i < text.Length; i++)
        {
            var ch = text[i];
            if (quoted)
            {
                if (ch == '"')
                {
                    if (i + 1 < text.Length && text[i + 1] == '"')
                    {
                        cell.Append('"');   // "" inside quotes is a literal quote
                        i++;
                    }
                    else quoted = false;
                }
                else
                {
                    // Only \n advances the count inside quotes, so a lone \r in a quoted cell
                    // leaves later row numbers unchanged.
                    if (ch == '\n') line++;
                    cell.Append(ch);
                }
                continue;
            }

            // A quote opens quoting only at the start of a cell. Anywhere else it is literal, and
            // text after a closing quote joins the same cell: "ab"c reads as abc.
            if (ch == '"' && cell.Length == 0) { quoted = true; continue; }
            if (ch == delimiter) { cells.Add(cell.ToString()); cell.Clear(); continue; }
            if (ch is '\r' or '\n')
            {
                // \r\n is consumed as one break, so it counts as one line.
                if (ch == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                cells.Add(cell.ToString());
                cell.Clear();
                rows.Add((rowLine, cells));
                // A fresh list is needed because the row just added holds the old one.
                cells = [];
                line++;
                rowLine = line;
                continue;
            }
            cell.Append(ch);
        }

        // The last row is kept even with no trailing line break. Text that ends in a break adds no
        // extra empty row.
        if (cell.Length > 0 || cells.Count > 0)
        {
            cells.Add(cell.ToString());
            rows.Add((rowLine, cells));
        }

        return rows;
    }

    /// <summary>
    /// A field's column: its header name, looked up in the file's own header row,
    /// when it is named — else the zero-based index it was mapped at.
    /// </summary>
    private static int? ResolveColumn(FieldMapDto map, IReadOnlyList<string> headers,
        bool hasHeader, ref string fileError) =>
        ResolveColumn(map?.Column, map?.Header, headers, hasHeader, ref fileError);

    private static int? ResolveColumn(int? column, string header,
        IReadOnlyList<string> headers, bool hasHeader, ref string fileError)
    {
        // A header name wins over Column when both are set.
        if (!string.IsNullOrWhiteSpace(header))
        {
            if (!hasHeader)
            {
                fileError ??= $"Column \"{header}\" is mapped by header name, but the action says the file has no header row.";
                return null;
            }
            for (var i = 0; i < headers.Count; i++)
            {
                // Both sides are trimmed and compared ignoring case. With duplicate headers, the
                // leftmost one wins.
                if (string.Equals(headers[i], header.Trim(), StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            fileError ??= $"The file has no \"{header}\" column.";
            return null;
        }

        return column is >= 0 ? column : null;
    }

    private static bool IsBlank(IReadOnlyList<string> cells) =>
        cells.All(string.IsNullOrWhiteSpace);
}

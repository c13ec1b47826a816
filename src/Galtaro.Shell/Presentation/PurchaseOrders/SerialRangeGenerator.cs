using System.Collections.Generic;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

/// <summary>
/// Expands a serial-number range into one serial per unit.
///
/// The From value's trailing number is counted up to the To value's trailing number. The From
/// value's prefix is kept, and each number is zero-padded to the same width. From and To must share
/// that prefix and trailing-number width. Anything that doesn't parse that way is rejected rather
/// than guessed at.
/// </summary>
public static class SerialRangeGenerator
{
	/// <summary>The largest range that will expand. This guards against a mistyped range that would generate an unusably long list.</summary>
	public const int MaxRangeSize = 10_000;

	/// <summary>Generates the serials between <paramref name="from"/> and <paramref name="to"/> inclusive, in order.</summary>
	public static bool TryGenerate(string from, string to, out IReadOnlyList<string> serials, out string? error)
	{
		// The out parameters get values before any early return, as the compiler requires.
		serials = [];
		from = from?.Trim() ?? string.Empty;
		to = to?.Trim() ?? string.Empty;

		if (from.Length is 0 || to.Length is 0)
		{
			error = "Enter both a From and a To value.";
			return false;
		}

		if (from.Length != to.Length)
		{
			error = "From and To must be the same length.";
			return false;
		}

		// Split each serial into its prefix and trailing run of digits. The From value's trailing run
		// is what gets counted; everything before it is held constant and prepended.
		var split = from.Length;
		while (split > 0 && char.IsDigit(from[split - 1]))
			split--;

		if (split == from.Length)
		{
			error = "From must end with a number.";
			return false;
		}

		var prefix = from[..split];
		// Slicing To at the same index is safe because the length check guarantees both strings
		// are equally long.
		if (!string.Equals(prefix, to[..split], System.StringComparison.Ordinal))
		{
			error = "From and To must share the same prefix.";
			return false;
		}

		var fromDigits = from[split..];
		var toDigits = to[split..];
		// A trailing digit run longer than a long can hold fails here instead of throwing.
		if (!long.TryParse(fromDigits, out var fromNumber) || !long.TryParse(toDigits, out var toNumber))
		{
			error = "From and To must end with a valid number.";
			return false;
		}

		if (toNumber < fromNumber)
		{
			error = "To must be greater than or equal to From.";
			return false;
		}

		// The range is inclusive, so 5 to 5 counts as one serial.
		if (toNumber - fromNumber + 1 > MaxRangeSize)
		{
			error = $"That range covers {toNumber - fromNumber + 1:N0} serial numbers — enter at most {MaxRangeSize:N0} at a time.";
			return false;
		}

		// The cast cannot overflow because the range was capped at MaxRangeSize above.
		var list = new List<string>((int)(toNumber - fromNumber + 1));
		for (var number = fromNumber; number <= toNumber; number++)
			list.Add(prefix + number.ToString().PadLeft(fromDigits.Length, '0'));

		serials = list;
		error = null;
		return true;
	}
}

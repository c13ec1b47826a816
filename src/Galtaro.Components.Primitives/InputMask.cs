using System;
using System.Collections.Generic;
using System.Text;

namespace Galtaro.Components.Primitives;

/// <summary>
/// A Windows Forms <c>MaskedTextBox</c>-style mask applied to a string. The stored value is the
/// slots-only string of at most <see cref="PlaceholderCount"/> characters; the formatted value
/// interleaves the filled slots with the mask's literals and ends after the last filled slot,
/// while the template form shows a placeholder character for each unfilled slot.
/// </summary>
/// <remarks>
/// Slot kinds:
/// <list type="bullet">
/// <item><description><c>#</c> — a decimal digit (<see cref="char.IsDigit(char)"/>).</description></item>
/// <item><description><c>A</c> — a Unicode letter (<see cref="char.IsLetter(char)"/>).</description></item>
/// <item><description><c>*</c> — a letter or digit (<see cref="char.IsLetterOrDigit(char)"/>).</description></item>
/// <item><description><c>\\</c> — escape: the next mask character is taken verbatim as a literal and contributes no slot.</description></item>
/// </list>
/// Every other character in the mask string is a literal: it appears verbatim in the
/// formatted value and is skipped over while parsing input.
/// </remarks>
public static class InputMask
{
	/// <summary>
	/// Each slot kind is one mask character; an Escape at the very end of the mask has nothing to
	/// escape and becomes a literal backslash.
	/// </summary>
	private const char DigitSlot = '#', LetterSlot = 'A', AnySlot = '*', Escape = '\\';

	/// <summary>True when <paramref name="mask"/> is not blank and contains at least one slot character. Plain literal-only text, or an empty string, passes through unchanged.</summary>
	public static bool HasMask(string? mask) => !string.IsNullOrWhiteSpace(mask) && PlaceholderCount(mask) > 0;

	/// <summary>Number of fillable slot characters (<c>#</c>, <c>A</c>, <c>*</c>) in <paramref name="mask"/>, excluding literals and escaped characters.</summary>
	public static int PlaceholderCount(string? mask)
	{
		// Only null or empty is checked here; a whitespace-only mask is still scanned, and each
		// space in it counts as a literal.
		if (string.IsNullOrEmpty(mask))
		{
			return 0;
		}

		var count = 0;
		foreach (var token in Tokens(mask))
		{
			if (token.IsSlot)
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>Collapses <paramref name="raw"/> to its digits only, in order, capped at <paramref name="max"/> characters.</summary>
	public static string ExtractDigits(string? raw, int max)
	{
		if (string.IsNullOrEmpty(raw) || max <= 0)
		{
			return string.Empty;
		}

		// The capacity is only a hint; the loop itself enforces the max cap.
		var sb = new StringBuilder(Math.Min(raw.Length, max));
		foreach (var c in raw)
		{
			if (!char.IsDigit(c))
			{
				continue;
			}

			sb.Append(c);
			// Stops at max so that, for example, max 4 turns "12-34-56" into "1234".
			if (sb.Length >= max)
			{
				break;
			}
		}
		return sb.ToString();
	}

	/// <summary>
	/// Parses <paramref name="raw"/> (a clean stored value from <see cref="Format"/>, or a possibly
	/// literal-polluted typed string) into a slots-only value of at most <see cref="PlaceholderCount"/>
	/// characters: each mask slot consumes the next suitable character of <paramref name="raw"/> (skipping
	/// any non-fitting characters, e.g. a typed separator or a stray letter in a digit slot); each mask
	/// literal consumes a matching character (compared case-insensitively) when present, and is simply skipped over
	/// otherwise (so a value stored with its separators stripped round-trips back to the right slots).
	/// </summary>
	public static string ExtractSlots(string? raw, string? mask)
	{
		if (string.IsNullOrEmpty(raw) || !HasMask(mask))
		{
			return string.Empty;
		}

		var tokens = Tokens(mask!);
		var sb = new StringBuilder(tokens.Count);
		var mi = 0;
		var ri = 0;
		// Each pass advances at least one of ri or mi, so the loop always ends. Leftover raw
		// characters past the last slot are dropped, which caps the result at PlaceholderCount.
		while (ri < raw.Length && mi < tokens.Count)
		{
			var token = tokens[mi];
			var c = raw[ri];
			if (!token.IsSlot)
			{
				// A literal that doesn't match consumes no input. For mask "(###) ###", raw
				// "555123" still fills all six slots, because "(", ")" and " " are just skipped.
				if (char.ToUpperInvariant(c) == char.ToUpperInvariant(token.Char))
				{
					ri++;
				}
				mi++;
				continue;
			}

			if (Fits(token.Char, c))
			{
				sb.Append(c);
				ri++;
				mi++;
			}
			else
			{
				// A character that fits no slot is dropped while the slot waits for a fitting one.
				// This is also how a typed "_" placeholder is discarded.
				ri++;
			}
		}
		return sb.ToString();
	}

	/// <summary>
	/// Renders the canonical formatted value (slots + literals), stopping after the last filled slot.
	/// Returns an empty string when nothing filled any slot (so a cleared value doesn't drag leftover
	/// literals like "()" along).
	/// </summary>
	public static string Format(string? raw, string? mask)
	{
		raw ??= string.Empty;
		if (!HasMask(mask))
		{
			return raw;
		}

		var slots = ExtractSlots(raw, mask);
		// Without this check, a cleared value would still render the leading literals, such as
		// "(".
		if (slots.Length == 0)
		{
			return string.Empty;
		}

		var sb = new StringBuilder(mask!.Length);
		var si = 0;
		foreach (var token in Tokens(mask))
		{
			// The check comes before appending, so literals that follow the last filled slot are
			// never emitted. For "(###) ###" with slots "55", the result is "(55".
			if (si >= slots.Length)
			{
				break;
			}
			sb.Append(token.IsSlot ? slots[si++] : token.Char);
		}
		return sb.ToString();
	}

	/// <summary>Template showing EVERY literal and <paramref name="placeholder"/> for each unfilled slot (filled slots keep their actual character).</summary>
	public static string FormatTemplate(string? raw, string mask, char placeholder)
	{
		if (!HasMask(mask))
		{
			return raw ?? string.Empty;
		}

		var slots = ExtractSlots(raw, mask);
		var sb = new StringBuilder(mask.Length);
		var si = 0;
		foreach (var token in Tokens(mask))
		{
			if (token.IsSlot)
			{
				// Once the slots run out, every remaining slot shows the placeholder, even after
				// further literals, so the full mask shape is always kept.
				sb.Append(si < slots.Length ? slots[si++] : placeholder);
			}
			else
			{
				sb.Append(token.Char);
			}
		}
		return sb.ToString();
	}

	private static bool Fits(char slot, char c) => slot switch
	{
		DigitSlot => char.IsDigit(c),
		LetterSlot => char.IsLetter(c),
		AnySlot => char.IsLetterOrDigit(c),
		_ => false,
	};

	private static List<Token> Tokens(string mask)
	{
		var tokens = new List<Token>(mask.Length);
		for (var i = 0; i < mask.Length; i++)
		{
			var c = mask[i];
			if (c == Escape && i + 1 < mask.Length)
			{
				tokens.Add(new Token(mask[++i], IsSlot: false));
				continue;
			}
			// A matching kind depends only on the character's position here; an escaped "#"
			// becomes a literal in the branch above.
			tokens.Add(new Token(c, IsSlot: c is DigitSlot or AnySlot or LetterSlot));
		}
		return tokens;
	}

	private readonly record struct Token(char Char, bool IsSlot);
}

namespace Galtaro.Data.Dto.Import;

/// <summary>
/// AI-suggested values for a set of fields, already applied to Settings. The client shows a confirmation
/// because lookup fields (Businesses/...) and status come out as display NAMES, which this conversion
/// resolves to Ids.
/// </summary>
public class ImportAiSuggestionDto
{
	public ImportSettingsDto Settings { get; set; } = new();
	/// <summary>
	/// Keys of the fields the AI filled in, so the confirmation can show just those.
	/// </summary>
	public List<string> SuggestedFieldKeys { get; set; } = new();
	/// <summary>Set when the AI is unavailable (no key / disabled).</summary>
	public string? UnavailableMessage { get; set; }
	/// <summary>Set when there is nothing the AI can safely suggest (all mapped, all import-ready ids).</summary>
	public string? NothingToSuggest { get; set; }

	/// <summary>Credits left under the daily per-tenant AI cap.</summary>
	public int? CreditsRemaining { get; set; }
	/// <summary>The daily cap (credits used so far = CreditsTotal - CreditsRemaining).</summary>
	public int? CreditsTotal { get; set; }
}

/// <summary>Whether the AI helpers are usable (drives button-vs-settings rendering).</summary>
public class ImportAiStatusDto
{
	public bool IsAvailable { get; set; }
	/// <summary>
	/// Separate from IsAvailable: when unavailable but not hidden, Message takes the place of the
	/// AI buttons.
	/// </summary>
	public bool Hide { get; set; }
	/// <summary>Shown in place of the AI buttons when unavailable.</summary>
	public string? Message { get; set; }
}

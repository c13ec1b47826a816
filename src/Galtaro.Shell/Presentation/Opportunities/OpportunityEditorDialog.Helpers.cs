/*
 * Supplies the editor dialog with a wrapper that turns failed list loads into a shown error, and a
 * stage-label formatter that names foreign pipelines.
 */
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Api.Client;
using Galtaro.Data.Dto;

namespace Galtaro.Shell.Presentation.Opportunities;

public sealed partial class OpportunityEditorDialog : ContentDialog
{
	/// <summary>
	/// A null result means the call threw and ShowError already showed its message, unlike an empty
	/// list.
	/// </summary>
	private async Task<List<T>?> Safe<T>(Task<List<T>> call)
	{
		try { return await call; }
		catch (Exception e) { ShowError(e.Message); return null; }
	}

	/// <summary>
	/// Case-sensitive check, so pipeline "Sales" differing from _opp.PipelineName with stage "Won"
	/// gives "Sales › Won"; a blank or matching pipeline gives just the stage.
	/// </summary>
	private string FormatStage(string? pipeline, string? stage)
		=> (!string.IsNullOrWhiteSpace(pipeline) && !string.Equals(pipeline, _opp.PipelineName, StringComparison.Ordinal))
			? pipeline + " › " + stage
			: (stage ?? string.Empty);
}

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galtaro.Data.Dto.Import;

namespace Galtaro.Api.Client.Areas.Import;

/// <summary>
/// The <c>/api/v1/t/import</c> area — governed document import
/// (<c>info.tenancy.importing</c>): target discovery, batch staging,
/// column mapping, unify preview and bounded engine run with progress.
/// </summary>
public class ImportArea : Galtaro.Api.Client.Infrastructure.GaltaroTenantAreaBase
{
	/// <summary>
	/// Target keys are escaped before entering the path, while batch and profile ids are plain
	/// integers. Batch, profile and target routes all hang under /api/v1/t/import/.
	/// </summary>
	public ImportArea(Galtaro.Api.Client.Infrastructure.IAuthenticatedWebClient client)
		: base(client, "import")
	{
	}

	/// <summary>GET /api/v1/t/import/targets — import-permitted targets</summary>
	public Task<List<ImportTargetDto>?> ListTargetsAsync()
		=> this.GetAsync<List<ImportTargetDto>>("targets");

	/// <summary>
	/// POST /api/v1/t/import/targets/{targetKey}/batches — stage a staging file
	/// (CSV or XLSX), parse in the background and use the detected setup.
	/// </summary>
	public Task<ImportBatchDto?> StageAsync(string targetKey, string fileName, byte[] content, int? profileId = null)
	{
		// profileId is put in the query string only when given; with no query the server uses the
		// setup it detects from the file.
		var query = profileId.HasValue
			? new Dictionary<string, string> { ["profileId"] = profileId.Value.ToString() }
			: null;
		// The content type is always sent as application/octet-stream whatever the extension, so
		// CSV versus XLSX is decided from the name or the bytes, not from this header.
		return this.PostFileAsync<ImportBatchDto>(
			$"{System.Uri.EscapeDataString(targetKey)}/batches",
			"file",
			fileName,
			content,
			"application/octet-stream",
			query);
	}

	/// <summary>GET /api/v1/t/import/targets/{targetKey}/profiles — saved mapping profiles for a target.</summary>
	public Task<List<ImportProfileDto>?> ListProfilesAsync(string targetKey)
		=> this.GetAsync<List<ImportProfileDto>>($"{System.Uri.EscapeDataString(targetKey)}/profiles");

	/// <summary>POST /api/v1/t/import/batches/{batchId}/save-profile — save the batch's current setup as a reusable mapping profile.</summary>
	public Task<ImportProfileDto?> SaveProfileAsync(int batchId, ImportProfileSaveDto request)
		=> this.PostAsync<ImportProfileDto>($"batches/{batchId}/save-profile", request);

	/// <summary>PUT /api/v1/t/import/profiles/{profileId} — rename/retarget a saved mapping profile</summary>
	public Task<ImportProfileDto?> RenameProfileAsync(int profileId, ImportProfileSaveDto request)
		=> this.PutAsync<ImportProfileDto>($"profiles/{profileId}", request);

	/// <summary>DELETE /api/v1/t/import/profiles/{profileId}</summary>
	public Task DeleteProfileAsync(int profileId)
		=> this.DeleteAsync($"profiles/{profileId}");

	/// <summary>GET /api/v1/t/import/targets/{targetKey}/batches — a target's recent batches (Home → Imports)</summary>
	public Task<List<ImportBatchDto>?> ListBatchesAsync(string targetKey, int take = 50)
		=> this.GetAsync<List<ImportBatchDto>>(
			$"{System.Uri.EscapeDataString(targetKey)}/batches",
			new { take });

	/// <summary>GET /api/v1/t/import/batches/{batchId}</summary>
	public Task<ImportBatchDto?> GetBatchAsync(int batchId)
		=> this.GetAsync<ImportBatchDto>($"batches/{batchId}");

	/// <summary>POST /api/v1/t/import/batches/{batchId}/parse — re-stage with tuned file settings</summary>
	public Task<ImportBatchDto?> ReparseAsync(int batchId, ImportFileSettingsDto settings)
		=> this.PostAsync<ImportBatchDto>($"batches/{batchId}/parse", settings);

	/// <summary>POST /api/v1/t/import/batches/{batchId}/suggest-mapping — save the header-heuristic column mapping</summary>
	public Task<ImportSettingsDto?> SuggestMappingAsync(int batchId)
		=> this.PostAsync<ImportSettingsDto>($"batches/{batchId}/suggest-mapping");

	/// <summary>GET /api/v1/t/import/ai-status — whether the AI mapping suggestion is configured/enabled</summary>
	public Task<ImportAiStatusDto?> GetAiStatusAsync()
		=> this.GetAsync<ImportAiStatusDto>("ai-status");

	/// <summary>POST /api/v1/t/import/batches/{batchId}/suggest-mapping/ai — ask the configured AI assistant to map the batch's columns (validated server-side before being applied).</summary>
	public Task<ImportAiSuggestionDto?> SuggestMappingWithAiAsync(int batchId)
		=> this.PostAsync<ImportAiSuggestionDto>($"batches/{batchId}/suggest-mapping/ai");

	/// <summary>PUT /api/v1/t/import/batches/{batchId}/settings — the column mapping form</summary>
	public Task<ImportBatchDto?> SaveSettingsAsync(int batchId, ImportSettingsDto settings)
		=> this.PutAsync<ImportBatchDto>($"batches/{batchId}/settings", settings);

	/// <summary>
	/// POST /api/v1/t/import/batches/{batchId}/preview — unify the settings
	/// against the live target (create/update/error decisions, done).
	/// </summary>
	public Task<ImportPreviewDto?> PreviewAsync(int batchId)
		=> this.PostAsync<ImportPreviewDto>($"batches/{batchId}/preview", timeout: System.TimeSpan.FromMinutes(5));

	/// <summary>
	/// PUT /api/v1/t/import/batches/{batchId}/decisions — skip/restore rows;
	/// returns the reviews page starting at the lowest affected index.
	/// </summary>
	public Task<ImportBatchRowPageDto?> DecideAsync(int batchId, System.Collections.Generic.List<ImportRowDecisionDto> decisions)
		=> this.PutAsync<ImportBatchRowPageDto>($"batches/{batchId}/decisions", decisions);

	/// <summary>
	/// GET /api/v1/t/import/batches/{batchId}/rows — an action-filtered page
	/// of rows (<paramref name="action"/> null = every row).
	/// </summary>
	public Task<ImportBatchRowPageDto?> GetRowsAsync(int batchId, int skip, int take, ImportRowActionEnum? action = null)
		=> this.GetAsync<ImportBatchRowPageDto>(
			$"batches/{batchId}/rows",
			action.HasValue
				? (object)new { skip, take, action = (int)action.Value }
				: new { skip, take });

	/// <summary>
	/// POST /api/v1/t/import/batches/{batchId}/run — start the bounded engine
	/// (a fraction of processing per call); poll
	/// <see cref="GetProgressAsync"/> for "{x} of {y}".
	/// </summary>
	public Task<ImportBatchDto?> RunAsync(int batchId)
		=> this.PostAsync<ImportBatchDto>($"batches/{batchId}/run");

	/// <summary>GET /api/v1/t/import/batches/{batchId}/progress</summary>
	public Task<ImportProgressDto?> GetProgressAsync(int batchId)
		=> this.GetAsync<ImportProgressDto>($"batches/{batchId}/progress");

	/// <summary>POST /api/v1/t/import/batches/{batchId}/cancel — stop a running batch between slices</summary>
	public Task CancelAsync(int batchId)
		=> this.PostAsync($"batches/{batchId}/cancel");
}

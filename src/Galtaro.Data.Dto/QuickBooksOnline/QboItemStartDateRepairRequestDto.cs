/*
 * Carries inputs for an item start-date repair, a dry run unless told otherwise.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboItemStartDateRepairRequestDto(int CompanyId, bool DryRun = true, IReadOnlyList<int>? ProductCompanyIds = null);

/*
 * Groups catalog reports under one category and exposes its icon glyph through
 * ReportLanding.Glyph.
 */
using System.Collections.Generic;
using Galtaro.Data.Dto.Reporting;

namespace Galtaro.Shell.Presentation.Reports;

public sealed record ReportCardGroup(
    ReportCategoryDto Category,
    IReadOnlyList<ReportCatalogItem> Reports)
{
    public string Glyph => ReportLanding.Glyph(Category.Icon);
}

using System.Collections.Generic;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Pipelines;

namespace Galtaro.Shell.Presentation.Corkboard;

/// <summary>
/// The board's own record types. They sat in CorkboardControl.3.xaml.cs next to committed generator
/// output (the x:Name element properties), which is left out of the build; CorkboardControl.xaml
/// declares the named elements instead.
/// </summary>
public sealed partial class CorkboardControl : UserControl
{
    public sealed partial record CorkboardTemplate(string Key, string Title, string Text, string Color, int DueInDays);

    private readonly record struct PileSlot(int CardId, int StackId, int X, int Y, int ZOrder, int FolderId);

    private sealed record CardStageMenu(
        OpportunityDto Opportunity,
        List<PipelineStageDto> Stages,
        List<OpportunityMoveOptionDto> Options);
}

/*
 * Gives the control typed access to its named XAML elements and declares two private nested
 * records used elsewhere in the class. Each private property reads and writes the ElementInstance
 * of a matching underscore-prefixed Subject field and casts on read to the element's concrete
 * type. The subject field is therefore the one place that holds the element reference. Setting a
 * property replaces what that subject holds, and every later get returns the new instance.
 */
using System.Collections.Generic;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Galtaro.Data.Dto.Pipelines;

namespace Galtaro.Shell.Presentation.Corkboard;

public sealed partial class CorkboardControl : UserControl
{
    /// <summary>
    /// The getter uses a direct cast. A stored instance of another type throws
    /// InvalidCastException, while a null instance comes back as null without throwing.
    /// </summary>
    private TextBox AddFolderBox
    {
        get => (TextBox)_AddFolderBoxSubject.ElementInstance;
        // The setter stores the value as given, with no type check, so a mismatched instance only
        // fails at the next get.
        set => _AddFolderBoxSubject.ElementInstance = value;
    }

    private Button AddFolderButton
    {
        get => (Button)_AddFolderButtonSubject.ElementInstance;
        set => _AddFolderButtonSubject.ElementInstance = value;
    }

    /// <summary>
    /// Flyout is not a control in the visual tree, but it is held through the same subject pattern
    /// as the visual elements around it, so the same cast rules apply.
    /// </summary>
    private Flyout AddFolderFlyout
    {
        get => (Flyout)_AddFolderFlyoutSubject.ElementInstance;
        set => _AddFolderFlyoutSubject.ElementInstance = value;
    }

    private Button AutoArrangeButton
    {
        get => (Button)_AutoArrangeButtonSubject.ElementInstance;
        set => _AutoArrangeButtonSubject.ElementInstance = value;
    }

    private ScrollViewer BoardScroller
    {
        get => (ScrollViewer)_BoardScrollerSubject.ElementInstance;
        set => _BoardScrollerSubject.ElementInstance = value;
    }

    private Grid BoardSurface
    {
        get => (Grid)_BoardSurfaceSubject.ElementInstance;
        set => _BoardSurfaceSubject.ElementInstance = value;
    }

    /// <summary>
    /// CardCanvas, StringCanvas, StringHitCanvas and TileCanvas each have their own subject field.
    /// Replacing one of these canvases leaves the others unchanged.
    /// </summary>
    private Canvas CardCanvas
    {
        get => (Canvas)_CardCanvasSubject.ElementInstance;
        set => _CardCanvasSubject.ElementInstance = value;
    }

    private ToggleButton DueThisWeekToggle
    {
        get => (ToggleButton)_DueThisWeekToggleSubject.ElementInstance;
        set => _DueThisWeekToggleSubject.ElementInstance = value;
    }

    private TextBlock EmptyText
    {
        get => (TextBlock)_EmptyTextSubject.ElementInstance;
        set => _EmptyTextSubject.ElementInstance = value;
    }

    private InfoBar ErrorBar
    {
        get => (InfoBar)_ErrorBarSubject.ElementInstance;
        set => _ErrorBarSubject.ElementInstance = value;
    }

    private Border FrameBorder
    {
        get => (Border)_FrameBorderSubject.ElementInstance;
        set => _FrameBorderSubject.ElementInstance = value;
    }

    private ToggleButton JokesToggle
    {
        get => (ToggleButton)_JokesToggleSubject.ElementInstance;
        set => _JokesToggleSubject.ElementInstance = value;
    }

    private Button LegendButton
    {
        get => (Button)_LegendButtonSubject.ElementInstance;
        set => _LegendButtonSubject.ElementInstance = value;
    }

    private StackPanel LegendPanel
    {
        get => (StackPanel)_LegendPanelSubject.ElementInstance;
        set => _LegendPanelSubject.ElementInstance = value;
    }

    private Button NewNoteButton
    {
        get => (Button)_NewNoteButtonSubject.ElementInstance;
        set => _NewNoteButtonSubject.ElementInstance = value;
    }

    private TextBlock NewNoteLabel
    {
        get => (TextBlock)_NewNoteLabelSubject.ElementInstance;
        set => _NewNoteLabelSubject.ElementInstance = value;
    }

    private ToggleButton PetToggle
    {
        get => (ToggleButton)_PetToggleSubject.ElementInstance;
        set => _PetToggleSubject.ElementInstance = value;
    }

    private Grid RootGrid
    {
        get => (Grid)_RootGridSubject.ElementInstance;
        set => _RootGridSubject.ElementInstance = value;
    }

    private TextBox SearchBox
    {
        get => (TextBox)_SearchBoxSubject.ElementInstance;
        set => _SearchBoxSubject.ElementInstance = value;
    }

    private ProgressRing Spinner
    {
        get => (ProgressRing)_SpinnerSubject.ElementInstance;
        set => _SpinnerSubject.ElementInstance = value;
    }

    private StackPanel StackHost
    {
        get => (StackPanel)_StackHostSubject.ElementInstance;
        set => _StackHostSubject.ElementInstance = value;
    }

    private ScrollViewer StackScroller
    {
        get => (ScrollViewer)_StackScrollerSubject.ElementInstance;
        set => _StackScrollerSubject.ElementInstance = value;
    }

    private Canvas StringCanvas
    {
        get => (Canvas)_StringCanvasSubject.ElementInstance;
        set => _StringCanvasSubject.ElementInstance = value;
    }

    private Canvas StringHitCanvas
    {
        get => (Canvas)_StringHitCanvasSubject.ElementInstance;
        set => _StringHitCanvasSubject.ElementInstance = value;
    }

    private StackPanel TabsPanel
    {
        get => (StackPanel)_TabsPanelSubject.ElementInstance;
        set => _TabsPanelSubject.ElementInstance = value;
    }

    private Canvas TileCanvas
    {
        get => (Canvas)_TileCanvasSubject.ElementInstance;
        set => _TileCanvasSubject.ElementInstance = value;
    }

    private Grid ToolbarGrid
    {
        get => (Grid)_ToolbarGridSubject.ElementInstance;
        set => _ToolbarGridSubject.ElementInstance = value;
    }

    private StackPanel ToolsPanel
    {
        get => (StackPanel)_ToolsPanelSubject.ElementInstance;
        set => _ToolsPanelSubject.ElementInstance = value;
    }

    public sealed partial record CorkboardTemplate(string Key, string Title, string Text, string Color, int DueInDays);

    /// <summary>
    /// This is a positional value record, so equality and hashing compare all six ints. Two slots
    /// with the same card, stack, coordinates, z order and folder are equal. As a readonly struct
    /// it is copied on assignment, and its fields cannot change after construction.
    /// </summary>
    private readonly record struct PileSlot(int CardId, int StackId, int X, int Y, int ZOrder, int FolderId);

    /// <summary>
    /// Record equality compares the two lists by reference, not by their contents. Two menus built
    /// from separate but identical lists are therefore unequal. The lists themselves stay mutable
    /// through the record.
    /// </summary>
    private sealed record CardStageMenu(
        OpportunityDto Opportunity,
        List<PipelineStageDto> Stages,
        List<OpportunityMoveOptionDto> Options);
}

#nullable enable
using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Entity.Timeline;

// The image overlay's dependency properties (declared by the view's generator output, which is left
// out) and the name under which the control's code asks whether the event editor may be left.
public sealed partial class EntityTimelineControl
{
    public static readonly DependencyProperty IsImageExpandedProperty =
        DependencyProperty.Register(nameof(IsImageExpanded), typeof(bool), typeof(EntityTimelineControl), new PropertyMetadata(false));

    public static readonly DependencyProperty ExpandedImageSourceProperty =
        DependencyProperty.Register(nameof(ExpandedImageSource), typeof(ImageSource), typeof(EntityTimelineControl), new PropertyMetadata(null));

    public static readonly DependencyProperty ExpandedImageUriProperty =
        DependencyProperty.Register(nameof(ExpandedImageUri), typeof(Uri), typeof(EntityTimelineControl), new PropertyMetadata(null));

    /// <summary>True when the shown event may be left (nothing unsaved, saved, or abandoned).</summary>
    private Task<bool> EnsureCanLeaveEditorAsync() => ResolvePendingChangesAsync();
}

/// <summary>An attachment that carries its address as a <see cref="System.Uri"/>.</summary>
public interface IHasUri
{
    Uri? Uri { get; }
}

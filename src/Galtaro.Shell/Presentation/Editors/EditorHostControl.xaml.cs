/*
 * A WinUI user control that frames an editor's content with a title, a width cap and a dirty flag.
 * Each of these is a dependency property, so markup can bind to it. Two private handlers with the
 * standard event signature turn a cancel or save action into one CloseRequested event carrying the
 * matching EditorCloseResult.
 */
namespace Galtaro.Shell.Presentation.Editors
{
    public sealed partial class EditorHostControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        public EditorHostControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Chaining to the parameterless constructor runs InitializeComponent before Title and
        /// EditorContent are assigned. Passing null content leaves EditorContent at its default of
        /// null.
        /// </summary>
        public EditorHostControl(string title, global::Microsoft.UI.Xaml.Controls.UserControl editorContent) : this()
        {
            this.Title = title;
            this.EditorContent = editorContent;
        }

        public string Title
        {
            get
            {
                return (string)this.GetValue(TitleProperty);
            }

            set
            {
                this.SetValue(TitleProperty, value);
            }
        }

        /// <summary>
        /// The metadata default is an empty string, so Title reads as "" rather than null until it
        /// is set.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty TitleProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "Title",
            typeof(string),
            typeof(global::Galtaro.Shell.Presentation.Editors.EditorHostControl),
            new global::Microsoft.UI.Xaml.PropertyMetadata(
                string.Empty));

        /// <summary>
        /// The property is typed as UIElement, while the constructor accepts a UserControl. Any
        /// UIElement can therefore be assigned directly.
        /// </summary>
        public global::Microsoft.UI.Xaml.UIElement EditorContent
        {
            get
            {
                return (global::Microsoft.UI.Xaml.UIElement)this.GetValue(EditorContentProperty);
            }

            set
            {
                this.SetValue(EditorContentProperty, value);
            }
        }

        /// <summary>
        /// default(object) is null, so the host starts with no content.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty EditorContentProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "EditorContent",
            typeof(global::Microsoft.UI.Xaml.UIElement),
            typeof(global::Galtaro.Shell.Presentation.Editors.EditorHostControl),
            new global::Microsoft.UI.Xaml.PropertyMetadata(
                default(object)));

        public double MaxContentWidth
        {
            get
            {
                return (double)this.GetValue(MaxContentWidthProperty);
            }

            set
            {
                this.SetValue(MaxContentWidthProperty, value);
            }
        }

        /// <summary>
        /// The default of PositiveInfinity means content width is not capped unless a finite value
        /// is assigned.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty MaxContentWidthProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "MaxContentWidth",
            typeof(double),
            typeof(global::Galtaro.Shell.Presentation.Editors.EditorHostControl),
            new global::Microsoft.UI.Xaml.PropertyMetadata(
                double.PositiveInfinity));

        public bool IsDirty
        {
            get
            {
                return (bool)this.GetValue(IsDirtyProperty);
            }

            set
            {
                this.SetValue(IsDirtyProperty, value);
            }
        }

        /// <summary>
        /// IsDirty starts as true on every new instance until a caller sets it to false.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty IsDirtyProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            "IsDirty",
            typeof(bool),
            typeof(global::Galtaro.Shell.Presentation.Editors.EditorHostControl),
            new global::Microsoft.UI.Xaml.PropertyMetadata(
                true));

        /// <summary>
        /// Subscribers learn how the editor closed. The null-conditional invocation makes raising
        /// it a no-op when nobody is subscribed.
        /// </summary>
        public event global::System.EventHandler<EditorCloseResult> CloseRequested;

        private void OnCancelRequested(object sender, global::System.EventArgs e)
        {
            this.CloseRequested?.Invoke(this, EditorCloseResult.Cancelled);
        }

        /// <summary>
        /// This handler mirrors OnCancelRequested and differs only in reporting Saved.
        /// </summary>
        private void OnSaveRequested(object sender, global::System.EventArgs e)
        {
            this.CloseRequested?.Invoke(this, EditorCloseResult.Saved);
        }

        public enum EditorCloseResult
        {
            Cancelled,
            Saved,
        }
    }
}

using Microsoft.Extensions.DependencyInjection;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class PersonControl : UserControl
{
    public PersonControl()
    {
        this.InitializeComponent();
        this.Loaded += OnLoaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unbind the handler so re-loading the same instance (e.g., if Uno ever
        // re-stamps the visual tree) doesn't double-assign DataContext.
        this.Loaded -= OnLoaded;

        this.DataContext = this.GetServiceProvider().GetRequiredService<PersonViewModel>();
        // SizeChanged may fire before the DataContext is set, so the layout is applied once here
        // from the current width as well.
        this.ApplyHeaderResponsive(this.ActualWidth);
    }

    /// <summary>
    /// The prefix, middle initial, suffix, title and note header columns drop to zero
    /// width one step at a time as the width shrinks, by the same PersonColumnLayout
    /// the rows use, so the header stays over the row cells. Driven off the control's
    /// own width rather than the host window so the panel stays coherent wherever the
    /// control is embedded.
    /// </summary>
    private void Control_SizeChanged(object sender, SizeChangedEventArgs e)
        => this.ApplyHeaderResponsive(e.NewSize.Width);

    private void ApplyHeaderResponsive(double width)
    {
        // The header's padding is taken off as the rows take off theirs, so both choose from the
        // same inner width and the trailing 36 px column stays in view.
        var cols = PersonColumnLayout.For(PersonColumnLayout.InnerWidth(width, this.HdrBorder.Padding, this.HdrBorder.BorderThickness));
        // These widths must match the XAML ColumnDefinitions, or the header will drift from the
        // rows after the first resize.
        SetCol(this.HdrPreCol,    this.HdrPre,    cols.Pre,    44);
        SetCol(this.HdrMiCol,     this.HdrMi,     cols.Mi,     32);
        SetCol(this.HdrSufCol,    this.HdrSuf,    cols.Suf,    44);
        SetCol(this.HdrTitleCol,  this.HdrTitle,  cols.Title,  90);
        SetCol(this.HdrNoteCol,   this.HdrNote,   cols.Note,  120);
    }

    private static void SetCol(ColumnDefinition col, FrameworkElement label, bool show, double width)
    {
        // Zero width plus collapsing the label is needed because a collapsed label alone would
        // leave its fixed-width column reserved.
        col.Width = show ? new GridLength(width) : new GridLength(0);
        label.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
    }

    private async void Add_Click(object sender, RoutedEventArgs e)
    {
        // Before Loaded assigns the view model, clicks do nothing.
        if (this.DataContext is not PersonViewModel vm) return;

        var dialog = new PersonEditorDialog
        {
            Title = "Add Person",
            XamlRoot = this.XamlRoot,
            PrimaryButtonText = "Save",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
        };
        var dialogVm = this.GetServiceProvider().GetRequiredService<PersonEditorViewModel>();

        // Snapshot the selected entity's id at open time and seed it into the
        // editor's Model.EntityId.
        var currentEntity = await vm.Model.CurrentEntity;
        // A null id is passed through when no entity is selected.
        await dialogVm.Model.EntityId.SetAsync(currentEntity?.Id ?? 0);

        dialog.DataContext = dialogVm;

        var result = await dialog.ShowAsync();
        // Cancel or dismissal leaves the list untouched.
        if (result != ContentDialogResult.Primary) return;

        // Hand the paged model the dialog's draft to persist.
        var updated = await dialogVm.Model.ToDto();
        await vm.Model.UpsertAsync(updated);
    }
}

/*
 * Wires the order-actions editor's modifier box, rule button, sample panel and detail panel to
 * shared theme styles and event handlers. It also imports a sample text file the user picks,
 * storing its whole contents in _sampleText before RenderSample is called, so rendering sees the
 * new text. Alongside sit a bindable list-row wrapper that exposes an order action's display name
 * with change notification, and an immutable value/label pair for delimiter choices.
 */
using System;
using System.ComponentModel;
using System.IO;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Windows.Storage.Pickers;
using Galtaro.Data.Dto.Orders.Actions;
using WinRT.Interop;
using BindableAttribute = Microsoft.UI.Xaml.Data.BindableAttribute;

namespace TenantAdmin.Presentation.TenantInfo;

public sealed partial class OrderActionsCapabilityEditor : UserControl
{
    // ── Layout: modifier, rules, sample and detail panels ────────────────
    private void ApplySampleAndDetailLayout()
    {
        ModifierColumnBox.Style = (Style)Application.Current.Resources["GaltaroFieldTextBoxStyle"];
        // Handlers are added with +=, so each call of this method adds another subscription.
        ModifierColumnBox.TextChanged += Field_TextChanged;
        AddRuleButton.Click += AddRule_Click;
        SampleButton.Click += OnImportSampleClick;
        SampleName.Style = (Style)Application.Current.Resources["GaltaroCaptionTextStyle"];
        SampleSummary.Style = (Style)Application.Current.Resources["GaltaroBodyTextStyle"];
        Grid.SetColumn(DetailBorder, 1);
        DetailBorder.Style = (Style)Application.Current.Resources["GaltaroEditorPanelStyle"];
        LayoutRoot.SizeChanged += LayoutRoot_SizeChanged;
    }

    // ── Sample ───────────────────────────────────────────────────────────
    private async void OnImportSampleClick(object s, RoutedEventArgs e)
    {
        var picker = new FileOpenPicker();
        picker.FileTypeFilter.Add(".csv"); picker.FileTypeFilter.Add(".txt"); picker.FileTypeFilter.Add(".tsv");
        if (XamlRoot is not null)
        {
            // Desktop WinUI pickers must be bound to a window handle; when there is no current
            // window this throws InvalidOperationException.
            var hwnd = WindowNative.GetWindowHandle(Window.Current ?? throw new InvalidOperationException("No active window"));
            InitializeWithWindow.Initialize(picker, hwnd);
        }
        var file = await picker.PickSingleFileAsync();
        // A cancelled picker yields null, leaving the previous sample text and name untouched.
        if (file is null) return;
        // UTF-8 is the default, but a byte-order mark in the file overrides it.
        using (var stream = await file.OpenStreamForReadAsync())
        using (var reader = new StreamReader(stream, System.Text.Encoding.UTF8, true))
            _sampleText = await reader.ReadToEndAsync();
        SampleName.Text = file.Name;
        RenderSample();
    }
}

[Bindable]
public sealed class OrderActionListRow : INotifyPropertyChanged
{
    public OrderActionListRow(OrderActionDto action) { Action = action; }
    public OrderActionDto Action { get; }
    /// <summary>
    /// Null, empty or whitespace-only names display as "(unnamed)".
    /// </summary>
    public string Name => string.IsNullOrWhiteSpace(Action.Name) ? "(unnamed)" : Action.Name;
    /// <summary>
    /// Action is fixed, so after its Name changes, callers raise this for bound lists to re-read
    /// the display name.
    /// </summary>
    public void Refresh() => OnPropertyChanged(nameof(Name));
    public event PropertyChangedEventHandler? PropertyChanged;
    private void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string? name = null)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
}

[Bindable]
public sealed class OrderActionDelimiterOption
{
    public OrderActionDelimiterOption(string value, string label) { Value = value; Label = label; }
    public string Value { get; }
    public string Label { get; }
}

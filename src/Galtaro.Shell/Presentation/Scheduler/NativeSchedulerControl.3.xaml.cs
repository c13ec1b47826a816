/*
 * Builds, in code, the item templates for the control's company, resource and role lists. The
 * constructor calls InitializeComponent first and then gives each list a factory that makes new
 * elements for each item. Company and role check states bind two-way, so ticking a box writes
 * IsSelected or IsChecked back to the bound item. Resource check state binds one-way, so only the
 * Click handler reacts to a tick.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Windows.Foundation;
using Galtaro.Api.Client.Contracts;
using Galtaro.Api.Client.Models;
using Galtaro.Common.Security;
using Galtaro.Data.Dto;
using Galtaro.Shell.Presentation.Events;
using Galtaro.Shell.Presentation.Home;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Presentation.Scheduler;

[SuppressMessage("Interoperability", "CA1416:Validate platform compatibility", Justification = "Native scheduler control is only used on WinUI.")]
public sealed partial class NativeSchedulerControl : UserControl
{
    private static readonly SolidColorBrush TransparentBrush = new(Microsoft.UI.Colors.Transparent);

    public NativeSchedulerControl()
    {
        // This must run before the templates are assigned, because it creates the named list
        // fields the next lines use.
        this.InitializeComponent();

        // The factory runs once for each item, so every item gets its own check box and its own
        // Click subscription.
        CompanyList.ItemTemplate = new DataTemplate(() => CreateCompanyItem());
        ResourceList.ItemTemplate = new DataTemplate(() => CreateResourceItem());
        NewEventRolesList.ItemTemplate = new DataTemplate(() => CreateRoleItem());
    }

    private UIElement CreateCompanyItem()
    {
        var checkBox = new CheckBox();
        checkBox.SetBinding(ContentControl.ContentProperty, new Binding { Path = new PropertyPath("Name") });
        checkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding { Path = new PropertyPath("IsSelected"), Mode = BindingMode.TwoWay });
        checkBox.Click += CompanyCheckBox_Click;
        return checkBox;
    }

    private UIElement CreateResourceItem()
    {
        var checkBox = new CheckBox();
        checkBox.SetBinding(ContentControl.ContentProperty, new Binding { Path = new PropertyPath("FileAs") });
        // With one-way binding, clicking toggles the box on screen but never writes IsSelected
        // back; ResourceCheckBox_Click has to handle the change.
        checkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding { Path = new PropertyPath("IsSelected"), Mode = BindingMode.OneWay });
        checkBox.Click += ResourceCheckBox_Click;
        return checkBox;
    }

    private static UIElement CreateRoleItem()
    {
        var grid = new Grid { ColumnSpacing = 6d };
        // The check box keeps its natural width in the Auto column, and the star column gives the
        // name all remaining space so long names are trimmed with an ellipsis.
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Auto) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) });

        // A zero minimum width lets the check box shrink to its content inside the Auto column.
        var checkBox = new CheckBox { MinWidth = 0d };
        Grid.SetColumn(checkBox, 0);
        checkBox.SetBinding(ContentControl.ContentProperty, new Binding { Path = new PropertyPath("RoleName") });
        checkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding { Path = new PropertyPath("IsChecked"), Mode = BindingMode.TwoWay });
        grid.Children.Add(checkBox);

        var nameText = new TextBlock
        {
            VerticalAlignment = VerticalAlignment.Center,
            TextTrimming = TextTrimming.CharacterEllipsis,
        };
        Grid.SetColumn(nameText, 1);
        nameText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("ResolvedName") });
        // If the theme resource is missing or is not a Brush, the name keeps the default
        // foreground.
        if (Application.Current.Resources.TryGetValue("TextFillColorSecondaryBrush", out var secondaryBrush) && secondaryBrush is Brush brush)
        {
            nameText.Foreground = brush;
        }
        grid.Children.Add(nameText);

        return grid;
    }
}

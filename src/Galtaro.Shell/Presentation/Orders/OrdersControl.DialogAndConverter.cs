#nullable enable
using System;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Orders;

public sealed partial class OrdersControl
{
    /// <summary>
    /// The dialog builder that the row delete (OrdersControl.4.cs) calls: optional primary and close
    /// buttons, the primary one styled as the accent button when asked.
    /// </summary>
    private ContentDialog BuildDialog(string title, string content, bool isPrimaryButtonStyleAccent = false,
        string? primaryButtonText = null, string? closeButtonText = null)
    {
        ContentDialog dialog = BuildDialog(title, content, primary: primaryButtonText, close: closeButtonText ?? "Cancel");
        if (isPrimaryButtonStyleAccent
            && Application.Current.Resources.TryGetValue("AccentButtonStyle", out object accent)
            && accent is Style accentStyle)
        {
            dialog.PrimaryButtonStyle = accentStyle;
        }
        return dialog;
    }
}

/// <summary>The order row's status badge: green once posted, amber while unposted.</summary>
public sealed class PostedStatusBrushConverter : IValueConverter
{
    private static readonly SolidColorBrush Posted = new(Colors.SeaGreen);
    private static readonly SolidColorBrush Unposted = new(Colors.DarkOrange);

    public object Convert(object value, Type targetType, object parameter, string language)
        => value is true ? Posted : Unposted;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

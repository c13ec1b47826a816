/*
 * Builds the item and header templates for the tenant info view from inline XAML strings. Each
 * template is parsed on its first read and cached in a backing field, so later reads return the
 * same DataTemplate instance. All three strings put one shared namespace declaration on their root
 * element.
 */
#nullable enable

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Galtaro.Shell.Services.CustomControl;
using Uno.Extensions.Reactive;

namespace TenantAdmin.Presentation.TenantInfo
{
    public sealed partial class TenantInfoControl : UserControl, IClosableControl
    {
        /// <summary>
        /// Default and x: namespace declarations placed on each template root so XamlReader can
        /// resolve the element names inside it.
        /// </summary>
        private const string TemplateNamespaces =
            "xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" " +
            "xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\"";

        /// <summary>
        /// Null until the matching property is first read; the ??= there parses the XAML once and
        /// stores the result.
        /// </summary>
        private DataTemplate? _tagItemTemplate;
        private DataTemplate? _capabilityItemTemplate;
        private DataTemplate? _tabHeaderTemplate;

        // Item template of the tag list: a rounded chip showing the item itself.
        public DataTemplate TagItemTemplate => _tagItemTemplate ??= LoadTemplate(
            "<DataTemplate " + TemplateNamespaces + ">" +
            "<Border CornerRadius=\"4\" Padding=\"6,2\" Background=\"{ThemeResource SubtleFillColorSecondaryBrush}\">" +
            "<TextBlock Text=\"{Binding}\" " +
            "FontSize=\"{StaticResource GaltaroFontSizeCaption}\" " +
            "Foreground=\"{ThemeResource TextFillColorSecondaryBrush}\" />" +
            "</Border>" +
            "</DataTemplate>");

        // Entry of the capability list.
        public DataTemplate CapabilityItemTemplate => _capabilityItemTemplate ??= LoadTemplate(
            "<DataTemplate " + TemplateNamespaces + ">" +
            "<TextBlock Padding=\"12,8\" Text=\"{Binding CapabilityEnum}\" />" +
            "</DataTemplate>");

        // Header of each tab in the pivot.
        public DataTemplate TabHeaderTemplate => _tabHeaderTemplate ??= LoadTemplate(
            "<DataTemplate " + TemplateNamespaces + ">" +
            "<TextBlock Text=\"{Binding}\" FontWeight=\"SemiBold\" Padding=\"2,0\" " +
            "FontSize=\"{StaticResource GaltaroFontSizeTitle}\" " +
            "Foreground=\"{ThemeResource TextFillColorPrimaryBrush}\" />" +
            "</DataTemplate>");

        private static DataTemplate LoadTemplate(string xaml)
        {
            // A XAML root other than DataTemplate makes this cast throw.
            return (DataTemplate)XamlReader.Load(xaml);
        }
    }
}

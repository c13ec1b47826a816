/*
 * Backs a WinUI editor control for the webhook intake settings held as JSON. It binds merge-mode
 * combo boxes to values read from a JSON object and switches between a side-by-side and a stacked
 * layout as the control resizes. All JSON member access goes through case-insensitive lookup
 * helpers. Text is parsed into a JsonObject with a readable error message and written back as
 * compact or indented UTF-8 JSON.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace TenantAdmin.Presentation.TenantInfo
{
    public sealed partial class WebhookIntakeCapabilityEditor : UserControl
    {
        /// <summary>
        /// A missing or empty property shows the fallback. If the current value is not in allowed,
        /// an extra "(unknown)" option is appended, so First always finds a match and a stored
        /// value is never silently replaced. For example, allowed ["a","b"] with stored "c" gives
        /// a, b, "c (unknown)". Both the Contains check and the == match are case-sensitive.
        /// </summary>
        private static void BindMerge(ComboBox combo, JsonObject merge, string property, string fallback, IReadOnlyList<string> allowed)
        {
            string current = GetText(Get(merge, property));
            if (current.Length == 0)
            {
                current = fallback;
            }

            List<WebhookMergeOption> options = allowed
                .Select(v => new WebhookMergeOption(v, MergeLabels.GetValueOrDefault(v, v)))
                .ToList();
            if (!allowed.Contains(current))
            {
                options.Add(new WebhookMergeOption(current, current + " (unknown)"));
            }

            combo.ItemsSource = options;
            combo.SelectedItem = options.First(i => i.Value == current);
        }

        private void LayoutRoot_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Narrower than StackBelowWidth switches to the stacked layout.
            ApplyLayout(e.NewSize.Width < StackBelowWidth);
        }

        private void ApplyLayout(bool stacked)
        {
            // SizeChanged fires often, so the grid is only reworked when the mode actually flips.
            if (_stacked == stacked)
            {
                return;
            }

            _stacked = stacked;
            // When stacked, the list column takes the full width, the detail column collapses to
            // zero and DetailBorder moves to row 1 below the list. Side by side, the list is fixed
            // at 240 and the detail fills the rest.
            ListColumn.Width = stacked ? new GridLength(1, GridUnitType.Star) : new GridLength(240);
            DetailColumn.Width = stacked ? new GridLength(0) : new GridLength(1, GridUnitType.Star);
            LayoutRoot.ColumnSpacing = stacked ? 0 : 16;
            Grid.SetColumn(DetailBorder, stacked ? 0 : 1);
            Grid.SetRow(DetailBorder, stacked ? 1 : 0);
        }

        // JSON member lookups are case-insensitive everywhere in this file: casing varies across
        // customer-tunable config, and `Set` keeps whatever casing the document already uses.
        private static string FindKey(JsonObject obj, string name)
        {
            if (obj is null)
            {
                return null;
            }

            // With no match, FirstOrDefault yields a default pair whose Key is null, which callers
            // treat as absent. If keys differ only by case, the first in enumeration order wins.
            return obj.FirstOrDefault(kv => string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase)).Key;
        }

        private static JsonNode Get(JsonObject obj, string name)
        {
            if (obj is not null && FindKey(obj, name) is string key)
            {
                return obj[key];
            }

            return null;
        }

        private static void Set(JsonObject obj, string name, JsonNode value)
        {
            // Reusing the found key keeps the document's casing. A new member is added under name
            // as given.
            obj[FindKey(obj, name) ?? name] = value;
        }

        private static void SetOrRemove(JsonObject obj, string name, string value)
        {
            // An empty value removes the member instead of storing "". value must not be null,
            // since its Length is read.
            if (value.Length == 0)
            {
                Detach(obj, name);
                return;
            }

            Set(obj, name, value);
        }

        private static JsonNode Detach(JsonObject obj, string name)
        {
            string key = FindKey(obj, name);
            if (key is null)
            {
                return null;
            }

            // The node is read before Remove so the caller gets the detached value back.
            JsonNode node = obj[key];
            obj.Remove(key);
            return node;
        }

        private static string GetText(JsonNode node)
        {
            // Strings come back raw. Other nodes return their JSON text, e.g. 5 gives "5". A null
            // node gives "", which BindMerge treats as unset.
            if (node is JsonValue value && value.TryGetValue(out string text))
            {
                return text;
            }

            return node?.ToJsonString() ?? string.Empty;
        }

        private static int GetInt(JsonObject obj, string name, int fallback = 0)
        {
            JsonNode node = Get(obj, name);
            return node is null ? fallback : GetInt(node, fallback);
        }

        private static int GetInt(JsonNode node, int fallback = 0)
        {
            if (node is not JsonValue value)
            {
                return fallback;
            }

            // JSON numbers and numeric strings such as "30" are both accepted. Values like 1.5 or
            // out-of-int-range numbers fall through to fallback.
            if (value.TryGetValue(out int number))
            {
                return number;
            }

            if (value.TryGetValue(out string text)
                && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return number;
            }

            return fallback;
        }

        private static bool TryParse(string text, out JsonObject root, out string error)
        {
            try
            {
                // Valid JSON that is not an object, such as an array or number, yields a null root
                // and an error message instead of throwing.
                root = JsonNode.Parse(text) as JsonObject;
                error = root is null ? "it isn't a JSON object" : null;
                return root is not null;
            }
            catch (JsonException ex)
            {
                root = null;
                error = ex.Message;
                return false;
            }
        }

        private static string Serialize(JsonNode node, bool pretty)
        {
            using var stream = new MemoryStream();
            // The writer is disposed in its own using so its output is flushed before
            // stream.ToArray reads it.
            using (var writer = new Utf8JsonWriter(stream, new JsonWriterOptions { Encoder = Encoder, Indented = pretty }))
            {
                node.WriteTo(writer);
            }

            return Encoding.UTF8.GetString(stream.ToArray());
        }

        private static Button IconButton(string glyph, string tooltip)
        {
            var button = new Button
            {
                Content = new FontIcon { Glyph = glyph, FontSize = 14 },
                VerticalAlignment = VerticalAlignment.Center,
            };
            ToolTipService.SetToolTip(button, tooltip);
            return button;
        }

        private static Brush ThemeBrush(string key)
        {
            // A missing key or a resource that is not a Brush yields null.
            return Application.Current.Resources.TryGetValue(key, out object value) ? value as Brush : null;
        }
    }
}

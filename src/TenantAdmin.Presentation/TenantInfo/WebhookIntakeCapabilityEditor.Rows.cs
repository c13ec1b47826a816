using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace TenantAdmin.Presentation.TenantInfo;

// Editor for the Webhook Intake capability's JSON config. Form-first: toggle a provider and
// fill in its credentials; the raw JSON is just a toggle away.
public sealed partial class WebhookIntakeCapabilityEditor : UserControl
{
    /// <summary>
    /// Relaxed escaping leaves characters such as quotes, plus signs and non-ASCII text unescaped,
    /// so the raw JSON view stays readable. Its output is only fit for JSON, not for embedding in
    /// HTML.
    /// </summary>
    private static readonly JavaScriptEncoder Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping;

    /// <summary>
    /// Keys are the merge-rule values stored in the config; the strings are what staff see.
    /// </summary>
    private static readonly Dictionary<string, string> MergeLabels = new()
    {
        ["skipIfExists"] = "Keep what's there",
        ["overwrite"] = "Replace with the lead's",
        ["appendNew"] = "Add new ones",
    };

    // One row under a mapping's value section: an answer, the company it maps to, and a note.
    private sealed class ValueRow
    {
        public required TextBox Answer { get; init; }
        public required ComboBox Company { get; init; }
        public required TextBlock Note { get; init; }
        public required FrameworkElement Root { get; init; }
    }

    // A mapping rule's JSON node plus the controls editing it.
    private sealed class MappingRow
    {
        /// <summary>
        /// The rule's live node inside the config, so control edits write straight into it.
        /// </summary>
        public required JsonObject Node { get; init; }
        public required ComboBox Target { get; init; }
        public required ComboBox IdCombo { get; init; }
        public required StackPanel CompanyPanel { get; init; }
        public required StackPanel ValuesHost { get; init; }
        /// <summary>
        /// Kept in display order; Root is what gets removed from the panel.
        /// </summary>
        public List<ValueRow> Values { get; } = [];
    }
}

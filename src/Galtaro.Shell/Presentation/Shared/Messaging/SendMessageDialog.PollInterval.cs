/*
 * Adds a fixed two-second interval to the dialog class as a static field.
 */
using System;

using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Shared.Messaging {
    public sealed partial class SendMessageDialog : ContentDialog {
        /// <summary>
        /// Static readonly means it is set once and shared by every dialog instance.
        /// </summary>
        private static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(2);
    }
}

/*
 * Immutable record holding one hub toast's method, category, summary and time.
 */
using System;

namespace Galtaro.Shell.Services.Hub;

/// <summary>
/// Equal field values make two toasts compare equal.
/// </summary>
public record HubToastMessage(
      string Method,
      HubToastCategory Category,
      string Summary,
      DateTimeOffset Time);

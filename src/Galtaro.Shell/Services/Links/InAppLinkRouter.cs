using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services.Authentication;

namespace Galtaro.Shell.Services.Links;

/// <summary>
/// Opens parsed in-app links. Record and order links navigate within the
/// current tenant; links pointing at a different tenant route through the tenant
/// switcher when both are connected (switching is one click) or an impersonation
/// window otherwise. Articles go through <see cref="ArticleOpener"/>.
/// </summary>
public static class InAppLinkRouter
{
  /// <summary>
  /// Hosts wire this to open a Knowledge Base article by slug and scroll to the
  /// optional fragment. Returns false when no article with that slug is on file, so
  /// a stale link fails with a friendly dialog instead of an error.
  /// </summary>
  public static Func<string, string?, Task<bool>>? ArticleOpener { get; set; }

  /// <summary>
  /// Holds at most one queued link; it is swapped out atomically by TakeStartupLink so only one
  /// caller ever receives it.
  /// </summary>
  private static InAppLink? _startupLink;

  /// <summary>Stores a startup (launch-argv) link by its in-app link text.</summary>
  public static void SetStartupLink(string? text)
  {
    // Text that does not parse clears any earlier queued link rather than leaving it in place.
    _startupLink = InAppLink.TryParse(text, out var link) ? link : null;
  }

  /// <summary>Takes the queued startup link, clearing it (at most one navigation per launch).</summary>
  public static InAppLink? TakeStartupLink()
  {
    // Interlocked.Exchange returns the old value and leaves null, so a second call in the same
    // launch gets nothing.
    return System.Threading.Interlocked.Exchange(ref _startupLink, null);
  }

  /// <summary>
  /// Opens a launch-argv startup link. Record and order links go straight to the
  /// grid navigation; Knowledge Base article links open through
  /// <see cref="ArticleOpener"/>. Tenant is always the current tenant at launch --
  /// there is no open tenant to conflict.
  /// </summary>
  public static async ValueTask OpenStartupLinkAsync(InAppLink link, XamlRoot? xamlRoot)
  {
    if (link.Kind == InAppLinkKind.Article)
    {
      await OpenArticleAsync(link, xamlRoot);
      return;
    }

    await OpenHereAsync(link, xamlRoot);
  }

  /// <summary>
  /// Opens an article link by slug via <see cref="ArticleOpener"/>; an unknown slug
  /// gets the friendly not-found dialog.
  /// </summary>
  private static async ValueTask OpenArticleAsync(InAppLink link, XamlRoot? xamlRoot)
  {
    // Read into a local so a host rewiring ArticleOpener mid-call cannot make the null check and
    // the call see different delegates.
    var opener = ArticleOpener;
    // With no opener wired, this counts as not found and shows the same dialog as an unknown slug.
    var opened = opener != null && await opener(link.Slug, link.Fragment);
    if (!opened)
    {
      await ShowMessageAsync(xamlRoot, "Article not found",
        "That Knowledge Base article couldn't be found. It may have been renamed or removed.");
    }
  }

  /// <summary>Link menu label for an in-app link ("Open record #42 in Galtaro", "Open this Knowledge Base article").</summary>
  public static string Describe(InAppLink link) => link.Kind switch
  {
    InAppLinkKind.Entity => $"Open record #{link.Id} in Galtaro",
    InAppLinkKind.Order => $"Open order #{link.Id} in Galtaro",
    _ => "Open this Knowledge Base article",
  };

  /// <summary>
  /// Opens a link. <paramref name="origin"/> is a live element under the source tenant's
  /// visual tree (a grid, or the originating window); its ancestry identifies the tenant
  /// the link was captured in.
  /// </summary>
  public static async ValueTask OpenAsync(InAppLink link, FrameworkElement origin)
  {
    // Captured before the try so the catch block can still show its dialog against the origin's
    // root.
    var xamlRoot = origin.XamlRoot;
    try
    {
      if (link.Kind == InAppLinkKind.Article)
      {
        await OpenArticleAsync(link, xamlRoot);
        return;
      }

      // The tenant comes from the nearest IInAppLinkContext above origin; without one, or with no
      // LinkTenant, the link opens in the current tenant.
      var context = FindContext(origin);
      var target = context?.LinkTenant;
      // CurrentTenantId returns 0 when the token has no parsable tenant, so any link tenant with a
      // nonzero id then takes the cross-tenant path.
      if (target != null && target.TenantId != CurrentTenantId())
      {
        await OpenInOtherTenantAsync(link, target, context!, xamlRoot);
        return;
      }

      await OpenHereAsync(link, xamlRoot);
    }
    catch (Exception ex)
    {
      // The logger is optional here; without a factory the failure is only shown to the user.
      var factory = ServiceLocator.GetService<Microsoft.Extensions.Logging.ILoggerFactory>();
      factory?.CreateLogger(typeof(InAppLinkRouter))
          .LogWarning(ex, "In-app link {Link} could not be opened.", link);
      await ShowMessageAsync(xamlRoot, "Couldn't open the link",
        "Something went wrong opening that link. Please try again.");
    }
  }

  /// <summary>
  /// Opens a record/order link in the current tenant via the entity service. A record
  /// id is validated first; an order link is resolved to its entity before opening.
  /// </summary>
  public static async ValueTask OpenHereAsync(InAppLink link, XamlRoot? xamlRoot)
  {
    var client = ServiceLocator.GetRequiredService<Api.Client.Infrastructure.IGaltaroClient>();
    var entityCtx = ServiceLocator.GetRequiredService<ICurrentEntityService>();

    if (link.Kind == InAppLinkKind.Entity)
    {
      int? id;
      // Lookup failures are treated like a missing record so the user gets the not-found dialog
      // instead of the generic error.
      try
      {
        var entity = await client.GaltaroTenant.Entity.GetCurrentEntity(link.Id);
        id = entity?.Id;
      }
      catch
      {
        id = null;
      }

      // Null, zero and negative ids all count as not found.
      if (id is not > 0)
      {
        await ShowMessageAsync(xamlRoot, "Record not found",
            $"Record #{link.Id} couldn't be opened. It may have been deleted, or you may not have access to it.");
        return;
      }

      // Navigation uses the link's id; the fetched entity only serves as an existence and access
      // check.
      entityCtx.RequestGoToEntity(link.Id);
      return;
    }

    int? entityId;
    try
    {
      var detail = await client.GaltaroTenant.Order.GetOrderAsync(link.Id);
      entityId = detail?.Entity?.Id;
    }
    catch
    {
      entityId = null;
    }

    // An order whose entity cannot be resolved cannot be navigated to, because RequestGoToOrder
    // needs the owning entity id.
    if (entityId is not > 0)
    {
      await ShowMessageAsync(xamlRoot, "Order not found",
          $"Order #{link.Id} couldn't be opened. It may have been deleted, or you may not have access to it.");
      return;
    }

    entityCtx.RequestGoToOrder(entityId.Value, link.Id);
  }

  /// <summary>
  /// The target tenant differs from the current one. Switches in
  /// place when that tenant is also connected; otherwise offers to start an
  /// impersonation window before opening there. When no impersonation target is
  /// known, the user is told the link can't be opened.
  /// </summary>
  private static async ValueTask OpenInOtherTenantAsync(
      InAppLink link, InAppLinkTenant tenant, IInAppLinkContext context, XamlRoot? xamlRoot)
  {
    var target = link.Kind == InAppLinkKind.Order ? $"order #{link.Id}" : $"record #{link.Id}";
    var switcher = ServiceLocator.GetService<Tenancy.ITenantSwitchService>();
    // The switch path is used only when the target tenant is among the switcher's linked tenants;
    // otherwise it falls through to impersonation.
    var linked = switcher?.LinkedTenants.FirstOrDefault(t => t.TenantId == tenant.TenantId);

    if (switcher != null && linked != null)
    {
      if (!await ConfirmAsync(xamlRoot, $"Switch to {tenant.TenantName}?",
          $"This link opens {target} in {tenant.TenantName}. Switch to {tenant.TenantName} to open it?",
          "Switch"))
      {
        return;
      }

      // Only record ids are handed to the switcher; order links pass null and are opened below
      // after the switch.
      var opened = await switcher.SwitchToAsync(linked.TenantKey,
          link.Kind == InAppLinkKind.Entity ? link.Id : null);
      if (!opened)
      {
        await ShowMessageAsync(xamlRoot, "Couldn't switch",
            $"Switching to {tenant.TenantName} didn't complete. Please try again.");
        return;
      }

      // Record switches pass the record to the switcher; order links are
      // opened here once the switch has completed.
      if (link.Kind == InAppLinkKind.Order)
      {
        // Runs after SwitchToAsync has completed, so OpenHereAsync resolves the order against the
        // newly current tenant.
        await OpenHereAsync(link, xamlRoot);
      }

      return;
    }

    // An empty or null impersonation name means no target is known and the user only gets the
    // cannot-open message.
    var employeeName = context.ImpersonationTargetName;
    if (!string.IsNullOrEmpty(employeeName))
    {
      if (!await ConfirmAsync(xamlRoot, "Open in an impersonation window?",
          $"This link opens {target} in {tenant.TenantName}, which you aren't signed in to.\n\n" +
          $"Launch a new window signed in as {employeeName} in {tenant.TenantName} and open it there? " +
          "Your current session stays open.",
          "Impersonate"))
      {
        return;
      }

      var launched = await context.ImpersonateAndOpenAsync(link);
      if (!launched)
      {
        await ShowMessageAsync(xamlRoot, "Impersonation failed",
            "The impersonation window could not be launched.");
      }

      return;
    }

    await ShowMessageAsync(xamlRoot, "Can't open this link",
        $"This link opens {target} in {tenant.TenantName}, which you aren't signed in to.");
  }

  /// <summary>
  /// Walks visual parents upward from the node itself; the first match wins, so the closest context
  /// overrides outer ones.
  /// </summary>
  private static IInAppLinkContext? FindContext(DependencyObject? node)
  {
    while (node != null)
    {
      if (node is IInAppLinkContext context)
      {
        return context;
      }

      node = VisualTreeHelper.GetParent(node);
    }

    return null;
  }

  private static int CurrentTenantId()
  {
    var client = ServiceLocator.GetService<Api.Client.Infrastructure.IGaltaroClient>();
    return int.TryParse(JwtParser.ParseTenantId(client?.AuthToken), out var id) ? id : 0;
  }


  /// <summary>Yes/No dialog that focuses the confirm button. True when confirmed.</summary>
  private static async Task<bool> ConfirmAsync(XamlRoot? xamlRoot, string title, string message, string primary)
  {
    // Without a root no dialog can be shown, so the action is treated as declined.
    if (xamlRoot == null)
    {
      return false;
    }

    var dialog = new ContentDialog
    {
      Title = title,
      Content = message,
      PrimaryButtonText = primary,
      CloseButtonText = "Cancel",
      DefaultButton = ContentDialogButton.Primary,
      XamlRoot = xamlRoot,
    };
    Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

    try
    {
      var result = await dialog.ShowAsync();
      return result == ContentDialogResult.Primary;
    }
    catch
    {
      return false;
    }
  }

  private static async ValueTask ShowMessageAsync(XamlRoot? xamlRoot, string title, string message)
  {
    // Messages are dropped silently when there is no root to show them in.
    if (xamlRoot == null)
    {
      return;
    }

    var dialog = new ContentDialog
    {
      Title = title,
      Content = message,
      CloseButtonText = "OK",
      XamlRoot = xamlRoot,
    };
    Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

    try
    {
      await dialog.ShowAsync();
    }
    catch
    {
    }
  }
}

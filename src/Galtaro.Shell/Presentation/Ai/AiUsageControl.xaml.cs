// AiUsageControl — the user's own AI usage for the month, fetched from the
// back end. Read-only: shows the plan, credits used and left, the "AI paused"
// notice when usage is held, usage by feature, credits bought, and how to
// get more.
using System.Globalization;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Ai;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Ai;

public sealed partial class AiUsageControl : UserControl
{
   // Formatting for the summary — the view speaks en-US everywhere.
   internal static readonly CultureInfo Culture = CultureInfo.GetCultureInfo("en-US");

   private readonly IGaltaroClient _client;
   private bool _loaded;

   public AiUsageControl()
   {
      InitializeComponent();

      // The navigation region's provider is tried first, then the global one. GetRequiredService
      // throws if no client is registered.
      _client = (Uno.Extensions.Navigation.UI.Region.GetServiceProvider(this)
         ?? ServiceLocator.ServiceProvider)!.GetRequiredService<IGaltaroClient>();

      Loaded += async (_, _) =>
      {
         // Loaded fires again each time the control re-enters the visual tree, so the usage is
         // fetched only once per instance. The flag is set before the await so a second Loaded
         // during the fetch doesn't start another request.
         if (_loaded) return;
         _loaded = true;
         await LoadAsync();
      };
   }

   private async System.Threading.Tasks.Task LoadAsync()
   {
      BusyRing.IsActive = true;
      try
      {
         Show(await _client.GaltaroTenant.Ai.GetUsageAsync());
      }
      catch (System.Exception ex)
      {
         // On failure only the error shows; the summary fields stay blank. The finally always
         // stops the busy ring.
         ErrorBar.Message = ex.Message;
         ErrorBar.IsOpen = true;
      }
      finally
      {
         BusyRing.IsActive = false;
      }
   }

   private void Show(AiUsageSummaryDto usage)
   {
      if (!usage.IsEnabled)
      {
         // AI switched off for the account — point anyone who lands here
         // the right way.
         PlanText.Text = "AI features are not turned on for your account. "
            + "Contact Contoso support to add them.";
         // Returning here leaves the paused notice, feature list, purchases and top-up text
         // untouched.
         CreditsPanel.Visibility = Visibility.Collapsed;
         return;
      }

      // A period that isn't "yyyy-MM" is shown exactly as sent.
      var period = System.DateTime.TryParseExact(
         usage.Period, "yyyy-MM", CultureInfo.InvariantCulture,
         DateTimeStyles.None, out var p)
            ? p.ToString("MMMM yyyy", Culture)
            : usage.Period;

      // No plan at all: say so plainly and show no credit meters. A plan with
      // nothing included still shows its meters, reading zero plus top-ups.
      if (usage.IncludedCredits is null)
      {
         PlanText.Text = $"{period}. No AI plan is on record for your account yet; "
            + "contact Contoso support to choose one.";
         CreditsPanel.Visibility = Visibility.Collapsed;
      }
      else
      {
         // Top-ups count toward the total, e.g. 1,000 included + 500 bought = 1,500.
         int entitlement = usage.IncludedCredits.Value + usage.CreditsBought;
         PlanText.Text = $"{period} · {usage.PlanName ?? "Custom plan"}: "
            + $"{usage.IncludedCredits.Value.ToString("N0", Culture)} credits a month"
            + (usage.CreditsBought > 0
               ? $", plus {usage.CreditsBought.ToString("N0", Culture)} added"
               : "");

         UsedText.Text = $"{usage.CreditsUsed.ToString("N0", Culture)} of "
            + $"{entitlement.ToString("N0", Culture)} credits used "
            + $"({usage.PercentUsed ?? 0}%)";
         RemainingText.Text = $"{(usage.CreditsRemaining ?? 0).ToString("N0", Culture)} left";
         // The bar tops out at 100, but usage can run past it (AI pauses at 110%). The bar is
         // clamped while UsedText keeps the real figure, e.g. 112%.
         UsedBar.Value = System.Math.Min(100, usage.PercentUsed ?? 0);
      }

      // This runs for both branches above, so the paused notice can show even when no plan is on
      // record.
      HeldBar.IsOpen = usage.IsHeld;

      // By feature, in the order the back end sends them.
      var rows = usage.Features.Select(f => new AiFeatureRow(f)).ToList();
      FeatureList.ItemsSource = rows;
      NoFeaturesText.Visibility = rows.Count == 0 ? Visibility.Visible : Visibility.Collapsed;

      // Purchase history: one row per purchase this month.
      var purchases = usage.Purchases.Select(p => new AiPurchaseRow(p)).ToList();
      PurchaseList.ItemsSource = purchases;
      PurchasesPanel.Visibility = purchases.Count > 0 ? Visibility.Visible : Visibility.Collapsed;

      TopUpText.Text = usage.TopUpCredits is int block
         ? "Need more? Additional credits come in blocks of "
            + block.ToString("N0", Culture)
            + ". The usage emails carry a link to buy them, or contact Contoso support."
         : string.Empty;
   }
}

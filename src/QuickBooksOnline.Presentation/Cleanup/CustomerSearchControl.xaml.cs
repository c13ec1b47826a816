/*
 * Lets a user search for candidate customers to link a cleanup row to, using a search delegate the
 * host passes to Load; until Load runs, submitting a query does nothing. A submitted query is
 * trimmed, old results are cleared, the busy indicator is shown, and each candidate the delegate
 * returns becomes a display row. The properties raise no change notifications, so every change is
 * pushed to the view with Bindings.Update. Clicking a row raises CandidateChosen with the
 * underlying candidate.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.QuickBooksOnline;

namespace QuickBooksOnline.Presentation.Cleanup
{
    /// <summary>
    /// Galtaro-customer search for the Unlinked Customers cleanup screen: type a name into the
    /// <see cref="AutoSuggestBox"/> and press Enter to search; pick a row and
    /// <see cref="CandidateChosen"/> fires with the selected candidate. It doesn't know
    /// where the names come from — the host supplies the search function via <see cref="Load"/>.
    /// </summary>
    public sealed partial class CustomerSearchControl : UserControl
    {
        private Func<string, Task<IReadOnlyList<QboCustomerGaltaroCandidateDto>>>? _search;

        public ObservableCollection<CustomerSearchResult> Results { get; } = new();

        public string Prompt { get; private set; } = "Link to an Galtaro customer";

        public Microsoft.UI.Xaml.Visibility IsSearching { get; private set; } = Microsoft.UI.Xaml.Visibility.Collapsed;

        public string? StatusMessage { get; private set; }

        public event EventHandler<QboCustomerGaltaroCandidateDto>? CandidateChosen;

        public CustomerSearchControl()
        {
            this.InitializeComponent();
            // Binding the list to Results means each Clear and Add shows up in the list without a
            // manual refresh.
            ResultsList.ItemsSource = Results;
        }

        public void Load(CleanupRow row, Func<string, Task<IReadOnlyList<QboCustomerGaltaroCandidateDto>>> search)
        {
            _search = search;
            // A row with no name gets fallback wording here, and the query box starts out empty.
            Prompt = "Link \"" + (row.QboItemName ?? "this QuickBooks customer") + "\" to an Galtaro customer";
            QueryBox.Text = row.QboItemName ?? string.Empty;
            StatusMessage = "Enter a name and press Enter to search.";
            Bindings.Update();
        }

        /// <summary>
        /// Because this handler is async void, any failure from the search is caught inside it
        /// rather than reaching the caller.
        /// </summary>
        private async void QueryBox_QuerySubmitted(AutoSuggestBox sender, AutoSuggestBoxQuerySubmittedEventArgs args)
        {
            if (_search == null)
                return;
            var query = (sender.Text ?? string.Empty).Trim();
            if (string.IsNullOrWhiteSpace(query))
            {
                Results.Clear();
                StatusMessage = "Enter a name and press Enter to search.";
                Bindings.Update();
                return;
            }
            // Clearing the results before the await keeps earlier matches from showing while the
            // new search runs.
            Results.Clear();
            IsSearching = Microsoft.UI.Xaml.Visibility.Visible;
            StatusMessage = null;
            Bindings.Update();
            try
            {
                foreach (var c in await _search(query))
                    Results.Add(ToResult(c));
                // The no-match message appears only when the search succeeds with zero candidates.
                StatusMessage = Results.Count == 0 ? $"No unlinked Galtaro customers match \"{query}\"." : null;
            }
            catch (Exception)
            {
                // A failed search leaves the status empty.
            }
            finally
            {
                // Running this in finally hides the busy indicator even when the search throws.
                IsSearching = Microsoft.UI.Xaml.Visibility.Collapsed;
                Bindings.Update();
            }
        }

        private static CustomerSearchResult ToResult(QboCustomerGaltaroCandidateDto c)
        {
            // Blank parts are dropped, so address "A", phone null and email "E" give "A · E". If
            // all three are blank, the detail is an empty string.
            var detail = string.Join(" · ", new[] { c.GaltaroAddress, c.GaltaroPhone, c.GaltaroEmail }.Where(p => !string.IsNullOrWhiteSpace(p)));
            // Any rank other than the two named here shows as "Partial name".
            var reason = c.Rank switch
            {
                QboCustomerMatchRank.ExactName => "Exact name",
                QboCustomerMatchRank.ContactMatch => "Contact match",
                _ => "Partial name",
            };
            return new CustomerSearchResult(c, c.CustomerName ?? "—", detail, reason);
        }

        private void ResultsList_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Clicks on items that aren't search results are ignored.
            if (e.ClickedItem is CustomerSearchResult result)
                CandidateChosen?.Invoke(this, result.Candidate);
        }
    }
}

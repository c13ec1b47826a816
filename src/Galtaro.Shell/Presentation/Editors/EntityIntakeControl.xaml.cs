using System.Collections.ObjectModel;
using Uno.Extensions.Reactive;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.System;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Presentation.Entity.GeneralInfo;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Editors
{
    /// <summary>
    /// Multi-person Add Customer intake: fast rows-in, DB-out.
    /// Bookkeeping layer, not a view model — it collects the entered rows and hands them
    /// to the view model for duplicate checks and saving.
    /// </summary>
    public sealed partial class EntityIntakeControl : UserControl
    {
        public ObservableCollection<EntityPersonRow> Persons { get; } = new();
        public ObservableCollection<EntityContactRow> Contacts { get; } = new();
        public ObservableCollection<EntityPromotionRow> Promotions { get; } = new();

        public event EventHandler<int>? DuplicateSelected;

        private EntityIntakeViewModel? _vm;
        private AddressEditorViewModel? _addressVm;
        private const int PrimaryAddressTypeId = 1;
        private const int DefaultContactRowCount = 4;
        private DispatcherTimer? _duplicateTimer;
        private IReadOnlyList<Data.Dto.Entities.ContactTypeDto>? _contactTypes;
        private int _saveInFlight;            // 0/1 via Interlocked
        private EntityPersonRow? _focusPersonRow;
        private int _focusAttempts;
        private int _companyNameFocusAttempts;

        public EntityIntakeControl()
        {
            InitializeComponent();
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Detached while loaded so a repeated Loaded does not subscribe the handlers twice;
            // OnUnloaded attaches it again, and a reload of the same instance only restores what
            // OnUnloaded released instead of resolving a second view model.
            Loaded -= OnLoaded;
            if (_vm is not null)
            {
                Unloaded += OnUnloaded;
                Persons.CollectionChanged += OnPersonsChanged;
                AddressEditor.SuggestionCommitted += OnAddressCommitted;
                AddressEditor.Changed += OnAddressChanged;
                _duplicateTimer = new DispatcherTimer { Interval = DuplicateDebounce };
                _duplicateTimer.Tick += OnDuplicateTimerTick;
                return;
            }

            _vm = ServiceLocator.GetRequiredService<EntityIntakeViewModel>();
            DataContext = _vm;

            // Guarantees at least one person row; the same rule is kept when the last row is
            // deleted.
            if (Persons.Count == 0) Persons.Add(new EntityPersonRow());
            Persons.CollectionChanged += OnPersonsChanged;

            _addressVm = ServiceLocator.GetRequiredService<AddressEditorViewModel>();
            // Not awaited; the address type is set to the primary type in the background while the
            // rest of loading continues.
            _ = _addressVm.Model.AddressTypeId.SetAsync(PrimaryAddressTypeId);
            AddressEditor.DataContext = _addressVm;
            AddressEditor.SuggestionCommitted += OnAddressCommitted;
            AddressEditor.Changed += OnAddressChanged;

            _ = SeedDefaultContactsAsync();

            // The timer is created after the seeding and defaults calls are started, so a
            // ScheduleDuplicateCheck that runs before this point returns early.
            _duplicateTimer = new DispatcherTimer { Interval = DuplicateDebounce };
            _duplicateTimer.Tick += OnDuplicateTimerTick;

            _ = ApplyDefaultsAndFocusAsync();
        }

        /// <summary>
        /// Fetch configured entity defaults, overlay them on the just-created blank record, and decide focus:
        /// a saved default type focuses its identity field; no default focuses the type selector so the
        /// user picks explicitly and the selection-changed handler does the type-specific focus.
        /// Placement at OnLoaded (backing-store-ready), NOT in the constructor — mutating a live record
        /// in a constructor runs against an uninitialized store.
        /// </summary>
        private async Task ApplyDefaultsAndFocusAsync()
        {
            if (_vm is null) return;

            // Default tags are applied before the type is chosen, so they are in place before any
            // focus moves.
            var (typeId, tagIds) = await _vm.Model.GetEntityDefaultsAsync();
            if (tagIds.Count > 0) await _vm.Model.ApplyDefaultTagsAsync(tagIds);

            // Zero, negative and null all count as no default and fall through to opening the type
            // selector.
            if (typeId is > 0)
            {
                await _vm.Model.SelectedEntityTypeId.SetAsync(typeId);
                FocusForType(typeId.Value);
            }
            else
            {
                // No default: hand focus to the type selector.
                DispatcherQueue.TryEnqueue(() =>
                {
                    EntityTypeCombo.Focus(FocusState.Programmatic);
                    EntityTypeCombo.IsDropDownOpen = true;
                });
            }
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            Unloaded -= OnUnloaded;
            Loaded += OnLoaded;
            // Unhooked so an unloaded control no longer reacts to row changes or address edits.
            Persons.CollectionChanged -= OnPersonsChanged;
            if (AddressEditor is not null)
            {
                AddressEditor.SuggestionCommitted -= OnAddressCommitted;
                AddressEditor.Changed -= OnAddressChanged;
            }
            if (_duplicateTimer is not null)
            {
                _duplicateTimer.Stop();
                _duplicateTimer.Tick -= OnDuplicateTimerTick;
                _duplicateTimer = null;
            }
        }

        // Any identity field's collection/change event reschedules the duplicate check (debounced).
        private void OnPersonsChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
            => ScheduleDuplicateCheck();

        private void OnFormChanged(object sender, RoutedEventArgs e) => ScheduleDuplicateCheck();
        private void OnFormChanged(object sender, SelectionChangedEventArgs e) => ScheduleDuplicateCheck();
        private void OnFormChanged(object sender, TextChangedEventArgs e) => ScheduleDuplicateCheck();

        /// <summary>
        /// Stop then Start restarts the interval, so a burst of edits leads to one check, one
        /// interval after the last edit.
        /// </summary>
        private void ScheduleDuplicateCheck()
        {
            if (_duplicateTimer is null) return;
            _duplicateTimer.Stop();
            _duplicateTimer.Start();
        }

        private async void OnDuplicateTimerTick(object? sender, object e)
        {
            // One-shot: stopped at once so the check runs once per burst until the next edit
            // restarts the timer.
            _duplicateTimer?.Stop();
            if (_vm is null) return;
            var model = _vm.Model;

            // Blank rows are filtered out by the snapshots, so an empty form sends empty lists.
            var persons = SnapshotPersons();
            var contacts = SnapshotContacts();
            var addresses = await SnapshotAddressesAsync();

            await model.CheckDuplicatesAsync(persons, contacts, addresses);
        }

        private void AddPerson_Click(object sender, RoutedEventArgs e) => AddPersonRow();
        private void AddPerson_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key is VirtualKey.Enter or VirtualKey.Space)
            {
                e.Handled = true;
                AddPersonRow();
            }
        }

        private void AddPersonRow()
        {
            var row = new EntityPersonRow();
            Persons.Add(row);
            FocusPerson(row);
        }

        /// <summary>
        /// Person/Company/Both reveal different identity fields but keep one record shape.
        /// Keep saved data; only move focus to the useful first field for the selected type.
        /// </summary>
        private void OnEntityTypeChanged(object sender, SelectionChangedEventArgs e)
        {
            ScheduleDuplicateCheck();
            if (EntityTypeCombo.SelectedValue is not int typeId) return;
            FocusForType(typeId);
        }

        private void FocusForType(int typeId)
        {
            // Type 2 focuses the first person row and type 1 the company name; any other id leaves
            // focus where it is.
            if (typeId == 2 && Persons.FirstOrDefault() is { } person)
                FocusPerson(person);
            else if (typeId == 1)
                FocusCompanyName();
        }

        /// <summary>
        /// Delayed focus: the Branch/Company group visibility change lives in the same
        /// binding pass, and the TextBox isn't focusable until it's been remeasured.
        /// </summary>
        private void FocusCompanyName()
        {
            // Clearing the pending person row stops an earlier person-focus retry from taking
            // focus back from the company name.
            _focusPersonRow = null;
            _companyNameFocusAttempts = 0;
            DispatcherQueue.TryEnqueue(TryFocusCompanyName);
        }

        private void TryFocusCompanyName()
        {
            if (CompanyNameBox.Visibility == Visibility.Visible &&
                CompanyNameBox.Focus(FocusState.Programmatic))
                return;

            // At most 10 tries, each on a later dispatcher pass; after that focus is left as it
            // is.
            if (++_companyNameFocusAttempts < 10)
                DispatcherQueue.TryEnqueue(TryFocusCompanyName);
        }

        private void FocusPerson(EntityPersonRow row)
        {
            _focusPersonRow = row;
            _focusAttempts = 0;
            DispatcherQueue.TryEnqueue(TryFocusPendingPerson);
        }

        /// <summary>
        /// ItemsControl has no item-focus API and the new container may not exist until
        /// after layout. Retry a bounded number of times, focusing the first ComboBox
        /// inside the row's container once it exists.
        /// </summary>
        private void TryFocusPendingPerson()
        {
            if (_focusPersonRow is null) return;

            // The row may have been deleted while focus was pending; a missing row ends the
            // retries.
            var index = Persons.IndexOf(_focusPersonRow);
            if (index < 0)
            {
                _focusPersonRow = null;
                return;
            }

            // Forces layout so a row added in this pass gets a container before ContainerFromIndex
            // is asked.
            PersonsItems.UpdateLayout();
            var container = PersonsItems.ContainerFromIndex(index);
            if (container is not null)
            {
                var comboBox = FindFirstComboBox(container);
                if (comboBox is not null)
                {
                    comboBox.Focus(FocusState.Programmatic);
                    _focusPersonRow = null;
                    return;
                }
            }

            // Gives up after 10 passes and clears the pending row so a later call starts fresh.
            if (++_focusAttempts < 10)
                DispatcherQueue.TryEnqueue(TryFocusPendingPerson);
            else
                _focusPersonRow = null;
        }

        private static ComboBox? FindFirstComboBox(DependencyObject root)
        {
            // Depth-first and parent-first: the first ComboBox found in visual-tree order wins.
            if (root is ComboBox comboBox) return comboBox;

            var count = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChildrenCount(root);
            for (var i = 0; i < count; i++)
            {
                var match = FindFirstComboBox(Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChild(root, i));
                if (match is not null) return match;
            }
            return null;
        }

        private void DeletePerson_Click(object sender, RoutedEventArgs e)
        {
            if (sender is Button { Tag: EntityPersonRow row })
            {
                Persons.Remove(row);
                // Keeps at least one person row, so the form never shows an empty person list.
                if (Persons.Count == 0) Persons.Add(new EntityPersonRow());
                ScheduleDuplicateCheck();
            }
        }

        private async Task SeedDefaultContactsAsync()
        {
            // Assumes _vm is already set; it is only called from OnLoaded after the view model is
            // assigned.
            _contactTypes = await _vm!.Model.GetContactTypesAsync();
            var defaults = await _vm.Model.GetDefaultContactTypesAsync();

            // Never downsize — additive only: prefer a configured default when present,
            // otherwise fill up to the original 4.
            var take = defaults.Count > 0 ? defaults.Count : DefaultContactRowCount;
            while (Contacts.Count < take) Contacts.Add(new EntityContactRow());
            // Only the first defaults.Count rows get a type; any further rows stay untyped.
            for (var i = 0; i < Contacts.Count && i < defaults.Count; i++)
                Contacts[i].ContactTypeId = defaults[i].Id;

            // Rows without a type keep no mask hint; ResolveContactMask returns null while the
            // types list is not loaded.
            foreach (var contact in Contacts.Where(c => c.ContactTypeId > 0))
                contact.MaskHint = ResolveContactMask(contact.ContactTypeId);

            ScheduleDuplicateCheck();
        }

        /// <summary>
        /// The resolved display-format mask for a contact-type id, from the loaded
        /// types list. Null when the type is not found or the types haven't loaded at all.
        /// </summary>
        private string? ResolveContactMask(int contactTypeId)
            => _contactTypes?.FirstOrDefault(ct => ct.Id == contactTypeId)?.DisplayFormat;

        /// <summary>
        /// Set the new MaskedTextBox's Mask at generation time from its row's current
        /// ContactTypeId. Also hooks Text changes for debounced duplicate detection.
        /// </summary>
        private void ContactMask_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is MaskedTextBox box && box.DataContext is EntityContactRow row)
            {
                // The mask is read once when the box loads; later type changes are handled by
                // ContactType_SelectionChanged.
                box.Mask = ResolveContactMask(row.ContactTypeId);
                // The callback is registered again each time the box loads, and is never removed
                // here.
                box.RegisterPropertyChangedCallback(
                    MaskedTextBox.TextProperty,
                    (_, _) => ScheduleDuplicateCheck());
            }
        }

        /// <summary>
        /// Per-row ContactType change: reset the paired masked box's mask for the newly chosen type.
        /// </summary>
        private void ContactType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is not ComboBox combo || combo.SelectedValue is not int typeId) return;

            var box = FindRowMaskedTextBox(combo);
            if (box is not null)
                box.Mask = ResolveContactMask(typeId);

            ScheduleDuplicateCheck();
        }

        // Walks up the visual tree only until the row boundary (the ItemTemplate root's
        // DataContext is an EntityContactRow) — bounded search, never whole-collection
        // FindName.
        private static MaskedTextBox? FindRowMaskedTextBox(DependencyObject from)
        {
            var parent = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetParent(from);
            while (parent is not null)
            {
                // Searches each ancestor's subtree on the way up, so the masked box next to the
                // combo is found at the first shared parent.
                var masked = FindFirstDescendant<MaskedTextBox>(parent);
                if (masked is not null) return masked;

                // An ancestor whose DataContext is not a contact row lies outside the row, so the
                // climb ends there rather than reaching another row's box.
                if (parent is FrameworkElement fe && fe.DataContext is not EntityContactRow)
                    break; // past the row — stop

                parent = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetParent(parent);
            }
            return null;
        }

        private static T? FindFirstDescendant<T>(DependencyObject root) where T : class
        {
            var count = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChildrenCount(root);
            for (var i = 0; i < count; i++)
            {
                var child = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChild(root, i);
                if (child is T match) return match;

                var deeper = FindFirstDescendant<T>(child);
                if (deeper is not null) return deeper;
            }
            return null;
        }

        // Address edits reschedule duplicate detection.
        private void OnAddressChanged(object? sender, EventArgs e) => ScheduleDuplicateCheck();

        private void OnAddressCommitted(object? sender, EventArgs e)
        {
            // Move focus off the address box on to Contacts, the next business field
            // (or the add-contact button when no row exists); the remeasure lives in a dispatcher queue.
            DispatcherQueue.TryEnqueue(() =>
            {
                // Layout is forced so the first contact row's container exists before it is looked
                // up.
                ContactsItems.UpdateLayout();
                var first = ContactsItems.ContainerFromIndex(0);
                if (first is not null && FindFirstComboBox(first) is { } combo)
                    combo.Focus(FocusState.Programmatic);
                else
                    AddContactButton.Focus(FocusState.Programmatic);
            });
        }

        private void AddContact_Click(object sender, RoutedEventArgs e) => Contacts.Add(new EntityContactRow());

        private void AddContact_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key is VirtualKey.Enter or VirtualKey.Space)
            {
                e.Handled = true;
                Contacts.Add(new EntityContactRow());
            }
        }

        private void DeleteContact_Click(object sender, RoutedEventArgs e)
        {
            // The row is taken from the button's Tag, not the DataContext; a missing Tag does
            // nothing. Contacts may become empty, unlike persons.
            if (sender is FrameworkElement { Tag: EntityContactRow row })
                Contacts.Remove(row);
        }

        private void AddPromotion_Click(object sender, RoutedEventArgs e) => Promotions.Add(new EntityPromotionRow());

        private void AddPromotion_KeyDown(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key is VirtualKey.Enter or VirtualKey.Space)
            {
                e.Handled = true;
                Promotions.Add(new EntityPromotionRow());
            }
        }

        private void DeletePromotion_Click(object sender, RoutedEventArgs e)
        {
            if (sender is FrameworkElement { Tag: EntityPromotionRow row })
                Promotions.Remove(row);
        }

        private IReadOnlyList<Data.Dto.Entities.EntityPersonDto> SnapshotPersons()
            => Persons.Where(p => !p.IsBlank()).Select(p => p.ToDto()).ToList();

        private async Task<IReadOnlyList<Data.Dto.Entities.EntityAddressDto>> SnapshotAddressesAsync()
        {
            if (_addressVm is null) return Array.Empty<Data.Dto.Entities.EntityAddressDto>();
            var dto = await _addressVm.Model.ToDto();
            // An address with a blank street counts as no address and sends an empty list.
            return string.IsNullOrWhiteSpace(dto.Street)
                ? Array.Empty<Data.Dto.Entities.EntityAddressDto>()
                : new[] { dto };
        }

        private IReadOnlyList<Data.Dto.Entities.EntityContactDto> SnapshotContacts()
            => Contacts.Where(c => !c.IsBlank()).Select(c => c.ToDto()).ToList();

        private IReadOnlyList<Data.Dto.Entities.CustomerPromotionDto> SnapshotPromotions()
            => Promotions.Where(p => !p.IsBlank()).Select(p => p.ToDto()).ToList();

        private void Duplicate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Ids of zero or below are ignored, so only a stored record can be chosen.
            if (e.ClickedItem is Data.Dto.Entities.EntityDuplicateCandidateDto candidate && candidate.Id > 0)
                DuplicateSelected?.Invoke(this, candidate.Id);
        }

        private async Task<IReadOnlyList<int>> SnapshotTagIdsAsync()
        {
            if (_vm is null) return Array.Empty<int>();
            var tags = await _vm.Model.SelectedTagIds();
            // A null tag list becomes empty, so the save always gets a list.
            return tags ?? (IReadOnlyList<int>)Array.Empty<int>();
        }

        /// <summary>
        /// Host-triggered save. Returns the created entity id or null (invalid / cancelled / failed).
        /// </summary>
        public async Task<int?> TrySaveAsync()
        {
            if (_vm is null) return null;

            // Already saving this form — reject the second tap instead of queueing a duplicate
            // record behind the overlay.
            if (Interlocked.Exchange(ref _saveInFlight, 1) == 1) return null;
            // The snapshots are taken inside the guarded block, so a second tap cannot read rows
            // while the first save is still awaiting the address or tag snapshots.
            try
            {
                var model = _vm.Model;
                var persons = SnapshotPersons();
                var addresses = await SnapshotAddressesAsync();
                var contacts = SnapshotContacts();
                var tags = await SnapshotTagIdsAsync();
                var promotions = SnapshotPromotions();
                var result = await model.SaveAsync(persons, addresses, contacts, tags, promotions);
                // Null when the save gave no result; a thrown exception is not caught here and
                // reaches the caller.
                return result?.EntityId;
            }
            finally
            {
                // Reset in finally so a thrown save still releases the guard; otherwise every
                // later save would return null.
                Interlocked.Exchange(ref _saveInFlight, 0);
            }
        }
    }
}

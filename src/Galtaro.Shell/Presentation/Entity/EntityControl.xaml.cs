using System.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Navigation;
using Galtaro.Shell.Extensions;
using Galtaro.Shell.Models.Navigation;
using Galtaro.Shell.Presentation.Entity.GeneralInfo;

namespace Galtaro.Shell.Presentation.Entity;

/// <summary>
/// The entity (customer, vendor, employee) record: a header with the record's name, active flag,
/// pop-up note, tags and companies, and the record's sections (the "nav.entity" entries the
/// server allows for it) in a side menu; the chosen section is shown beside the menu. Section
/// controls are built once per key and kept, so each keeps its state across menu changes; they
/// follow the current entity themselves.
/// </summary>
public sealed partial class EntityControl : UserControl
{
    private static readonly ControlKeyId DefaultSectionKey = (ControlKeyId)"entity.generalInfo";
    private static readonly ControlKeyId OrdersSectionKey = (ControlKeyId)"entity.orders";
    private static readonly ControlKeyId PetsSectionKey = (ControlKeyId)"entity.entityPets";

    private readonly DispatcherQueue _dispatcher = DispatcherQueue.GetForCurrentThread();
    private readonly Dictionary<ControlKeyId, UserControl> _openSections = new();
    private NavViewItemMapping? _mapping;
    private ControlKeyId? _currentKey;
    private EntityViewModel? _vm;
    private ICurrentEntityService? _entityService;
    private bool _updatingActiveToggle;

    public EntityControl()
    {
        InitializeComponent();
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    private IServiceProvider Services => Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        Galtaro.Shell.Helpers.NavigationViewFooter.KeepNoCacheWhenEmpty(SectionNav);
        if (_vm is null)
        {
            _vm = Services.GetRequiredService<EntityViewModel>();
            DataContext = _vm;
            _vm.PropertyChanged += OnViewModelPropertyChanged;
        }

        if (_entityService is null)
        {
            _entityService = Services.GetRequiredService<ICurrentEntityService>();
            _entityService.CurrentEntityChanged += OnCurrentEntityChanged;
        }

        await LoadSectionsAsync();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        if (_entityService is not null)
        {
            _entityService.CurrentEntityChanged -= OnCurrentEntityChanged;
            _entityService = null;
        }
    }

    // The service may raise this off the UI thread.
    private void OnCurrentEntityChanged(object? sender, CurrentEntityDto entity)
        => _dispatcher.TryEnqueue(async () => await LoadSectionsAsync());

    private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (_vm is null)
        {
            return;
        }

        switch (e.PropertyName)
        {
            case nameof(EntityViewModel.IsMenuOpen):
                SectionNav.Width = _vm.IsMenuOpen ? SectionNav.OpenPaneLength : SectionNav.CompactPaneLength;
                break;
            case nameof(EntityViewModel.IsActive):
                _updatingActiveToggle = true;
                ActiveToggle.IsOn = _vm.IsActive;
                _updatingActiveToggle = false;
                break;
        }
    }

    /// <summary>
    /// Asks the model for the sections the server allows for the current record and rebuilds the
    /// menu. The open section stays open when the new record has it too; otherwise General Info
    /// (or the first section) opens.
    /// </summary>
    private async Task LoadSectionsAsync()
    {
        if (_vm is null)
        {
            return;
        }

        await _vm.Model.IsNavLoading.SetAsync(true);
        try
        {
            _mapping = await _vm.Model.NavViewItemMapping;
        }
        finally
        {
            await _vm.Model.IsNavLoading.SetAsync(false);
        }

        SectionNav.MenuItems.Clear();
        foreach (var item in _mapping?.NavViewItems ?? [])
        {
            if (_mapping!.ControlKeyDictionary.TryGetValue(item.ControlKey, out var def))
            {
                SectionNav.MenuItems.Add(new NavigationViewItem
                {
                    Content = def.Header,
                    Tag = def.CreateContent is not null ? def.Key : null,
                    Icon = Galtaro.Shell.Helpers.IconHelper.CreateIconElement(def),
                });
            }
        }

        var keys = (_mapping?.NavViewItems ?? []).Select(i => i.ControlKey).ToList();
        if (keys.Count == 0)
        {
            _currentKey = null;
            SectionHost.Content = null;
            await _vm.Model.IsContentLoading.SetAsync(false);
            return;
        }

        var target = _currentKey is { } current && keys.Contains(current)
            ? current
            : keys.Contains(DefaultSectionKey) ? DefaultSectionKey : keys[0];
        // A go-to-order or go-to-pet link (RequestGoToOrder / RequestGoToPet) left its id with the
        // service: it is taken once, and its section opens with that order or pet.
        int? orderId = _entityService?.PendingGoToOrderId, petId = _entityService?.PendingGoToPetId;
        if (_entityService is not null) { _entityService.PendingGoToOrderId = null; _entityService.PendingGoToPetId = null; }
        if (orderId is not null && keys.Contains(OrdersSectionKey)) target = OrdersSectionKey;
        else if (petId is not null && keys.Contains(PetsSectionKey)) target = PetsSectionKey;
        _currentKey = null;
        await OpenSectionAsync(target);
        if (orderId is { } order && SectionHost.Content is Orders.OrdersControl orders) await orders.SelectOrderAsync(order);
        else if (petId is { } pet && SectionHost.Content is Galtaro.Shell.Controls.IPetSelectable pets) await pets.SelectPetAsync(pet);
    }

    private async void SectionNav_SelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
    {
        if (args.SelectedItemContainer?.Tag is ControlKeyId key)
        {
            await OpenSectionAsync(key);
        }
    }

    private async Task OpenSectionAsync(ControlKeyId key)
    {
        if (_vm is null || (_currentKey is { } current && current == key))
        {
            return;
        }

        if (!_openSections.TryGetValue(key, out var section))
        {
            if (_mapping is null
                || !_mapping.ControlKeyDictionary.TryGetValue(key, out var def)
                || def.CreateContent is null)
            {
                return;
            }

            section = this.CreateControl(def.CreateContent);
            // General Info reads its view model from its DataContext and does not set it itself.
            if (section is GeneralInfoControl)
            {
                section.DataContext = Services.GetRequiredService<GeneralInfoViewModel>();
            }
            _openSections.Add(key, section);
        }

        _currentKey = key;
        SectionHost.Content = section;
        SelectMenuItem(key);
        await _vm.Model.IsContentLoading.SetAsync(false);
    }

    private void SelectMenuItem(ControlKeyId key)
    {
        foreach (var item in SectionNav.MenuItems)
        {
            if (item is NavigationViewItem { Tag: ControlKeyId id } nvi && id == key)
            {
                if (!ReferenceEquals(SectionNav.SelectedItem, nvi))
                {
                    SectionNav.SelectedItem = nvi;
                }
                return;
            }
        }
    }

    private void OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
        // The chip width is worked out from the header's width.
        if (_vm is not null && e.NewSize.Width > 0)
        {
            _vm.ControlWidth = e.NewSize.Width;
        }
    }

    private async void ActiveToggle_Toggled(object sender, RoutedEventArgs e)
    {
        if (_vm is null || _updatingActiveToggle || ActiveToggle.IsOn == _vm.IsActive)
        {
            return;
        }

        await _vm.Model.ToggleActiveAsync(ActiveToggle.IsOn);
    }

    private async void PopupNoteButton_Click(object sender, RoutedEventArgs e)
    {
        if (_vm is null || !_vm.IsEntityLoaded)
        {
            return;
        }

        var editorVm = Services.GetRequiredService<PopupNoteEditorViewModel>();
        await editorVm.Model.EntityId.SetAsync(_vm.CurrentEntity.Id);
        await editorVm.Model.PopupNote.SetAsync(_vm.PopupNote ?? string.Empty);

        var dialog = new PopupNoteEditorDialog
        {
            Title = "Important Note",
            XamlRoot = XamlRoot,
            DataContext = editorVm,
        };

        if (await dialog.ShowAsync() == ContentDialogResult.Primary)
        {
            var note = await editorVm.Model.PopupNote;
            await _vm.Model.SavePopupNoteAsync(note ?? string.Empty);
        }
    }
}

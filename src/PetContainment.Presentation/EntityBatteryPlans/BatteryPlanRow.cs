using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.PetContainment;
using Color = Windows.UI.Color;

namespace PetContainment.Presentation.EntityBatteryPlans;

/// <summary>
/// One battery plan of the entity as the list shows it: the list item's values, the header fields the row edits
/// in place (pet, renewed by, renewal method, renew with) and, once selected, its scheduled shipments.
/// </summary>
public sealed class BatteryPlanRow : INotifyPropertyChanged
{
    // Pet colours cycle through this palette by pet id, so each pet's plans and links share one colour.
    private static readonly Color[] PetPalette =
    [
        Color.FromArgb(255, 0, 120, 212), Color.FromArgb(255, 16, 124, 16), Color.FromArgb(255, 202, 80, 16),
        Color.FromArgb(255, 135, 100, 184), Color.FromArgb(255, 0, 153, 188), Color.FromArgb(255, 196, 43, 28),
        Color.FromArgb(255, 142, 86, 46), Color.FromArgb(255, 227, 0, 140),
    ];

    private readonly BatteryPlanListItemDto _dto;
    private BatteryPlanListItemDto? _snapshot;
    private bool _isEditing;
    private bool _isDirty;
    private IReadOnlyList<RenewCandidate> _renewCandidates = [];
    private IReadOnlyList<ShipmentRow> _shipmentRows = [];

    public BatteryPlanRow(BatteryPlanListItemDto dto)
    {
        _dto = dto;
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public BatteryPlanListItemDto Dto => _dto;

    public int Id => _dto.Id;

    public int OrderId => _dto.OrderId;

    public DateOnly StartDate => _dto.StartDate;

    public DateOnly EndDate => _dto.EndDate;

    public string StartLabel => _dto.StartDate.ToString("MM/yyyy");

    public string EndLabel => _dto.EndDate.ToString("MM/yyyy");

    public string PetName => _dto.PetName;

    public Color PetColor => PetPalette[Math.Abs(_dto.PetId) % PetPalette.Length];

    public string DeliveryMethodName => _dto.DeliveryMethodName ?? string.Empty;

    public string RenewMethodName => _dto.RenewMethodName ?? string.Empty;

    public string RenewWithName => _dto.RenewWithName ?? string.Empty;

    public string RenewedByLabel => _dto.RenewedByPlanId > 0 ? $"#{_dto.RenewedByPlanId}" : "—";

    /// <summary>A plan is active until its end date has passed.</summary>
    public bool IsActive => _dto.EndDate >= DateOnly.FromDateTime(DateTime.Today);

    public string StatusLabel => IsActive ? "Active" : "Ended";

    public Color StatusColor => IsActive ? Color.FromArgb(255, 16, 124, 16) : Color.FromArgb(255, 128, 128, 128);

    public int PetId
    {
        get => _dto.PetId;
        set => Set(_dto.PetId, value, v => _dto.PetId = v);
    }

    public int RenewedByPlanId
    {
        get => _dto.RenewedByPlanId;
        set => Set(_dto.RenewedByPlanId, value, v => _dto.RenewedByPlanId = v, nameof(RenewedByLabel));
    }

    public int BatteryRenewMethodId
    {
        get => _dto.BatteryRenewMethodId;
        set => Set(_dto.BatteryRenewMethodId, value, v => _dto.BatteryRenewMethodId = v);
    }

    public int RenewWithProductBatteryPlanId
    {
        get => _dto.RenewWithProductBatteryPlanId;
        set => Set(_dto.RenewWithProductBatteryPlanId, value, v => _dto.RenewWithProductBatteryPlanId = v);
    }

    public bool IsEditing
    {
        get => _isEditing;
        private set => SetField(ref _isEditing, value);
    }

    public bool IsDirty
    {
        get => _isDirty;
        private set => SetField(ref _isDirty, value);
    }

    /// <summary>The plans that may renew this one (plus "none"), for the Renewed By picker.</summary>
    public IReadOnlyList<RenewCandidate> RenewCandidates
    {
        get => _renewCandidates;
        set => SetField(ref _renewCandidates, value);
    }

    public IReadOnlyList<ShipmentRow> ShipmentRows
    {
        get => _shipmentRows;
        set => SetField(ref _shipmentRows, value);
    }

    /// <summary>Keeps the header values so that <see cref="CancelEdit"/> can put them back.</summary>
    public void BeginEdit()
    {
        _snapshot = new BatteryPlanListItemDto
        {
            PetId = _dto.PetId,
            RenewedByPlanId = _dto.RenewedByPlanId,
            BatteryRenewMethodId = _dto.BatteryRenewMethodId,
            RenewWithProductBatteryPlanId = _dto.RenewWithProductBatteryPlanId,
        };
        IsDirty = false;
        IsEditing = true;
    }

    public void CancelEdit()
    {
        if (_snapshot is { } s)
        {
            PetId = s.PetId;
            RenewedByPlanId = s.RenewedByPlanId;
            BatteryRenewMethodId = s.BatteryRenewMethodId;
            RenewWithProductBatteryPlanId = s.RenewWithProductBatteryPlanId;
        }
        _snapshot = null;
        EndEdit();
    }

    public void EndEdit()
    {
        IsEditing = false;
        IsDirty = false;
    }

    private void Set(int current, int value, Action<int> assign, string? alsoChanged = null, [CallerMemberName] string name = "")
    {
        if (current == value)
        {
            return;
        }
        assign(value);
        Raise(name);
        if (alsoChanged is not null)
        {
            Raise(alsoChanged);
        }
        // Only a change made while editing marks the header dirty.
        if (_isEditing)
        {
            IsDirty = true;
        }
    }

    private void SetField<T>(ref T field, T value, [CallerMemberName] string name = "")
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
        {
            return;
        }
        field = value;
        Raise(name);
    }

    private void Raise(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
}

/// <summary>One scheduled shipment of the selected plan, moved by month within the plan's pickable range.</summary>
public sealed class ShipmentRow : INotifyPropertyChanged
{
    private DateOnly _scheduleDate;

    public ShipmentRow(ScheduledShipmentDto dto, DateOnly minPickable, DateOnly maxPickable)
    {
        Dto = dto;
        _scheduleDate = dto.ScheduleDate;
        MinPickable = minPickable;
        MaxPickable = maxPickable;
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public ScheduledShipmentDto Dto { get; }

    public DateOnly MinPickable { get; }

    public DateOnly MaxPickable { get; }

    /// <summary>A shipment already sent keeps its date.</summary>
    public bool IsSent => Dto.DateSent is not null;

    public string BatterySymbol => Dto.BatterySymbol ?? string.Empty;

    public string SendMethodName => Dto.SendMethodName ?? string.Empty;

    public string DateSentLabel => Dto.DateSent is { } d ? d.ToString("MM/dd/yyyy") : string.Empty;

    public DateOnly ScheduleDate
    {
        get => _scheduleDate;
        set
        {
            if (_scheduleDate == value)
            {
                return;
            }
            _scheduleDate = value;
            Dto.ScheduleDate = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ScheduleDate)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ScheduleLabel)));
        }
    }

    public string ScheduleLabel => _scheduleDate.ToString("(MMM) MM/yyyy");

    /// <summary>
    /// The shipment's date moved by <paramref name="months"/>, or null when that leaves the pickable range
    /// (compared by month: a range from 15 Mar accepts any date in March).
    /// </summary>
    public DateOnly? Shifted(int months)
    {
        var moved = _scheduleDate.AddMonths(months);
        var monthOf = new DateOnly(moved.Year, moved.Month, 1);
        var minMonth = new DateOnly(MinPickable.Year, MinPickable.Month, 1);
        return monthOf < minMonth || moved > MaxPickable ? null : moved;
    }
}

/// <summary>Colour → brush for the row badges (key "ColorToBrush").</summary>
public sealed class ColorToBrushConverter : IValueConverter
{
    public object? Convert(object value, Type targetType, object parameter, string language)
        => value is Color color ? new SolidColorBrush(color) : null;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}

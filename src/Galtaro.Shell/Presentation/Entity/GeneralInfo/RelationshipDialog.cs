#nullable enable
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

/// <summary>What the relationship dialog returns on Save.</summary>
public sealed record RelationshipDialogResult(
    int RelationshipId,
    int RelationshipTypeId,
    int CounterpartEntityId,
    string CounterpartName,
    string DisplayRoleName,
    bool CurrentIsParent);

/// <summary>
/// Add or edit one relationship of the current record: the relationship type, which side the
/// current record is on, and the other record. The row shows the other record's role.
/// </summary>
public static class RelationshipDialog
{
    private sealed record Choice(EntityRelationshipTypeDto Type, bool CurrentIsParent)
    {
        // e.g. "Employer / Employee: this record is the Employer"
        public override string ToString() =>
            $"{Type.Name}: this record is the {(CurrentIsParent ? Type.ParentRoleName : Type.ChildRoleName)}";
    }

    /// <summary>
    /// Shows the dialog; <paramref name="existing"/> null adds a new relationship. Returns null on
    /// Cancel. Save stays disabled until a type and another record are chosen.
    /// </summary>
    public static async Task<RelationshipDialogResult?> ShowAsync(
        XamlRoot xamlRoot,
        IReadOnlyList<EntityRelationshipTypeDto> types,
        EntityRelationshipDto? existing)
    {
        var choices = types.SelectMany(t => new[] { new Choice(t, true), new Choice(t, false) }).ToList();
        var typeBox = new ComboBox { Header = "Relationship", ItemsSource = choices, HorizontalAlignment = HorizontalAlignment.Stretch };
        var entityBox = new EntitySuggestBox { Label = "Other record", ActiveOnly = true };

        int counterpartId = existing?.LinkedEntityId ?? 0;
        string counterpartName = existing?.LinkedEntityName ?? string.Empty;
        if (existing is not null)
        {
            typeBox.SelectedItem = choices.FirstOrDefault(c =>
                c.Type.Id == existing.RelationshipTypeId && c.CurrentIsParent == existing.ViewerIsParent);
            entityBox.SetInitialSearch(existing.LinkedEntityName);
        }

        var dialog = new ContentDialog
        {
            Title = existing is null ? "Add Relationship" : "Edit Relationship",
            XamlRoot = xamlRoot,
            PrimaryButtonText = "Save",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            Content = new StackPanel { Spacing = 12, MinWidth = 360, Children = { typeBox, entityBox } },
        };
        Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

        void Refresh() => dialog.IsPrimaryButtonEnabled = typeBox.SelectedItem is Choice && counterpartId != 0;
        typeBox.SelectionChanged += (_, _) => Refresh();
        entityBox.SelectionChanged += (_, picked) =>
        {
            counterpartId = picked?.Id ?? 0;
            counterpartName = picked?.Name ?? string.Empty;
            Refresh();
        };
        Refresh();

        if (await dialog.ShowAsync() != ContentDialogResult.Primary || typeBox.SelectedItem is not Choice choice)
        {
            return null;
        }

        // The row shows the other record's role: the child's role when this record is the parent.
        var otherRole = choice.CurrentIsParent ? choice.Type.ChildRoleName : choice.Type.ParentRoleName;
        return new RelationshipDialogResult(
            existing?.Id ?? 0, choice.Type.Id, counterpartId, counterpartName, otherRole, choice.CurrentIsParent);
    }
}

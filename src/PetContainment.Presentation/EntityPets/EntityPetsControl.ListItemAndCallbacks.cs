/*
 * Builds the pets list item template in code and moves model callbacks onto the UI thread. Each
 * callback wraps its work in a local function, queues it on the stored dispatcher and returns at
 * once without waiting for it. A selected pet is loaded into the form, an error message drives the
 * banner, and an entity change starts a pet reload whose task is kept in _reload.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Galtaro.Data.Dto.PetContainment;

namespace PetContainment.Presentation.EntityPets;

public sealed partial class EntityPetsControl : UserControl
{
    private static UIElement BuildPetsListItem()
    {
        // The star column gives the text stack all the leftover width, and the auto column sizes
        // to the status text.
        var grid = new Grid { Padding = new Thickness(4, 6, 4, 6), ColumnSpacing = 8 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var textPanel = new StackPanel { Spacing = 2 };
        textPanel.Children.Add(CreateItemText("Pet.Name", "GaltaroTitleTextStyle"));
        textPanel.Children.Add(CreateItemText("BreedDisplay", "GaltaroSupportingTextStyle"));
        textPanel.Children.Add(CreateItemText("SerialDisplay", "GaltaroSupportingTextStyle"));
        Grid.SetColumn(textPanel, 0);
        grid.Children.Add(textPanel);

        var status = new TextBlock { VerticalAlignment = VerticalAlignment.Top };
        Grid.SetColumn(status, 1);
        status.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("StatusText") });
        status.Style = (Style)Application.Current.Resources["GaltaroSupportingTextStyle"];
        grid.Children.Add(status);

        return grid;
    }

    private static TextBlock CreateItemText(string path, string styleKey)
    {
        var text = new TextBlock { TextTrimming = TextTrimming.CharacterEllipsis };
        // The binding has no source, so it resolves against the list item's DataContext.
        text.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath(path) });
        text.Style = (Style)Application.Current.Resources[styleKey];
        return text;
    }

    private ValueTask OnSelectedPetChanged(PetDetailDto dto, CancellationToken ct)
    {
        void ApplyPet() => LoadPetIntoFormAsync(dto);
        _dispatcher.TryEnqueue(ApplyPet);
        return default;
    }

    private ValueTask OnErrorChanged(string msg, CancellationToken ct)
    {
        // A null message shows as empty, and a blank or whitespace-only message closes the banner.
        void ApplyError() { ErrorBanner.Message = msg ?? string.Empty; ErrorBanner.IsOpen = !string.IsNullOrWhiteSpace(msg); }
        _dispatcher.TryEnqueue(ApplyError);
        return default;
    }

    private void OnCurrentEntityChanged(object sender, Galtaro.Data.Dto.Entities.CurrentEntityDto entity)
    {
        // A null entity reloads with id 0, and _reload is assigned on the UI thread.
        void ReloadPets() => _reload = Model.LoadPetsAsync(entity?.Id ?? 0).AsTask();
        _dispatcher.TryEnqueue(ReloadPets);
    }
}

/*
 * Checks that CardDockerLayoutRules.Normalize repairs a saved layout in place against the current
 * card ids and column count. A second call with more columns then has to move a parked panel back.
 * Both calls share one layout object, so the second result depends on the PreferredColumn recorded
 * by the first.
 */
using Galtaro.Components.Cards;

namespace Galtaro.Tests.Components;

// The card docker's saved layout repaired against the cards that exist now (Galtaro.Components.Cards CardDockerLayoutRules).
public class CardDockerLayoutTests
{
    [Fact]
    public void A_saved_layout_keeps_each_card_once_parks_panels_of_missing_columns_and_restores_them_later()
    {
        var layout = new CardDockerLayout
        {
            Panels =
            {
                new CardDockerPanel { Id = "p1", Column = 0, CardIds = { "persons", "gone", "persons" }, MinHeight = 5000 },
                new CardDockerPanel { Id = "p2", Column = 3, CardIds = { "notes" } },
                new CardDockerPanel { Id = "p3", Column = 1, CardIds = { "gone" } },
            },
            TrayCardIds = { "notes", "contacts" },
        };
        string[] cards = ["persons", "notes", "contacts", "addresses"];

        // With two columns, p2's column 3 is out of range, so p2 moves to column 1 and keeps 3 as
        // its preferred column. The repeated and unknown ids in p1 are dropped, and its oversized
        // MinHeight is capped.
        CardDockerLayoutRules.Normalize(layout, cards, columnCount: 2);

        Assert.Equal(["p1", "p2"], layout.Panels.Select(p => p.Id));      // p3 lost its only card
        Assert.Equal(["persons"], layout.Panels[0].CardIds);
        Assert.Equal(CardDockerLayoutRules.MaxPanelHeight, layout.Panels[0].MinHeight);
        Assert.Equal(["contacts", "addresses"], layout.TrayCardIds);       // new card lands in the tray
        Assert.Equal((1, 3), (layout.Panels[1].Column, layout.Panels[1].PreferredColumn));

        // Four columns make column 3 valid again, so the panel returns there and its preference is
        // cleared.
        CardDockerLayoutRules.Normalize(layout, cards, columnCount: 4);
        Assert.Equal((3, (int?)null), (layout.Panels[1].Column, layout.Panels[1].PreferredColumn));
    }
}

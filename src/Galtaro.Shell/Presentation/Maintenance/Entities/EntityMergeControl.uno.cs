/*
 * Declares two private enumerations for the merge control: the role a card holds, and the kind of
 * record being merged.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Toolkit.UI;
using Uno.Extensions.Navigation;
using Uno.Extensions.Navigation.UI;
using Microsoft.Extensions.Logging;
namespace Galtaro.Shell.Presentation.Maintenance.Entities;

using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Services.CustomControl;
using Button = Microsoft.UI.Xaml.Controls.Button;

public sealed partial class EntityMergeControl : UserControl, IClosableControl
{
private enum CardRole { Candidate, Keep, MergeAway }

private enum MergeWhat { Entity, Product, ContactType, EventType, EventStatus }
}

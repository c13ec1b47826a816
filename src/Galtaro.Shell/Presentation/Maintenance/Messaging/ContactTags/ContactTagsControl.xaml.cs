using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags
{
    public sealed partial class ContactTagsControl : UserControl
    {
    }
}

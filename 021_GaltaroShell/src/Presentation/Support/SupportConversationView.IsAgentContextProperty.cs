namespace Galtaro.Shell.Presentation.Support;

// The dependency property that SupportConversationView.xaml.cs reads and writes. Its only committed
// declaration sits in the generator output SupportConversationView.2.xaml.cs (left out of the build).
public sealed partial class SupportConversationView
{
	public static readonly DependencyProperty IsAgentContextProperty = DependencyProperty.Register(
		nameof(IsAgentContext), typeof(bool), typeof(SupportConversationView),
		new PropertyMetadata(false, OnIsAgentContextChanged));
}

namespace Galtaro.Shell.Presentation.Support;

// The dependency property that SupportConversationView.xaml.cs reads and writes.
public sealed partial class SupportConversationView
{
	public static readonly DependencyProperty IsAgentContextProperty = DependencyProperty.Register(
		nameof(IsAgentContext), typeof(bool), typeof(SupportConversationView),
		new PropertyMetadata(false, OnIsAgentContextChanged));
}

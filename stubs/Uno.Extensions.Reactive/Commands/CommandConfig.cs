// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: how a generated command is configured.
using Uno.Extensions.Reactive.Core;

namespace Uno.Extensions.Reactive.Commands;

/// <summary>One way of running a command.</summary>
public record struct CommandConfig
{
	/// <summary>Supplies the parameter from a feed instead of the view (see <see cref="ParametersCoercing"/>).</summary>
	public Func<SourceContext, IAsyncEnumerable<IMessage>>? Parameter { get; init; }

	/// <summary>Whether the (coerced) parameter can be executed; any parameter when null.</summary>
	public Predicate<object?>? CanExecute { get; init; }

	/// <summary>Runs the command with the (coerced) parameter.</summary>
	public AsyncAction<object?> Execute { get; init; }

	/// <summary>How the view's parameter and the <see cref="Parameter"/> are merged; by default the feed's one is used alone.</summary>
	public CommandParametersCoercingStrategy? ParametersCoercing { get; init; }
}

/// <summary>How the view's parameter and a feed-supplied parameter are merged into the one given to the command.</summary>
public sealed class CommandParametersCoercingStrategy
{
	private readonly Func<(bool IsSet, object? Value), (bool IsSet, object? Value), (bool IsValid, object? Value)> _coerce;

	private CommandParametersCoercingStrategy(Func<(bool IsSet, object? Value), (bool IsSet, object? Value), (bool IsValid, object? Value)> coerce)
		=> _coerce = coerce;

	/// <summary>Uses the feed's parameter, and only when the view gives none.</summary>
	public static CommandParametersCoercingStrategy AllowOnlyExternalParameter { get; } =
		new((view, external) => (external.IsSet && !view.IsSet, external.Value));

	internal (bool IsValid, object? Value) Coerce((bool IsSet, object? Value) view, (bool IsSet, object? Value) external)
		=> _coerce(view, external);
}

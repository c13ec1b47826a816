// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: the hot-reload feed dependency registry that
// the generated module initializers fill.
using System.Collections.Concurrent;

namespace Uno.Extensions.Reactive.Core.HotReload;

/// <summary>Records which types each feed of a model depends on (read by hot reload, which the stand-in does not do).</summary>
public static class FeedDependencyRegistry
{
	private static readonly ConcurrentDictionary<(Type Model, string Feed), ConcurrentBag<Type>> _dependencies = new();

	public static void Register(Type modelType, string feedName, Type dependencyType)
		=> _dependencies.GetOrAdd((modelType, feedName), _ => new()).Add(dependencyType);
}

// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: Feed.Async / ListFeed.Async.
using Uno.Extensions.Reactive.Utils;

namespace Uno.Extensions.Reactive.Sources;

/// <summary>Runs an async loader when first observed (and on refresh) and publishes its result.</summary>
internal sealed class AsyncFeed<T>(AsyncFunc<T> loader) : FeedSource<T>
{
	private readonly AsyncLoad<T> _load = new(loader);

	protected override void Activate() => _load.Run(PublishLoading, PublishValue, e => PublishError(e));

	protected override void Deactivate() => _load.Cancel();

	public override void Refresh() => _load.Run(PublishLoading, PublishValue, e => PublishError(e));
}

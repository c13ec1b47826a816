// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: how the stand-in's feeds report their updates.
namespace Uno.Extensions.Reactive.Events;

/// <summary>Receives the updates of a feed.</summary>
/// <remarks>Contravariant, so that feeds can stay covariant.</remarks>
public interface IFeedObserver<in T>
{
	/// <summary>
	/// The feed changed. <paramref name="hasValue"/> false means the feed has no value (yet);
	/// <paramref name="isLoading"/> true means a load is running (the previous value, if any, is kept);
	/// <paramref name="error"/> is the failure of the last load.
	/// </summary>
	void OnUpdate(bool hasValue, T value, bool isLoading, Exception? error);
}

// Stands in for the unserved Uno.Extensions.Reactive (MVUX) package: the hot-reload configuration that the
// generated view models and module initializers read and write.
using System.Collections.Concurrent;

namespace Uno.Extensions.Reactive.Config;

/// <summary>
/// Hot-reload features. Besides the package's own names, the generated view models test many more names, all kept
/// here as distinct flags; the stand-in supports no hot reload, so none of them is ever in effect.
/// </summary>
[Flags]
public enum HotReloadSupport : long
{
	None = 0,
	State = 1L << 0,
	DynamicFeed = 1L << 1,
	AsyncFeed = 1L << 2,
	Arguments = 1L << 3,
	BindableClasses = 1L << 4,
	BindableViewModel = 1L << 5,
	BindableViewModels = 1L << 6,
	CacheData = 1L << 7,
	CacheRestore = 1L << 8,
	CanRecreateModels = 1L << 9,
	Constructor = 1L << 10,
	ConstructorArgs = 1L << 11,
	ConstructorArguments = 1L << 12,
	Create = 1L << 13,
	CreateInstance = 1L << 14,
	CreateNewModel = 1L << 15,
	DisposeOnUpdate = 1L << 16,
	Experimental = 1L << 17,
	Fallback = 1L << 18,
	FeedInVM = 1L << 19,
	FeedState = 1L << 20,
	Full = 1L << 21,
	HotReload = 1L << 22,
	Instance = 1L << 23,
	ModelChanges = 1L << 24,
	ModelConstruction = 1L << 25,
	ModelConstructorArgument = 1L << 26,
	ModelConstructorArguments = 1L << 27,
	ModelTypes = 1L << 28,
	Models = 1L << 29,
	Partial = 1L << 30,
	PartialCreationArguments = 1L << 31,
	PreserveViewModels = 1L << 32,
	ProofOfConcept = 1L << 33,
	PublicFeedFields = 1L << 34,
	Rehydrate = 1L << 35,
	ReloadBindings = 1L << 36,
	ReloadUsingPatch = 1L << 37,
	RestoreState = 1L << 38,
	RuntimeSurrogates = 1L << 39,
	SupportModelChanged = 1L << 40,
	Update = 1L << 41,
	ViewModel = 1L << 42,
	ViewModelConstructorArgs = 1L << 43,
	ViewModels = 1L << 44,
	ViewModelsFromDefaultConstructor = 1L << 45,
	WithArguments = 1L << 46,
}

/// <summary>The hot-reload features in effect.</summary>
public static class FeedConfiguration
{
	/// <summary>Always <see cref="HotReloadSupport.None"/>: the stand-in does not hot-reload models.</summary>
	public static HotReloadSupport EffectiveHotReload => HotReloadSupport.None;
}

/// <summary>Per-assembly hot-reload settings written by the generated module initializers.</summary>
public static class ModuleFeedConfiguration
{
	private static readonly ConcurrentDictionary<string, bool> _hotReload = new();

	public static void ConfigureHotReload(string assemblyName, bool isEnabled) => _hotReload[assemblyName] = isEnabled;
}

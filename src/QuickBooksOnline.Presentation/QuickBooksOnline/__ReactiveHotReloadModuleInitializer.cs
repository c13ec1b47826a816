using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Uno.Extensions.Reactive.Config;

namespace QuickBooksOnline;
[EditorBrowsable(EditorBrowsableState.Never)]
[GeneratedCode("HotReloadModuleInitializerGenerator", "1")]
internal static class __ReactiveHotReloadModuleInitializer
{
	[ModuleInitializer]
	public static void Initialize()
	{
		bool hotReload = false;
		ModuleFeedConfiguration.ConfigureHotReload("QuickBooksOnline", hotReload);
	}
}

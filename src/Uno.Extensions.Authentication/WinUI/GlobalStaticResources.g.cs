using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Interop;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Windows.UI.Input;

#nullable disable

namespace Uno.Extensions.Authentication.WinUI
{
	/// <summary>
	/// GlobalStaticResources.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Uno.UI.SourceGenerators.XamlGenerator.XamlCodeGeneration", "7.0")]
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	public sealed class GlobalStaticResources
	{
		private static bool _initialized;
		private static bool _stylesRegistered;
		private static bool _dictionariesRegistered;

		internal static global::Uno.UI.Xaml.XamlParseContext __ParseContext_ { get; } = new global::Uno.UI.Xaml.XamlParseContext()
		{
			AssemblyName = "Uno.Extensions.Authentication.UI"
		};

		internal static T __PreserveProperties<[global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties)] T>(T value) => value;

		static GlobalStaticResources()
		{
			Initialize();
		}

		/// <summary>
		/// Initializes the global static resources.
		/// </summary>
		public static void Initialize()
		{
			if (!_initialized)
			{
				_initialized = true;
				global::Uno.Extensions.GlobalStaticResources.Initialize();
				global::Uno.Extensions.Hosting.WinUI.GlobalStaticResources.Initialize();
				global::Uno.Extensions.Http.WinUI.GlobalStaticResources.Initialize();
				global::Uno.Extensions.Navigation.WinUI.GlobalStaticResources.Initialize();
				global::Uno.Extensions.Storage.WinUI.GlobalStaticResources.Initialize();
				global::Uno.UI.GlobalStaticResources.Initialize();
				global::Uno.UI.Extras.GlobalStaticResources.Initialize();
				global::Uno.Extensions.GlobalStaticResources.RegisterDefaultStyles();
				global::Uno.Extensions.Hosting.WinUI.GlobalStaticResources.RegisterDefaultStyles();
				global::Uno.Extensions.Http.WinUI.GlobalStaticResources.RegisterDefaultStyles();
				global::Uno.Extensions.Navigation.WinUI.GlobalStaticResources.RegisterDefaultStyles();
				global::Uno.Extensions.Storage.WinUI.GlobalStaticResources.RegisterDefaultStyles();
				global::Uno.UI.GlobalStaticResources.RegisterDefaultStyles();
				global::Uno.UI.Extras.GlobalStaticResources.RegisterDefaultStyles();
				global::Uno.Extensions.GlobalStaticResources.RegisterResourceDictionariesBySource();
				global::Uno.Extensions.Hosting.WinUI.GlobalStaticResources.RegisterResourceDictionariesBySource();
				global::Uno.Extensions.Http.WinUI.GlobalStaticResources.RegisterResourceDictionariesBySource();
				global::Uno.Extensions.Navigation.WinUI.GlobalStaticResources.RegisterResourceDictionariesBySource();
				global::Uno.Extensions.Storage.WinUI.GlobalStaticResources.RegisterResourceDictionariesBySource();
				global::Uno.UI.GlobalStaticResources.RegisterResourceDictionariesBySource();
				global::Uno.UI.Extras.GlobalStaticResources.RegisterResourceDictionariesBySource();
			}
		}
		/// <summary>
		/// Registers the default styles.
		/// </summary>
		public static void RegisterDefaultStyles()
		{
			if (!_stylesRegistered)
			{
				_stylesRegistered = true;
			}
		}

		/// <summary>
		/// Registers the resource dictionaries by source.
		/// </summary>
		public static void RegisterResourceDictionariesBySource()
		{
			if (!_dictionariesRegistered)
			{
				_dictionariesRegistered = true;
			}
		}
		internal static void RegisterResourceDictionariesBySourceLocal()
		{
		}
	}
}

/*
 * When the module loads, sets Uno's default text font family to a bundled OpenSans font file.
 */
using System.Runtime.CompilerServices;

internal static class __UnoUseOpenSansInitializer
{
	[ModuleInitializer]
	internal static void Initialize()
	{
		Uno.UI.FeatureConfiguration.Font.DefaultTextFontFamily = "ms-appx:///Uno.Fonts.OpenSans/Fonts/OpenSans.ttf";
	}
}

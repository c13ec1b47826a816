/*
 * Declares five internal named values, implicitly numbered zero through four in declaration order.
 */
#nullable enable


using Windows.UI;


using Galtaro.Components.Docking;

namespace Galtaro.Components.Docking.Controls;

internal enum GuideGlyph
{
	EdgeOuter,
	EdgeInner,
	Split,
	Tab,
	Document,
}

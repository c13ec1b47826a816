/*
 * Defines four named layout choices; no behaviour is attached to them here.
 */
namespace Galtaro.Components.Primitives;

public enum PagingLayoutMode
{
	Auto,
	Inline,
	Overflow,
	Compact
}

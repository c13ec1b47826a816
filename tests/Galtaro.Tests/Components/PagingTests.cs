using Galtaro.Components.Primitives;

namespace Galtaro.Tests.Components;

// Which page buttons the pager shows (Galtaro.Components.Primitives PagingControl.BuildPageButtonModel; 0 stands for an ellipsis).
public class PagingTests
{
    [Theory]
    [InlineData(1u, 4u, 7, new uint[] { 1, 2, 3, 4 })]                 // all pages fit: no ellipsis
    [InlineData(10u, 20u, 7, new uint[] { 1, 0, 8, 9, 10, 11, 12, 0, 20 })] // window around the current page
    [InlineData(1u, 20u, 7, new uint[] { 1, 2, 3, 4, 5, 6, 0, 20 })]     // front edge: window keeps its size
    [InlineData(20u, 20u, 7, new uint[] { 1, 0, 15, 16, 17, 18, 19, 20 })] // back edge
    [InlineData(1u, 0u, 7, new uint[] { })]                              // no pages, no buttons
    public void First_and_last_pages_bracket_a_window_around_the_current_page(uint current, uint count, int maxNumbered, uint[] expected)
    {
        Assert.Equal(expected, PagingControl.BuildPageButtonModel(current, count, maxNumbered));
    }
}

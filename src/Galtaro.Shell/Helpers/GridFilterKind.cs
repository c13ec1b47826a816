namespace Galtaro.Shell.Helpers;

/// <summary>The kind of filter a grid column offers.</summary>
public enum GridFilterKind
{
    /// <summary>
    /// Column filter kinds; Choice columns pick from a fixed set of values.
    /// </summary>
    Text,
    Bool,
    Choice
}

/// <summary>
/// Known kinds of in-app link the Shell can open.
/// </summary>
public enum InAppLinkKind
{
    /// <summary>Entity detail, resolved by Id.</summary>
    Entity,

    /// <summary>Order, resolved by Id.</summary>
    Order,

    /// <summary>Article, resolved by Id.</summary>
    Article
}

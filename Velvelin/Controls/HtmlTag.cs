namespace Velvelin.Controls;

/// <summary>
/// The HTML element names HtmlContentView turns into views; the names are the tags themselves.
/// </summary>
public enum HtmlTag
{
    p,
    a,
    blockquote,
    h1,
    h2,
    h3,
    h4,
    h5,
    h6,
    ul,
    ol
}

/*
 * Three options, implicitly numbered 0 to 2, for rendering links in text.
 */
namespace BusinessLogic.Enums
{
    public enum TextContentType
    {
        LinkTextOnly,
        LinksAsHtmlTags,
        AllHtmlTagsStripped
    }
}

/*
 * Carries a notice's text, image, sender, card layout, the areas it applies to, web links and
 * references to preparedness pages. Layout and every list start non-null.
 */
using BusinessLogic.Integration.VelvelinV3Client.Enums;

namespace BusinessLogic.Integration.VelvelinV3Client.Models;

/// <summary>
/// A notice or an editorial item, told apart by NoticeType.
/// </summary>
public class Notice
{
    public string Id { get; set; } = "";
    public NoticeTypeV3 NoticeType { get; set; }
    public string? Headline { get; set; }
    public string? Preamble { get; set; }
    public string? BodyText { get; set; }
    public DateTimeOffset ChangedDate { get; set; }
    public string? ImageLink { get; set; }
    public string? ImageCaption { get; set; }
    public string? SenderName { get; set; }
    /// <summary>
    /// Layout starts as an empty GraphicInfo, so a card always has a layout object to read unless
    /// one is set to null.
    /// </summary>
    public GraphicInfo Layout { get; set; } = new();
    public ICollection<GeoArea> Area { get; set; } = new List<GeoArea>();
    public ICollection<Link> Links { get; set; } = new List<Link>();
    public ICollection<FeaturePage> FeaturePages { get; set; } = new List<FeaturePage>();
}

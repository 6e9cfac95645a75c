/*
 * Carries an announcement's text, sender and web address, the areas it covers and its body links,
 * with separate Published and Updated times.
 */
namespace BusinessLogic.Integration.VelvelinV3Client.Models;

/// <summary>
/// An important public announcement (VMA).
/// </summary>
public class Vma
{
    public string Identifier { get; set; } = "";
    public string? Headline { get; set; }
    public string? Preamble { get; set; }
    public string? BodyText { get; set; }
    public DateTime Published { get; set; }
    public DateTime Updated { get; set; }
    public string? SenderName { get; set; }
    public string? Web { get; set; }
    public ICollection<GeoArea> Area { get; set; } = new List<GeoArea>();
    public ICollection<Link> BodyLinks { get; set; } = new List<Link>();
}

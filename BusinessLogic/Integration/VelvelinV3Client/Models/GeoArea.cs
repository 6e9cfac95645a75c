namespace BusinessLogic.Integration.VelvelinV3Client.Models;

/// <summary>
/// A place an item applies to; a county area's Description is the county's name, e.g. "Skåne".
/// </summary>
public class GeoArea
{
    public GeoType Type { get; set; }
    public string? Description { get; set; }
}

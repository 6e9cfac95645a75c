namespace BusinessLogic.Integration.VelvelinV3Client.Models;

/// <summary>
/// A source the content feeds are gathered from.
/// </summary>
public class FeedSource
{
    public string Id { get; set; } = "";
    public string? Name { get; set; }
}

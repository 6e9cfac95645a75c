/*
 * Seven geographic levels; Other is 0 and the default.
 */
namespace BusinessLogic.Integration.VelvelinV3Client.Models;

public enum GeoType
{
    Other,
    Country,
    County,
    Municipality,
    City,
    PoI,
    Sea
}

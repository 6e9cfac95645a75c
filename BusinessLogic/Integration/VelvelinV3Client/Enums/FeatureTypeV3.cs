/*
 * Three feature kinds; PrepareYourself is 0, so it is the default.
 */
namespace BusinessLogic.Integration.VelvelinV3Client.Enums;

public enum FeatureTypeV3
{
    PrepareYourself,
    TopStory,
    Notice
}

/*
 * Feature sections; PrepareYourself is pinned to 3, the value it would get anyway.
 */
namespace BusinessLogic.Integration.VelvelinV3Client.Enums;

public enum FeatureSectionV3
{
    NotApplicable,
    WhenItHappens,
    CriticalInfo,
    PrepareYourself = 3
}

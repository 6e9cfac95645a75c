/*
 * Notice and Editorial alias Disturbance (1) and ThinkOf (2), so a stored value cannot tell an
 * alias apart.
 */
namespace BusinessLogic.Integration.VelvelinV3Client.Enums;

public enum NoticeTypeV3
{
    NotApplicable,
    Disturbance,
    ThinkOf,
    Notice = Disturbance,
    Editorial = ThinkOf
}

/*
 * Picks one of two settings links, Store (0) or IntegrityPolicy (1).
 */
namespace BusinessLogic.Enums
{
    public enum SettingsLinkType
    {
        Store,
        IntegrityPolicy
    }
}

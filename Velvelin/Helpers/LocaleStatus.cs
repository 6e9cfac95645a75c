/*
 * Two enum states, distinguishing a locale being set from being changed.
 */
namespace Velvelin.Helpers
{
    public enum LocaleStatus
    {
        LocaleSet,
        LocaleChanged
    }
}

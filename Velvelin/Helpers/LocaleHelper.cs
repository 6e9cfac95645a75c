#if ANDROID
using AndroidX.Core.OS;
using AndroidX.AppCompat.App;
#endif

using System.Linq;
using System.Threading;
using System.Globalization;
using Velvelin.Resources.Translations;

namespace Velvelin.Helpers;

public static class LocaleHelper
{
    private const string DefaultLocale = "sv-SE";

    private static readonly string[] AvailableLocales = { "sv-SE" };

#if ANDROID
    public static string PreferredLocale
    {
        get => ResolveAvailableLocale(AppCompatDelegate.ApplicationLocales.ToLanguageTags());
        set => AppCompatDelegate.ApplicationLocales = LocaleListCompat.ForLanguageTags(ResolveAvailableLocale(value));
    }
#else
    public static string PreferredLocale => ResolveAvailableLocale(CultureInfo.CurrentUICulture.Name);
#endif

    public static LocaleStatus SetLocale()
    {
        var newLocale = new CultureInfo(PreferredLocale);

        if (!newLocale.Equals(AppResources.Culture)) AppResources.Culture = newLocale;

        if (newLocale.Equals(Thread.CurrentThread.CurrentCulture) &&
            newLocale.Equals(Thread.CurrentThread.CurrentUICulture))
            return LocaleStatus.LocaleSet;

        Thread.CurrentThread.CurrentCulture = newLocale;
        Thread.CurrentThread.CurrentUICulture = newLocale;
        return LocaleStatus.LocaleChanged;
    }

    private static string ResolveAvailableLocale(string preferredLocale)
    {
        if (string.IsNullOrEmpty(preferredLocale) || preferredLocale.Length < 2) return DefaultLocale;

        var matchedLocale = AvailableLocales.FirstOrDefault(locale =>
            locale[..2] == preferredLocale[..2]);

        return matchedLocale ?? DefaultLocale;
    }
}

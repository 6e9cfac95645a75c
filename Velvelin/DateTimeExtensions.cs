/*
 * Turns a DateTime into a readable string: today and yesterday get translated words, while other
 * dates get the day number and Swedish month name, each followed by the time prefix and 24-hour
 * HH:mm time.
 */
using Velvelin.Resources.Translations;

namespace Velvelin;

/// <summary>
/// Sätter datum i läsbart format med idag och igår
/// </summary>
public static class DateTimeExtensions
{
    public static string ToTodayYesterdayDateString(this DateTime dateTime)
    {
        return FormatDate(dateTime);
    }

    private static string FormatDate(DateTime dateTime)
    {
        var now = DateTime.Now;

        // Only calendar dates are compared, so 23:50 on the previous day counts as yesterday even
        // if now is 00:05.
        if (dateTime.Date == now.Date)
            return $"{AppResources.time_today} {AppResources.time_prefix} {dateTime:HH:mm}";
        if (dateTime.Date == now.Date.AddDays(-1))
            return $"{AppResources.time_yesterday} {AppResources.time_prefix} {dateTime:HH:mm}";

        // The year is left out, so a date from another year shows only its day and month.
        return $"{dateTime.Day} {GetLocalizedMonth(dateTime)} {AppResources.time_prefix} {dateTime:HH:mm}";
    }

    private static string GetLocalizedMonth(DateTime dateTime)
    {
        return GetSwedishCulture().DateTimeFormat.GetMonthName(dateTime.Month);
    }

    private static System.Globalization.CultureInfo GetSwedishCulture()
    {
        try
        {
            // GetCultureInfo throws CultureNotFoundException when the culture is unavailable,
            // which the catch below handles.
            return System.Globalization.CultureInfo.GetCultureInfo("sv-SE");
        }
        catch (System.Exception)
        {
            // Fallback till nuvarande kultur om sv-SE inte är tillgänglig
            return System.Globalization.CultureInfo.CurrentCulture;
        }
    }


}

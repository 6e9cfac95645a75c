/*
 * Formats a moment as "today" or "yesterday" text plus HH:mm, or as day, month name and time. The
 * month name always comes from the sv-SE culture, whatever culture the app uses.
 */
using Velvelin.Resources.Translations;

namespace Velvelin.Helpers;

public static class DateTimeExtensions
{
    public static string ToTodayYesterdayDateString(this DateTime dateTime)
    {
        return FormatDate(dateTime);
    }

    private static string FormatDate(DateTime dateTime)
    {
        var now = DateTime.Now;

        // Dates are compared to DateTime.Now without looking at Kind. For example, at 00:30 on the
        // 5th, 23:10 on the 4th reads as yesterday at 23:10.
        if (dateTime.Date == now.Date)
        {
            return
                $"{AppResources.time_today} {AppResources.time_prefix} {dateTime:HH:mm}";
        }

        if (dateTime.Date == now.Date.AddDays(-1))
        {
            return
                $"{AppResources.time_yesterday} {AppResources.time_prefix} {dateTime:HH:mm}";
        }

        // Older and future dates land here, with no year shown.
        return
            $"{dateTime.Day} {GetLocalizedMonth(dateTime)} {AppResources.time_prefix} {dateTime:HH:mm}";
    }

    private static string GetLocalizedMonth(DateTime dateTime)
    {
        return GetSwedishCulture().DateTimeFormat.GetMonthName(dateTime.Month);
    }

    private static System.Globalization.CultureInfo GetSwedishCulture()
    {
        // Falls back to the current culture if sv-SE cannot be loaded.
        try
        {
            return System.Globalization.CultureInfo.GetCultureInfo("sv-SE");
        }
        catch (Exception)
        {
            return System.Globalization.CultureInfo.CurrentCulture;
        }
    }
}

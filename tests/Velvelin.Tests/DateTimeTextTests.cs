/*
 * Runs the same three cases through DateTimeConverter and through
 * DateTimeExtensions.ToTodayYesterdayDateString, so both formatters must agree. The today and
 * yesterday times are built from DateTime.Today, so those cases hold on any day.
 */
using System.Globalization;
using Velvelin.Converters;

namespace Velvelin.Tests;

/// <summary>
/// Both copies of ToTodayYesterdayDateString: Velvelin.Helpers' through the converter the pages
/// bind with, and Velvelin's, which the notice's screen reader text uses.
/// </summary>
public class DateTimeTextTests
{
    [Fact]
    public void Dates_read_today_yesterday_or_the_day_and_Swedish_month_with_the_clock_time()
    {
        var today = DateTime.Today.AddHours(7).AddMinutes(5);
        var yesterday = DateTime.Today.AddDays(-1).AddHours(23).AddMinutes(59);
        var older = new DateTime(2024, 3, 5, 14, 30, 0);
        var converter = new DateTimeConverter();
        // The converter is given InvariantCulture, yet the expected month is Swedish, so the text
        // does not follow the culture argument.
        string ViaConverter(object? value) => (string)converter.Convert(value!, typeof(string), null!, CultureInfo.InvariantCulture);

        foreach (var format in new Func<DateTime, string>[] { d => ViaConverter(d), DateTimeExtensions.ToTodayYesterdayDateString })
        {
            Assert.Equal("idag kl. 07:05", format(today));
            Assert.Equal("igår kl. 23:59", format(yesterday));
            Assert.Equal("5 mars kl. 14:30", format(older));
        }

        // A DateTimeOffset at +9 hours still reads 14:30, so the converter shows its own clock
        // time without converting it.
        Assert.Equal("5 mars kl. 14:30", ViaConverter(new DateTimeOffset(older, TimeSpan.FromHours(9))));
        // A string is not treated as a date and gives an empty string.
        Assert.Equal("", ViaConverter("2024-03-05"));
    }
}

using System.Diagnostics;

namespace Velvelin.ViewModels;

/// <summary>
/// Fills a carousel card's progress bar from 0 to 1 over the time the card is shown.
/// </summary>
public static class ProgressBarAnimation
{
    public static readonly TimeSpan Duration = TimeSpan.FromSeconds(5);

    private static readonly TimeSpan Step = TimeSpan.FromMilliseconds(100);

    /// <summary>
    /// Runs until the bar is full or the token is cancelled; a cancelled bar stays where it was.
    /// </summary>
    public static async Task StartProgressAnimation(EditorialItemViewModel item, CancellationToken token)
    {
        var clock = Stopwatch.StartNew();
        try
        {
            while (clock.Elapsed < Duration)
            {
                item.ProgressBarValue = clock.Elapsed / Duration;
                await Task.Delay(Step, token);
            }

            item.ProgressBarValue = 1;
        }
        catch (OperationCanceledException)
        {
        }
    }
}

/*
 * Recognises a double tap: a press within 400 ms of the previous one calls the view model's
 * OnDoubleTouch and clears the stored time, so a third press starts a new pair.
 */
using Velvelin.ViewModels;

namespace Velvelin.Pages.Start;

public partial class StartPage : ContentPage
{
	/// <summary>
	/// Time of the pending first press in milliseconds; zero means no press is pending.
	/// </summary>
	private long lastTouch;

	public StartPage(StartPageViewModel viewModel)
	{
		InitializeComponent();

		BindingContext = viewModel;
	}

	private void TouchDetection_Pressed(object sender, PressedEventArgs e)
	{
		if (lastTouch == 0)
			lastTouch = GetTimestamp();
		else
		{
			long diff = GetTimestamp() - lastTouch;
			if (diff < 400)
			{
				lastTouch = 0;
				StartPageViewModel vm = (StartPageViewModel)BindingContext;
				vm.OnDoubleTouch();
			}
			else
			{
				// A press 400 ms or more after the last one becomes the first press of a new pair.
				lastTouch = GetTimestamp();
			}
		}
	}

	private static long GetTimestamp()
	{
		return DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond;
	}
}

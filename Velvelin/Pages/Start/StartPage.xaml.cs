using Velvelin.ViewModels;

namespace Velvelin.Pages.Start;

public partial class StartPage : ContentPage
{
    private readonly StartPageViewModel startPageViewModel;
    private CancellationTokenSource? _cancellationTokenSource;
    private IDispatcherTimer? _carouselTimer;
    private double _panTotalX;

    public StartPage(StartPageViewModel startPageViewModel)
	{
		InitializeComponent();

        this.startPageViewModel = startPageViewModel;
        this.BindingContext = this.startPageViewModel;

        // This only creates the timer; StartCarousel is what starts it.
        SetupCarouselTimer();

    }

    /// <summary>
    /// Data must load before StartCarousel so its empty-list check sees the loaded list.
    /// </summary>
    protected override async void OnAppearing()
    {
        base.OnAppearing();

        await LoadData();

        StartCarousel();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        CancelTokenSource();
    }

    private void SetupCarouselTimer()
    {
        _carouselTimer = Dispatcher.CreateTimer();
        // Each card's progress cycle lasts 5 seconds before the tick restarts the carousel.
        _carouselTimer.Interval = ProgressBarAnimation.Duration;
        _carouselTimer.IsRepeating = true;
        _carouselTimer.Tick += (s, e) =>
        {
            MainThread.InvokeOnMainThreadAsync(() =>
            {
                Dispatcher.Dispatch(() =>
                {
                    // Dispose of old cancellation token source on UI thread
                    var oldCts = _cancellationTokenSource;
                    // Clearing the field first means StartCarousel finds no old source and
                    // schedules no second disposal.
                    _cancellationTokenSource = null;
                    
                    // Schedule disposal to happen after a delay to ensure no concurrent access
                    if (oldCts != null)
                    {
                        Task.Delay(100).ContinueWith(_ =>
                        {
                            try 
                            { 
                                oldCts.Cancel(); 
                                oldCts.Dispose(); 
                            } 
                            catch { }
                        }, TaskScheduler.Default);
                    }
                    
                    // Move on to the next card and restart its progress bar
                    startPageViewModel.EditorialList?.Next();
                    StartCarousel();
                });
            });
        };
    }

    private async Task LoadData()
    {
        await startPageViewModel.LoadData();
    }

    private void StartCarousel()
    {
        // Returns only for an empty list; a null list compares false, so the method continues with
        // no current item.
        if (startPageViewModel?.EditorialList?.Count == 0)
            return;

        // Stop the timer while we're updating the CancellationTokenSource
        _carouselTimer?.Stop();

        // Create a fresh cancellation token source
        var newCts = new CancellationTokenSource();
        var oldCts = _cancellationTokenSource;
        
        // Update the reference first to prevent other threads from using the old one
        _cancellationTokenSource = newCts;
        
        // Schedule disposal of old cancellation token source to happen later
        if (oldCts != null)
        {
            // Cancel and dispose happen 100 ms later, not at once; errors from either are
            // swallowed so they cannot escape on the pool thread.
            Task.Delay(100).ContinueWith(_ =>
            {
                try 
                { 
                    oldCts.Cancel(); 
                    oldCts.Dispose(); 
                } 
                catch { }
            }, TaskScheduler.Default);
        }

        // Start the animation
        var currentItem = startPageViewModel?.EditorialList?.CurrentItem;
        if (currentItem != null)
        {
            // Reset to zero so the restarted bar always begins empty.
            currentItem.ProgressBarValue = 0;
            // The animation is not awaited; it ends only through this token, which the next
            // restart or CancelTokenSource cancels.
            _ = ProgressBarAnimation.StartProgressAnimation(currentItem, newCts.Token);
        }

        // Restart the timer
        _carouselTimer?.Start();
    }

    private void ResetTimer()
    {
        _carouselTimer?.Stop();
        StartCarousel();
    }

    /// <summary>
    /// This also stops the timer, so no tick restarts the carousel after the page disappears or
    /// during a drag.
    /// </summary>
    private void CancelTokenSource()
    {
        var oldCts = _cancellationTokenSource;
        _cancellationTokenSource = null;
        _carouselTimer?.Stop();
        
        if (oldCts != null)
        {
            Task.Delay(100).ContinueWith(_ =>
            {
                try 
                { 
                    oldCts.Cancel(); 
                    oldCts.Dispose(); 
                } 
                catch { }
            }, TaskScheduler.Default);
        }
    }

    private void OnPanUpdated(object? sender, PanUpdatedEventArgs e)
    {
        if (startPageViewModel?.EditorialList == null || !startPageViewModel.EditorialList.Any())
            return;

        switch (e.StatusType)
        {
            case GestureStatus.Started:
                // Pausa timer när användaren börjar dra
                _carouselTimer?.Stop();
                CancelTokenSource();
                break;

            // The platform reports no offset with Completed, so the last running offset decides.
            case GestureStatus.Running:
                _panTotalX = e.TotalX;
                break;

            case GestureStatus.Completed:
            case GestureStatus.Canceled:
                // Byt sida vid slutförd eller avbruten drag
                const double swipeThreshold = 50;
                // With TotalX -80 the next card is shown and with +80 the previous one; 30 changes
                // nothing but still restarts the progress bar.
                if (Math.Abs(_panTotalX) > swipeThreshold)
                {
                    if (_panTotalX > 0)
                    {
                        // Swipe right - go to previous item
                        startPageViewModel.EditorialList.Previous();
                    }
                    else
                    {
                        // Swipe left - go to next item
                        startPageViewModel.EditorialList.Next();
                    }
                }
                _panTotalX = 0;
                // Starta karusellen igen
                StartCarousel();
                break;
        }
    }
}

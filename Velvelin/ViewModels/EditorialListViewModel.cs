/*
 * Holds the carousel cards as an observable collection and tracks the shown card by its position.
 * Setting either CurrentItem or CurrentItemPosition moves the carousel, and each accepted move
 * raises change notifications for both.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Velvelin.ViewModels;

/// <summary>
/// The start page's carousel: its cards and the one shown. Next and Previous wrap around, as the
/// carousel loops.
/// </summary>
public class EditorialListViewModel : ObservableCollection<EditorialItemViewModel>
{
    private int _currentItemPosition;

    public EditorialListViewModel(IEnumerable<EditorialItemViewModel> items) : base(items)
    {
    }

    public EditorialItemViewModel? CurrentItem
    {
        get => Count == 0 ? null : this[_currentItemPosition];
        set
        {
            // A null card or one not in the list is ignored, and the position stays where it is.
            if (value != null && Contains(value))
            {
                CurrentItemPosition = IndexOf(value);
            }
        }
    }

    public int CurrentItemPosition
    {
        get => _currentItemPosition;
        set
        {
            // Positions that are unchanged or out of range are ignored, so no notification fires:
            // 5 in a three-card list leaves the position as it was.
            if (value == _currentItemPosition || value < 0 || value >= Count)
            {
                return;
            }

            _currentItemPosition = value;
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(CurrentItemPosition)));
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(CurrentItem)));
        }
    }

    public void Next()
    {
        if (Count > 0)
        {
            // With three cards, position 2 moves to (2 + 1) % 3 = 0.
            CurrentItemPosition = (CurrentItemPosition + 1) % Count;
        }
    }

    public void Previous()
    {
        if (Count > 0)
        {
            // Adding Count before subtracting keeps the value non-negative: from 0 with three
            // cards, (0 + 3 - 1) % 3 = 2.
            CurrentItemPosition = (CurrentItemPosition + Count - 1) % Count;
        }
    }
}

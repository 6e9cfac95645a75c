/*
 * Forwards a FragmentManager's fragment attach and detach callbacks to a supplied delegate,
 * calling the base method before the delegate each time.
 */
using AndroidX.Fragment.App;
using Context = Android.Content.Context;

namespace Velvelin.Platforms.Android;

public class FragmentLifecycleListener(IFragmentLifecycleDelegate lifecycleDelegate) : FragmentManager.FragmentLifecycleCallbacks
{
    private readonly IFragmentLifecycleDelegate _lifecycleDelegate = lifecycleDelegate;

    public override void OnFragmentAttached(FragmentManager fm, AndroidX.Fragment.App.Fragment f, Context context)
    {
        base.OnFragmentAttached(fm, f, context);
        // Only the fragment reaches the delegate; the manager and context are not passed on.
        _lifecycleDelegate.FragmentAttached(f);
    }

    public override void OnFragmentDetached(FragmentManager fm, AndroidX.Fragment.App.Fragment f)
    {
        base.OnFragmentDetached(fm, f);
        _lifecycleDelegate.FragmentDetached(f);
    }
}

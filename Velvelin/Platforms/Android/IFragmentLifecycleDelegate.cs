/*
 * Android callback contract notified when an AndroidX fragment attaches or detaches.
 */
using AndroidX.Fragment.App;

namespace Velvelin.Platforms.Android
{
    public interface IFragmentLifecycleDelegate
    {
        void FragmentAttached(Fragment fragment);
        void FragmentDetached(Fragment fragment);
    }
}

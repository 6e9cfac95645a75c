/*
 * Plain data for one onboarding page: heading, body text, image and hint.
 */
using Microsoft.Maui.Controls;
using System;

namespace Velvelin.ViewModels.Pages.Onboarding
{
    public class OnboardingViewModel
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public ImageSource Image { get; set; }
        public String Hint { get; set; }
    }
}

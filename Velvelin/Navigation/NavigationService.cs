/*
 * Maps each Route value to a Shell route string and page type, registers those routes with
 * Routing, and turns Route keys into Shell navigation on the UI thread. Every navigation overload
 * resolves its key through GetRoute. An unknown key yields an empty string, which each overload
 * treats as a silent no-op. String query values are written into the route, while object values
 * travel as ShellNavigationQueryParameters. URL opening sends mailto links to the email composer
 * when the device supports it and everything else to the browser, reporting progress to an
 * optional BrowserDelegate.
 */
using Velvelin.Pages;
using Velvelin.Pages.Onboarding;
using Velvelin.Pages.PrepareYourself;
using Velvelin.Pages.Settings;
using Velvelin.Pages.Start;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velvelin.Navigation
{
    public class NavigationService : INavigationService
    {
        /// <summary>
        /// The G format writes the enum member name, so Route.Start becomes "//Start" and
        /// Route.News becomes "News". The "//" prefix makes Start, PrepareYourself and Settings
        /// absolute Shell routes, while the others are relative to the current location.
        /// </summary>
        public NavigationService()
        {
            _routes = new Dictionary<Route, RouteDetails>()
            {
                { Route.Onboarding, new RouteDetails($"{Route.Onboarding:G}", typeof (OnboardingPage)) },
                { Route.Start, new RouteDetails($"//{Route.Start:G}", typeof (StartPage)) },
                { Route.Vma, new RouteDetails($"{Route.Vma:G}", typeof (VmaPage)) },
                { Route.News, new RouteDetails($"{Route.News:G}", typeof (NewsPage)) },
                { Route.Notice, new RouteDetails($"{Route.Notice:G}", typeof (NoticePage)) },
                { Route.Editorial, new RouteDetails($"{Route.Editorial:G}", typeof (EditorialPage)) },
                { Route.TopStory, new RouteDetails($"{Route.TopStory:G}", typeof (TopStoryPage)) },
                { Route.PrepareYourself, new RouteDetails($"//{Route.PrepareYourself:G}", typeof (PrepareYourselfPage)) },
                { Route.PrepareYourselfDetails, new RouteDetails($"{Route.PrepareYourselfDetails:G}", typeof (PrepareYourselfDetailsPage)) },
                { Route.Settings, new RouteDetails($"//{Route.Settings:G}", typeof (SettingsPage)) },
                { Route.Subscriptions, new RouteDetails($"{Route.Subscriptions:G}", typeof (SubscriptionsPage)) },
                { Route.About, new RouteDetails($"{Route.About:G}", typeof (AboutPage)) },
                { Route.NotFound, new RouteDetails($"{Route.NotFound:G}", typeof (NotFoundPage)) },
                { Route.TestSettings, new RouteDetails($"{Route.TestSettings:G}", typeof (TestSettingsPage)) }
            };
        }

        /// <summary>
        /// Registers every entry of _routes in Shell's global Routing table, so GoToAsync can
        /// resolve each Path string to its page type.
        /// </summary>
        public void RegisterRoutes()
        {
            foreach (RouteDetails route in _routes.Values)
            {
                Routing.RegisterRoute(route.Path, route.Type);
            }
        }

        /// <summary>
        /// Optional listener for browser launches. OpenUrlAsync checks it for null before each
        /// callback, so leaving it unset only skips the notifications.
        /// </summary>
        public IBrowserDelegate BrowserDelegate { get; set; }

        /// <summary>
        /// Returns the empty string instead of throwing for a key missing from _routes. The
        /// NavigateToAsync overloads rely on this to return without navigating.
        /// </summary>
        public string GetRoute(Route routeKey)
        {
            if (!_routes.TryGetValue(routeKey, out RouteDetails route))
            {
                return "";
            }

            return route.Path;
        }

        public async Task NavigateToAsync(Route routeKey)
        {
            string route = GetRoute(routeKey);
            if (string.IsNullOrEmpty(route))
            {
                return;
            }

            await NavigateToAsync(route);
        }

        public async Task NavigateToAsync(Route routeKey, params KeyValuePair<string, string>[] parameters)
        {
            string route = GetRoute(routeKey);
            if (string.IsNullOrEmpty(route))
            {
                return;
            }

            // Joins the pairs in order, with keys and values inserted as given. For example,
            // ("id","5") and ("lang","sv") on Route.News produce "News?id=5&lang=sv". With no
            // pairs, the bare route is used.
            if (parameters.Length > 0)
            {
                route += "?" + string.Join('&', parameters.Select(param => param.Key + "=" + param.Value));
            }

            await NavigateToAsync(route);
        }

        /// <summary>
        /// Object values are not written into the route string. They are passed as
        /// ShellNavigationQueryParameters, so the target page receives the objects themselves
        /// rather than strings.
        /// </summary>
        public async Task NavigateToAsync(Route routeKey, params KeyValuePair<string, object>[] parameters)
        {
            string route = GetRoute(routeKey);
            if (string.IsNullOrEmpty(route))
            {
                return;
            }

            // Shell navigation changes UI state, so it is marshalled to the main thread. Awaiting
            // the wrapper lets callers await the navigation itself.
            await MainThread.InvokeOnMainThreadAsync(async () =>
            {
                await Shell.Current.GoToAsync(route, new ShellNavigationQueryParameters(parameters));
            });
        }

        /// <summary>
        /// The Route and string-pair overloads end here after building their route strings.
        /// </summary>
        public async Task NavigateToAsync(string route)
        {
            if (string.IsNullOrEmpty(route))
            {
                return;
            }

            await MainThread.InvokeOnMainThreadAsync(async() =>
            {
                await Shell.Current.GoToAsync(route);
            });
        }

        /// <summary>
        /// Pops the top modal page from the current Shell's navigation stack, also on the main
        /// thread.
        /// </summary>
        public async Task CloseModalAsync()
        {
            await MainThread.InvokeOnMainThreadAsync(async () =>
            {
                await Shell.Current.Navigation.PopModalAsync();
            });
        }

        public async Task<bool> OpenUrlAsync(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }

            // Mailto links go to the email composer only when the device can compose. Otherwise
            // they fall through to the browser branch, which launches them externally because they
            // do not start with "http".
            if (url.StartsWith("mailto:") && Microsoft.Maui.ApplicationModel.Communication.Email.Default.IsComposeSupported)
            {
                try
                {
                    // Substring(7) drops the seven characters of "mailto:", so "mailto:a@b" gives
                    // the recipient "a@b". The BrowserDelegate is not notified on this path, and
                    // an exception from composing yields false.
                    await Microsoft.Maui.ApplicationModel.Communication.Email.Default.ComposeAsync(new EmailMessage
                    {
                        To = new List<string>()
                        {
                            url.Substring(7)
                        }
                    });
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                try
                {
                    // The delegate hears BrowserOpening first, then BrowserOpened on success, or
                    // BrowserOpenFailed when OpenAsync returns false or throws.
                    if (BrowserDelegate is not null)
                    {
                        BrowserDelegate.BrowserOpening();
                    }
                    // http and https links use SystemPreferred, which lets the platform choose its
                    // preferred browser presentation. Any other scheme is launched externally.
                    bool success = await Browser.Default.OpenAsync(url, url.StartsWith("http") ? BrowserLaunchMode.SystemPreferred : BrowserLaunchMode.External);
                    if (success)
                    {
                        if (BrowserDelegate is not null)
                        {
                            BrowserDelegate.BrowserOpened();
                        }
                    }
                    else
                    {
                        if (BrowserDelegate is not null)
                        {
                            BrowserDelegate.BrowserOpenFailed();
                        }
                    }

                    return success;
                }
                catch (Exception)
                {
                    if (BrowserDelegate is not null)
                    {
                        BrowserDelegate.BrowserOpenFailed();
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Tries AppUrl first and falls back to WebUrl when AppUrl is empty or fails to open.
        /// Returns false when both are empty or neither opens, and a null urls argument throws a
        /// NullReferenceException.
        /// </summary>
        public async Task<bool> OpenUrlAsync(ExternalLink urls)
        {
            bool success = !string.IsNullOrEmpty(urls.AppUrl);
            if (success)
            {
                success = await OpenUrlAsync(urls.AppUrl);
            }
            if (!success)
            {
                success = !string.IsNullOrEmpty(urls.WebUrl);
                if (success)
                {
                    success = await OpenUrlAsync(urls.WebUrl);
                }
            }

            return success;
        }

        /// <summary>
        /// Opens the platform share sheet for the link, with a fixed title.
        /// </summary>
        public async Task ShareUrlAsync(string url)
        {
            await Microsoft.Maui.ApplicationModel.DataTransfer.Share.Default.RequestAsync(new ShareTextRequest
            {
                Uri = url,
                Title = "SELROZO | Velvelin"
            });
        }

        /// <summary>
        /// Shares the file at filePath through the share sheet, with the same fixed title as
        /// ShareUrlAsync.
        /// </summary>
        public async Task ShareFileAsync(string filePath)
        {
            await Microsoft.Maui.ApplicationModel.DataTransfer.Share.Default.RequestAsync(new ShareFileRequest
            {
                File = new ShareFile(filePath),
                Title = "SELROZO | Velvelin",
            });
        }

        /// <summary>
        /// Opens the operating system's settings page for this app.
        /// </summary>
        public void OpenAppSettings()
        {
            AppInfo.Current.ShowSettingsUI();
        }

        /// <summary>
        /// Filled once in the constructor and never changed afterwards. GetRoute and RegisterRoutes
        /// both read from it.
        /// </summary>
        private readonly Dictionary<Route, RouteDetails> _routes;

        /// <summary>
        /// Pairs a Shell route string with the page type that Routing creates for it.
        /// </summary>
        private class RouteDetails(string path, Type type)
        {
            public string Path { get; } = path;
            public Type Type { get; } = type;
        }
    }
}

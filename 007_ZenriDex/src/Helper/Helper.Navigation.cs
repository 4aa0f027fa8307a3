/*
 * Navigation helpers. The app's main page is either a plain page, a NavigationPage, or a
 * FlyoutPage whose Detail is a NavigationPage; pages opened modally sit on the modal stack above
 * it. Every helper works on the navigation of whatever the user currently sees.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZenriDex.Helper
{
    public static partial class Helper
    {
        /// <summary>
        /// Navigation of the topmost page: the last modal page if any, else the flyout's detail,
        /// else the main page.
        /// </summary>
        private static INavigation GetCurrentNavigation()
        {
            var mainPage = Application.Current?.MainPage;
            if (mainPage == null)
            {
                return null;
            }

            var modal = mainPage.Navigation.ModalStack.LastOrDefault();
            if (modal != null)
            {
                return modal.Navigation;
            }

            if (mainPage is FlyoutPage flyoutPage)
            {
                return flyoutPage.Detail.Navigation;
            }

            return mainPage.Navigation;
        }

        private static Page GetVisiblePage(Page page)
        {
            switch (page)
            {
                case FlyoutPage flyoutPage:
                    return GetVisiblePage(flyoutPage.Detail);
                case NavigationPage navigationPage:
                    return GetVisiblePage(navigationPage.CurrentPage);
                case TabbedPage tabbedPage:
                    return tabbedPage.CurrentPage ?? tabbedPage;
                default:
                    return page;
            }
        }

        /// <summary>
        /// The page the user sees: the top modal page, or the current page of the main page.
        /// </summary>
        public static Page GetCurrentActivePage()
        {
            var mainPage = Application.Current?.MainPage;
            if (mainPage == null)
            {
                return null;
            }
            var modal = mainPage.Navigation.ModalStack.LastOrDefault();
            return GetVisiblePage(modal ?? mainPage);
        }

        /// <summary>
        /// View model of the first page on the navigation stacks whose binding context is a T.
        /// </summary>
        public static T GetPageViewModel<T>() where T : class
        {
            var mainPage = Application.Current?.MainPage;
            if (mainPage == null)
            {
                return null;
            }
            var navigation = mainPage is FlyoutPage flyoutPage ? flyoutPage.Detail.Navigation : mainPage.Navigation;
            var pages = navigation.NavigationStack.Concat(mainPage.Navigation.ModalStack).ToList();
            if (mainPage is FlyoutPage flyout)
            {
                pages.Insert(0, flyout.Flyout);
            }
            foreach (var page in pages)
            {
                if (page?.BindingContext is T viewModel)
                {
                    return viewModel;
                }
                if (page is TabbedPage tabbedPage)
                {
                    var child = tabbedPage.Children.FirstOrDefault(p => p.BindingContext is T);
                    if (child != null)
                    {
                        return (T)child.BindingContext;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Pushes the page on the navigation stack the user currently sees.
        /// </summary>
        public static void NavigatePage(Page page)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                var navigation = GetCurrentNavigation();
                if (navigation != null)
                {
                    await navigation.PushAsync(page);
                }
            });
        }

        /// <summary>
        /// Replaces the whole main page, e.g. with the login or landing page.
        /// </summary>
        public static void LaunchPage(Page page) => LaunchPage(() => page);

        /// <summary>
        /// As LaunchPage, for a caller on a background task: the page is built on the main thread too.
        /// </summary>
        public static void LaunchPage(Func<Page> page)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                Application.Current.MainPage = page();
            });
        }

        /// <summary>
        /// Opens the page modally; withNavigationBar wraps it in a NavigationPage so it can push
        /// further pages of its own.
        /// </summary>
        public static void LaunchModalPage(Page page, bool withNavigationBar = true, bool animated = true)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                var navigation = GetCurrentNavigation();
                if (navigation != null)
                {
                    await navigation.PushModalAsync(withNavigationBar && !(page is NavigationPage) ? new NavigationPage(page) : page, animated);
                }
            });
        }

        /// <summary>
        /// Closes the top modal page and returns the page that shows again under it.
        /// </summary>
        public static Page PopModalPage()
        {
            var mainPage = Application.Current?.MainPage;
            if (mainPage == null || mainPage.Navigation.ModalStack.Count == 0)
            {
                return null;
            }

            var modalStack = mainPage.Navigation.ModalStack;
            var pageBelow = modalStack.Count > 1 ? GetVisiblePage(modalStack[modalStack.Count - 2]) : GetVisiblePage(mainPage);

            // Another pop may run first (a page closed by its own message too), so the count is checked again when this one runs.
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (mainPage.Navigation.ModalStack.Count > 0)
                {
                    await mainPage.Navigation.PopModalAsync();
                }
            });

            return pageBelow;
        }

        /// <summary>
        /// Goes back one page; on the first page of a modal stack that closes the modal.
        /// </summary>
        public static void PopCurrentPage()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                var navigation = GetCurrentNavigation();
                if (navigation == null)
                {
                    return;
                }
                if (navigation.NavigationStack.Count > 1)
                {
                    await navigation.PopAsync();
                }
                else if (Application.Current.MainPage.Navigation.ModalStack.Count > 0)
                {
                    await Application.Current.MainPage.Navigation.PopModalAsync();
                }
            });
        }

        /// <summary>
        /// Removes the pages above the nearest page of that type (a class or an interface it
        /// implements) and returns that page, or null when the stack has none.
        /// </summary>
        public static Page PopToPage(Type pageType)
        {
            var navigation = GetCurrentNavigation();
            if (navigation == null)
            {
                return null;
            }

            var stack = navigation.NavigationStack.ToList();
            var target = stack.LastOrDefault(p => pageType.IsInstanceOfType(p));
            if (target == null)
            {
                return null;
            }

            var targetIndex = stack.IndexOf(target);
            // Pages between the target and the top go first, then the top is popped with an
            // animation.
            for (int index = stack.Count - 2; index > targetIndex; index--)
            {
                navigation.RemovePage(stack[index]);
            }
            if (stack.Count - 1 > targetIndex)
            {
                Device.BeginInvokeOnMainThread(async () => await navigation.PopAsync());
            }
            return target;
        }

        public static void PopToRootPage()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                var mainPage = Application.Current.MainPage;
                while (mainPage.Navigation.ModalStack.Count > 0)
                {
                    await mainPage.Navigation.PopModalAsync(false);
                }
                var navigation = GetCurrentNavigation();
                if (navigation != null && navigation.NavigationStack.Count > 1)
                {
                    await navigation.PopToRootAsync();
                }
            });
        }

        public static Task LaunchExternalBrowser(string url)
        {
            if (!string.IsNullOrEmpty(url))
            {
                Device.BeginInvokeOnMainThread(() => Device.OpenUri(new Uri(url)));
            }
            return Task.CompletedTask;
        }
    }
}

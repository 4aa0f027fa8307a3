// Stand-in for the Rg.Plugins.Popup library (not served here): popup navigation. A popup is pushed
// and popped as a modal page of Application.Current.MainPage; PopupStack lists the open popups.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Contracts;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Contracts
{
    public interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }
        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAsync(bool animate = true);
        Task PopAllAsync(bool animate = true);
        Task RemovePageAsync(PopupPage page, bool animate = true);
    }
}

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PopupNavigationImpl();

        public static Task PopAsync(bool animate = true) => Instance.PopAsync(animate);
    }

    public class PopupNavigationImpl : IPopupNavigation
    {
        readonly List<PopupPage> stack = new List<PopupPage>();

        static INavigation Navigation => Application.Current.MainPage.Navigation;

        public IReadOnlyList<PopupPage> PopupStack => stack;

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            stack.Add(page);
            // Here a popup is a modal page of MainPage and so shows in Navigation.ModalStack;
            // Rg.Plugins.Popup draws popups in a layer of its own, outside the modal stack.
            return Navigation.PushModalAsync(page, animate);
        }

        /// <summary>
        /// An empty stack completes at once here; the library throws an InvalidOperationException.
        /// </summary>
        public Task PopAsync(bool animate = true)
            => stack.Count == 0 ? Task.CompletedTask : RemovePageAsync(stack[stack.Count - 1], animate);

        public async Task PopAllAsync(bool animate = true)
        {
            while (stack.Count > 0)
                await RemovePageAsync(stack[stack.Count - 1], animate);
        }

        /// <summary>Takes the popup off the modal stack; modal pages above it are put back afterwards.</summary>
        public async Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            if (!stack.Remove(page))
                return;
            var above = new Stack<Page>();
            while (Navigation.ModalStack.Count > 0 && Navigation.ModalStack.Last() != page)
                above.Push(await Navigation.PopModalAsync(false));
            if (Navigation.ModalStack.Count > 0)
                await Navigation.PopModalAsync(animate && above.Count == 0);
            while (above.Count > 0)
                await Navigation.PushModalAsync(above.Pop(), false);
        }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    public static class NavigationExtensions
    {
        public static Task PushPopupAsync(this INavigation navigation, PopupPage page, bool animate = true)
            => PopupNavigation.Instance.PushAsync(page, animate);

        public static Task PopPopupAsync(this INavigation navigation, bool animate = true)
            => PopupNavigation.Instance.PopAsync(animate);

        public static Task PopAllPopupAsync(this INavigation navigation, bool animate = true)
            => PopupNavigation.Instance.PopAllAsync(animate);
    }
}

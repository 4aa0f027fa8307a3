// Stand-in for the Acr.UserDialogs library (not served here): alert, confirm and prompt dialogs
// shown through Application.Current.MainPage (DisplayAlert / DisplayPromptAsync). The cancellation
// tokens are accepted but not used: a Xamarin.Forms dialog cannot be closed from code.
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Acr.UserDialogs
{
    public enum InputType
    {
        Default,
        Name
    }

    public class PromptConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string Text { get; set; }
        public string Placeholder { get; set; }
        public InputType InputType { get; set; }
        public string OkText { get; set; } = "Ok";
        public bool IsCancellable { get; set; } = true;
        public string CancelText { get; set; } = "Cancel";
        public int? MaxLength { get; set; }
    }

    public class PromptResult
    {
        public PromptResult(bool ok, string text)
        {
            Ok = ok;
            Text = text;
        }

        public bool Ok { get; }
        public string Text { get; }
    }

    public interface IUserDialogs
    {
        Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancellationToken = null);
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancellationToken = null);
        Task<PromptResult> PromptAsync(string message, string title = null, string okText = null, string cancelText = null, string placeholder = "", InputType inputType = InputType.Default, CancellationToken? cancellationToken = null);
        Task<PromptResult> PromptAsync(PromptConfig config, CancellationToken? cancellationToken = null);
    }

    public static class UserDialogs
    {
        /// <summary>
        /// Set when the class is first used in this stub; in Acr.UserDialogs on Android, reading
        /// Instance throws until UserDialogs.Init has been called.
        /// </summary>
        public static IUserDialogs Instance { get; set; } = new UserDialogsImpl();
    }

    public class UserDialogsImpl : IUserDialogs
    {
        static Page Page => Application.Current.MainPage;

        public Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancellationToken = null)
            => Page.DisplayAlert(title, message, okText ?? "Ok");

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancellationToken = null)
            => Page.DisplayAlert(title, message, okText ?? "Ok", cancelText ?? "Cancel");

        public Task<PromptResult> PromptAsync(string message, string title = null, string okText = null, string cancelText = null, string placeholder = "", InputType inputType = InputType.Default, CancellationToken? cancellationToken = null)
            => PromptAsync(new PromptConfig { Message = message, Title = title, OkText = okText ?? "Ok", CancelText = cancelText ?? "Cancel", Placeholder = placeholder, InputType = inputType }, cancellationToken);

        public async Task<PromptResult> PromptAsync(PromptConfig config, CancellationToken? cancellationToken = null)
        {
            var keyboard = config.InputType == InputType.Name ? Keyboard.Text : Keyboard.Default;
            var text = await Page.DisplayPromptAsync(config.Title, config.Message, config.OkText,
                config.IsCancellable ? config.CancelText : null, config.Placeholder, config.MaxLength ?? -1, keyboard, config.Text ?? "");
            // DisplayPromptAsync answers null when the user cancels.
            return new PromptResult(text != null, text);
        }
    }
}

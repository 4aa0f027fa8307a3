/*
 * Backs a popup where a seven-digit guest door-lock password is typed on a keypad or generated at
 * random, then copied to the clipboard and passed to a subscriber. SelectedIndex sets
 * IsKeyPadZeroToNine, which decides whether a generated password may contain every digit or only
 * the digits 1 to 5. All ten digit commands append their command parameter through one shared
 * method. Saving requires exactly seven characters; it then copies the password, shows a toast,
 * closes the popup and raises EventPasswordSelected with the password.
 */
using ZenriDex.Helper;
using ZenriDex.ViewModels;
using Rg.Plugins.Popup.Services;
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace ZenriDex.ViewModels.Devices.Tuya
{
    public class GuestPasswordSetPasswordPopupPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Password selected event
        /// </summary>
        public event EventHandler EventPasswordSelected;

        /// <summary>
        /// Gets or sets the SaveAndCopyCommand value.
        /// </summary>
        public ICommand SaveAndCopyCommand { get; }

        /// <summary>
        /// Gets or sets the CancelCommand value.
        /// </summary>
        public ICommand CancelCommand { get; }

        /// <summary>
        /// Gets or sets the OneCommand value.
        /// </summary>
        public ICommand OneCommand { get; }

        /// <summary>
        /// Gets or sets the TwoCommand value.
        /// </summary>
        public ICommand TwoCommand { get; }

        /// <summary>
        /// Gets or sets the ThreeCommand value.
        /// </summary>
        public ICommand ThreeCommand { get; }

        /// <summary>
        /// Gets or sets the FourCommand value.
        /// </summary>
        public ICommand FourCommand { get; }

        /// <summary>
        /// Gets or sets the FiveCommand value.
        /// </summary>
        public ICommand FiveCommand { get; }

        /// <summary>
        /// Gets or sets the SixCommand value.
        /// </summary>
        public ICommand SixCommand { get; }

        /// <summary>
        /// Gets or sets the SevenCommand value.
        /// </summary>
        public ICommand SevenCommand { get; }

        /// <summary>
        /// Gets or sets the EightCommand value.
        /// </summary>
        public ICommand EightCommand { get; }

        /// <summary>
        /// Gets or sets the NineCommand value.
        /// </summary>
        public ICommand NineCommand { get; }

        /// <summary>
        /// Gets or sets the ZeroCommand value.
        /// </summary>
        public ICommand ZeroCommand { get; }

        /// <summary>
        /// Gets or sets the BackspaceCommand value.
        /// </summary>
        public ICommand BackspaceCommand { get; }

        /// <summary>
        /// Gets or sets the RandomPasswordGeneratorCommand value.
        /// </summary>
        public ICommand RandomPasswordGeneratorCommand { get; }

        /// <summary>
        /// Gets or sets the segmentSelectedIndex value.
        /// </summary>
        private int segmentSelectedIndex;
        /// <summary>
        /// Index 1 allows all digits, 0 to 9. Any other index, including the initial 0, limits
        /// generated passwords to the digits 1 to 5.
        /// </summary>
        public int SelectedIndex
        {
            get { return segmentSelectedIndex; }
            set { SetProperty(ref segmentSelectedIndex, value);
                IsKeyPadZeroToNine = segmentSelectedIndex == 1;
            }
        }

        /// <summary>
        /// Gets or sets the IsKeyPadZeroToNine value.
        /// </summary>
        private bool isKeyPadZeroToNine;
        public bool IsKeyPadZeroToNine
        {
            get => isKeyPadZeroToNine;
            set => SetProperty(ref isKeyPadZeroToNine, value);
        }

        /// <summary>
        /// Gets or sets the Password value.
        /// </summary>
        private string password;
        /// <summary>
        /// Starts as the constructor argument, which may be null. Appending to null yields just the
        /// new digit, because string concatenation treats null as empty.
        /// </summary>
        public string Password
        {
            get { return password; }
            set { SetProperty(ref password, value); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GuestPasswordSetPasswordPopupPageViewModel"/> class.
        /// </summary>
        /// <param name="password">The generated password</param>
        public GuestPasswordSetPasswordPopupPageViewModel(string password)
        {
            SaveAndCopyCommand = new Command(OnSaveAndCopyClicked);
            CancelCommand = new Command(OnCancelClicked);
            // Set before Password, so the popup always opens in the 1-to-5 mode.
            SelectedIndex = 0;
            this.Password = password;
            BackspaceCommand = new Command(OnBackspaceClicked);
            RandomPasswordGeneratorCommand = new Command(OnRandomPasswordGeneratorClicked);
            // Each digit command appends the parameter that the view binds to it, not a fixed
            // digit, so the view decides which digit each button adds.
            OneCommand = new Command<string>((number) =>
            {
                SetPasswordinEntry(number);
            });
            TwoCommand = new Command<string>((number) =>
            {
                SetPasswordinEntry(number);
            });
            ThreeCommand = new Command<string>((number) =>
            {
                SetPasswordinEntry(number);
            });
            FourCommand = new Command<string>((number) =>
            {
                SetPasswordinEntry(number);
            });
            FiveCommand = new Command<string>((number) =>
            {
                SetPasswordinEntry(number);
            });
            SixCommand = new Command<string>((number) =>
            {
                SetPasswordinEntry(number);
            });
            SevenCommand = new Command<string>((number) =>
            {
                SetPasswordinEntry(number);
            });
            EightCommand = new Command<string>((number) =>
            {
                SetPasswordinEntry(number);
            });
            NineCommand = new Command<string>((number) =>
            {
                SetPasswordinEntry(number);
            });
            ZeroCommand = new Command<string>((number) =>
            {
                SetPasswordinEntry(number);
            });
        }

        /// <summary>
        /// Sets the password in entry.
        /// </summary>
        /// <param name="number">The number value.</param>
        private void SetPasswordinEntry(string number)
        {
                // Nothing limits the length here. An eighth typed digit is kept, and save stays
                // blocked until backspace brings the password back to seven characters.
                Password += number;
        }

        /// <summary>
        /// Handles the BackspaceCommand
        /// </summary>
        /// <param name="obj">The object</param>
        private void OnBackspaceClicked(object obj)
        {
            // Removes the last character, so "12345" becomes "1234"; a null or empty password is
            // left as it is.
            if(!string.IsNullOrEmpty(Password) && Password.Length > 0)
            {
                Password = Password.Substring(0, Password.Length - 1);
            }
        }

        /// <summary>
        /// Handles the RandomPasswordGeneratorCommand command
        /// </summary>
        /// <param name="obj">The Command Parameter</param>
        private void OnRandomPasswordGeneratorClicked(object obj)
        {
            // The range 1000000 to 9999999 always gives exactly seven digits with no leading zero,
            // which matches the length that save requires.
            string password = GetSecureRandom(1000000, 10000000).ToString();
            if(!IsKeyPadZeroToNine)
            {
                // The replacement digit is drawn once, from 1 to 4, and every digit outside 1 to 5
                // becomes that same digit. For example, 7306182 with a replacement of 3 becomes
                // 3333132.
                password = System.Text.RegularExpressions.Regex.Replace(password, "[^1-5]", GetSecureRandom(1, 5).ToString());
            }
            Password = password;
        }

        /// <summary>
        /// Returns a cryptographically strong random number in the given range.
        /// </summary>
        /// <param name="minValue">The inclusive lower bound.</param>
        /// <param name="maxValue">The exclusive upper bound.</param>
        private static int GetSecureRandom(int minValue, int maxValue)
        {
            var bytes = new byte[4];
            using (var generator = RandomNumberGenerator.Create())
            {
                generator.GetBytes(bytes);
            }
            // Four random bytes are read as an unsigned integer, reduced modulo the span, and
            // added to minValue. For example, with min 1 and max 5 the span is 4, so a value of 10
            // gives 10 % 4 = 2, and the result is 3.
            return (int)(minValue + (BitConverter.ToUInt32(bytes, 0) % (uint)(maxValue - minValue)));
        }

        /// <summary>
        /// Handles the CancelCommand command
        /// </summary>
        /// <param name="obj">The Command Parameter</param>
        private void OnCancelClicked(object obj)
        {
            // Closes the top popup without raising EventPasswordSelected. The returned task is not
            // awaited.
            PopupNavigation.PopAsync();
        }

        /// <summary>
        /// Handles the SaveAndCopyCommand command
        /// </summary>
        /// <param name="obj">The Command Parameter</param>
        private void OnSaveAndCopyClicked(object obj)
        {
            // Seven characters is the same length the generator produces; any other length makes
            // the tap do nothing.
            if(!string.IsNullOrEmpty(Password) && Password.Length == 7)
            {
                // The clipboard write, toast and popup close are queued onto the main thread.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Clipboard.SetTextAsync(Password);
                    Helper.Helper.ShowToast("tuya_door_lock_dynamic_password_copy_message");
                    PopupNavigation.PopAsync();
                    // The event uses the EventHandler delegate declared in this class, which takes
                    // the password string as its only argument.
                    EventPasswordSelected.Invoke(Password);
                });
            }
        }

        /// <summary>
        /// Password selected arguments delegate
        /// </summary>
        public delegate void EventHandler(string SelectedPassword);
    }
}

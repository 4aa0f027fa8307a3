/*
 * Builds and shows bottom-of-screen toast popups. Each static Display method creates a page whose
 * constructor loads the XAML and binds a UserToastControlViewModel holding the text, the link text
 * or action, and the duration. The page is shown through PopupHelper only when IsPopupOpen reports
 * it is not already open. SetupFormattedString turns a message with marker keys into a
 * FormattedString where a key's occurrence becomes a bold span holding its value, between spans in
 * the normal toast style.
 */
using Rg.Plugins.Popup.Pages;
using ZenriDex.Helper;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Controls.UserDialogsControl.UserToastControl
{
    public partial class UserToastControl : PopupPage
    {
        /// <summary>
        /// InitializeComponent runs before BindingContext is set so the XAML bindings resolve
        /// against the view model, which also receives this page.
        /// </summary>
        public UserToastControl(string message, string okText, int duration)
        {
            InitializeComponent();
            BindingContext = new UserToastControlViewModel(this, message, okText, duration);
        }

        public UserToastControl(FormattedString formattedstring, string okText, int duration)
        {
            InitializeComponent();
            BindingContext = new UserToastControlViewModel(this, formattedstring, okText, duration);
        }

        /// <summary>
        /// The action variant passes the callback and its link text instead of an OK text.
        /// </summary>
        public UserToastControl(FormattedString formattedstring, Action action, string actionText, int duration)
        {
            InitializeComponent();
            BindingContext = new UserToastControlViewModel(this, formattedstring, action, actionText, duration);
        }

        /// <summary>
        /// Display a Toast on the Screen
        /// </summary>
        /// <param name="message">toasttext</param>
        /// <param name="duration">Duration Of Toast in Seconds</param>
        /// <param name="okText">if null OK gets displayed</param>
        public static void DisplayToast(string message, int duration = 3, string okText = null)
        {
            // Here okText may be null; the documented result is an OK link.
            UserToastControl toastpopup = new UserToastControl(message, okText, duration);
            if (!PopupHelper.IsPopupOpen(toastpopup))
            {
                PopupHelper.ShowPopup(toastpopup);
            }
        }

        public static FormattedString SetupFormattedString(string basemessage, Dictionary<string, string> keyValuePairs)
        {
            FormattedString fstring = new FormattedString();
            // Begins with the whole message as one normal-style span that later keys cut apart.
            fstring.Spans.Add(new Span { Text = basemessage, Style = Helper.Helper.GetStyle("ToastSpanStyle") });

            // Keys are handled in dictionary order, and each key searches the spans left by
            // earlier keys, bold ones included.
            foreach (string key in keyValuePairs.Keys)
            {
                foreach (Span span in fstring.Spans)
                {
                    // A result longer than one part means the key occurs in this span; only the
                    // first span holding it is rewritten.
                    if (span.Text.Split(new string[] { key }, StringSplitOptions.None).Length > 1)
                    {
                        string[] split = span.Text.Split(new string[] { key }, 2, StringSplitOptions.None);
                        int index = fstring.Spans.IndexOf(span);
                        //Remove Old Span
                        fstring.Spans.RemoveAt(index);
                        //Add rest of string
                        if (!String.IsNullOrEmpty(split[1]))
                        {
                            // All inserts use the same index, so each pushes the earlier ones
                            // right: tail, then value, then head. Example: "Seat {s} free" with
                            // {s} mapped to "12" gives "Seat ", bold "12", " free".
                            fstring.Spans.Insert(index, new Span { Text = split[1], Style = Helper.Helper.GetStyle("ToastSpanStyle") });
                        }

                        fstring.Spans.Insert(index, new Span { Text = keyValuePairs[key], Style = Helper.Helper.GetStyle("ToastSpanBoldStyle") });

                        //Add first part of new span
                        if (String.IsNullOrEmpty(split[0]))
                        {
                            // Each break leaves the inner loop right after the list changes, so
                            // enumeration of the altered Spans never continues.
                            break;
                        }
                        fstring.Spans.Insert(index, new Span { Text = split[0], Style = Helper.Helper.GetStyle("ToastSpanStyle") });
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }
            }

            return fstring;
        }

        public static void DisplayFormattedString(string basemessage, Dictionary<string, string> keyValuePairs, int duration = 3, string okText = null)
        {
            // Formatting happens before the duplicate check, so it runs even when the toast is not
            // shown.
            UserToastControl toastpopup = new UserToastControl(SetupFormattedString(basemessage, keyValuePairs), okText, duration);
            if (!PopupHelper.IsPopupOpen(toastpopup))
            {
                PopupHelper.ShowPopup(toastpopup);
            }
        }

        public static void DisplayFormattedStringWithButton(string basemessage, Dictionary<string, string> keyValuePairs, Action action, string actionText, int duration = 3)
        {
            UserToastControl toastpopup = new UserToastControl(SetupFormattedString(basemessage, keyValuePairs), action, actionText, duration);
            if (!PopupHelper.IsPopupOpen(toastpopup))
            {
                PopupHelper.ShowPopup(toastpopup);
            }
        }
    }
}

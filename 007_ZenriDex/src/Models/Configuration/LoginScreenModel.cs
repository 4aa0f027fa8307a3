/*
 * Builds one login-screen slide: a title, a description, either an image or a video, and a row of
 * environment buttons read from application configuration. The constructor fills every property
 * once. Each setter goes through SetProperty, so bindings are told only about real changes.
 */
using LibVLCSharp.Shared;
using Newtonsoft.Json;
using ZenriDex.Controls;
using ZenriDex.Data.Configuration;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Values = ZenriDex.Resx.AppResources;
using Xamarin.CommunityToolkit.Core;
using Xamarin.Forms;

namespace ZenriDex.Models.Configuration
{
    public class LoginScreenModel : ILoginScreenModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Only one media property is set, chosen by hasVideo; the other stays null.
        /// </summary>
        public LoginScreenModel(int pageID, string Title, string Description, bool hasVideo, string ContentUrl, Template template)
        {
            PageID = pageID;
            this.Title = Title;
            this.Description = Description;
            ShowVideo = hasVideo;
            TemplateType = template;
            if (ShowVideo)
            {
                // The Uri constructor needs an absolute address, so a relative or malformed
                // ContentUrl throws here and no slide is built.
                VideoUri = new UriMediaSource { Uri = new Uri(ContentUrl) };
            }
            else
            {
                // The string converts implicitly to an ImageSource, so one ContentUrl argument
                // serves both media kinds.
                ImageUrl = ContentUrl;
            }
            Buttons = new List<SegmentedButton>();
            // Every slide reads the same "environments" value, so all slides show the same
            // buttons. The value is split on semicolons and upper-cased: "dev;prod" gives buttons
            // titled DEV and PROD. An empty value still yields one button with an empty title.
            var config = DependencyService.Get<IConfigurationService>().GetApplicationConfigurationValue("environments");
            var environments = config.Split(';');
            for (var i = 0; i < environments.Length; i++)
            {
                Buttons.Add(new SegmentedButton { Title = environments[i].ToUpper() });
            }
        }

        private List<SegmentedButton> buttons;
        public List<SegmentedButton> Buttons
        {
            get => buttons;
            set => SetProperty(ref buttons, value);
        }

        private int pageID;
        public int PageID
        {
            get => pageID;
            set => SetProperty(ref pageID, value);
        }

        private string title;
        public string Title
        {
            get => title;
            set => SetProperty(ref title, value);
        }

        private string description;
        public string Description
        {
            get => description;
            set => SetProperty(ref description, value);
        }

        private bool showVideo;
        public bool ShowVideo
        {
            get => showVideo;
            set => SetProperty(ref showVideo, value);
        }

        private ImageSource imageUrl;
        public ImageSource ImageUrl
        {
            get => imageUrl;
            set => SetProperty(ref imageUrl, value);
        }

        private MediaSource videoUri;
        public MediaSource VideoUri
        {
            get => videoUri;
            set => SetProperty(ref videoUri, value);
        }

        private Template templateType;
        public Template TemplateType
        {
            get => templateType;
            set => SetProperty(ref templateType, value);
        }

        public enum Template
        {
            A,
            B,
            C,
            D,
            E
        }

        /////////////////////////////INotifyPropertyChanged Methods///////////////////////////////
        #region INotifyPropertyChanged 
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            // Returning early on an equal value stops PropertyChanged from firing on assignments
            // that change nothing. The bool result tells callers whether the value changed.
            // propertyName is filled in by the compiler with the calling property's name.
            if (Equals(storage, value))
            {
                return false;
            }

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The constructor does not set this, so it stays null until assigned. Assignments raise
        /// PropertyChanged like the other properties.
        /// </summary>
        private LibVLCSharp.Shared.MediaPlayer _BGMediaPlayer;
        public LibVLCSharp.Shared.MediaPlayer BGMediaPlayer { get => _BGMediaPlayer; set => SetProperty(ref _BGMediaPlayer, value); }
        #endregion
    }
}

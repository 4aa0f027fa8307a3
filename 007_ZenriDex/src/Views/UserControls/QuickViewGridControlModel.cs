/*
 * Holds the text, visibility flag and SVG image shown by a quick-view grid control, and notifies
 * bound views through INotifyPropertyChanged. Each public setter routes through SetProperty, which
 * stores the new value and raises PropertyChanged only when the value differs.
 */
using FFImageLoading.Svg.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZenriDex.Views.UserControls
{
    public class QuickViewGridControlModel : INotifyPropertyChanged
    {

        private string onCountLabelText;
        private string onTextLabelText;
        private string offCountLabelText;
        private string offTextLabelText;
        private SvgImageSource quickViewImageSource;
        private string quickViewLabelText;
        /// <summary>
        /// Starts false until a caller sets OffCountLabelIsVisible, just as the other fields start
        /// null.
        /// </summary>
        private bool offCountLabelIsVisible;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Equals here is object.Equals, so two nulls count as equal; setting OnCountLabelText to
        /// "3" twice stores it once and raises one event, and the second call returns false.
        /// CallerMemberName supplies the setter's own property name.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value,
           [CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value))
                return false;

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call skips raising when no handler is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public string OnCountLabelText
        {
            get { return onCountLabelText; }
            set { SetProperty(ref onCountLabelText, value); }
        }

        public string OnTextLabelText
        {
            get { return onTextLabelText; }
            set { SetProperty(ref onTextLabelText, value); }
        }

        public string OffCountLabelText
        {
            get { return offCountLabelText; }
            set { SetProperty(ref offCountLabelText, value); }
        }

        public string OffTextLabelText
        {
            get { return offTextLabelText; }
            set { SetProperty(ref offTextLabelText, value); }
        }

        public SvgImageSource QuickViewImageSource
        {
            get { return quickViewImageSource; }
            set { SetProperty(ref quickViewImageSource, value); }
        }

        public string QuickViewLabelText
        {
            get { return quickViewLabelText; }
            set { SetProperty(ref quickViewLabelText, value); }
        }

        public bool OffCountLabelIsVisible
        {
            get { return offCountLabelIsVisible; }
            set { SetProperty(ref offCountLabelIsVisible, value); }
        }


    }
}

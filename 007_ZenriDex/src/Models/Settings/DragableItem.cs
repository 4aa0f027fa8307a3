/*
 * Base for rows in reorderable settings lists, holding drag and disabled flags with change
 * notification. Nothing here sets the flags; this type only stores them and raises
 * PropertyChanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZenriDex.Models.Settings
{
    public class DragableItem : INotifyPropertyChanged
    {
        private bool _isBeingDragged;
        public bool IsBeingDragged
        {
            get => _isBeingDragged;
            set => SetProperty(ref _isBeingDragged, value);
        }

        private bool _isBeingDraggedOver;
        public bool IsBeingDraggedOver
        {
            get => _isBeingDraggedOver;
            set => SetProperty(ref _isBeingDraggedOver, value);
        }

        private bool isBeingDraggedUp;
        public bool IsBeingDraggedUp
        {
            get => isBeingDraggedUp;
            // Unlike the first two flags, this setter and IsDisabled raise PropertyChanged even
            // when the value is unchanged.
            set
            {
                isBeingDraggedUp = value;
                OnPropertyChanged(nameof(IsBeingDraggedUp));
            }
        }

        private bool _isDisabled;
        public bool IsDisabled
        {
            get => _isDisabled;
            set
            {
                _isDisabled = value;
                OnPropertyChanged(nameof(IsDisabled));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            // Resolves to the static object.Equals, so nulls compare without throwing, and an
            // equal value skips both the store and the notification. CallerMemberName supplies the
            // property name.
            if (Equals(storage, value))
            {
                return false;
            }

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

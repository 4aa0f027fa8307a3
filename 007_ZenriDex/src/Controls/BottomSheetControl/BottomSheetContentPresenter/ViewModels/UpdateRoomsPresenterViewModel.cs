/*
 * The constructor seeds Name and the cursor, wraps each icon name from the rooms service in a
 * RoomIconItem and selects the one matching icon; SelectIcon, shared with SelectIconCommand, keeps
 * at most one item selected and recolours all of them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using ZenriDex.Data.Rooms;
using ZenriDex.Models;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels
{
    // Rename a room and pick its icon; done returns a RoomsModel with the new Name and Icon.
    public class UpdateRoomsPresenterViewModel : BottomSheetControlViewModel
    {
        public UpdateRoomsPresenterViewModel(string title, string name, string icon, string doneButtonTitle, string cancelButtonTitle)
            : base(title, true, true, doneButtonTitle: doneButtonTitle)
        {
            Name = name;
            CursorPosition = name?.Length ?? 0;
            // The icon list is fetched once, when the sheet is built.
            IconsSourceList = DependencyService.Get<IRoomsService>().GetRoomsIcons().Select(i => new RoomIconItem { Icon = i }).ToList();
            // An icon not among the service's icons leaves every item unselected.
            SelectIcon(IconsSourceList.FirstOrDefault(i => i.Icon == icon));
            ClearEntryCommand = new Command(() => Name = string.Empty);
            SelectIconCommand = new Command<RoomIconItem>(SelectIcon);
            // With no item selected, done keeps the incoming icon; Name is returned as typed,
            // empty included.
            DoneCommand = new Command(() => SelectedAction?.Invoke(new RoomsModel { Name = Name, Icon = IconsSourceList.FirstOrDefault(i => i.Selected)?.Icon ?? icon }));
        }

        public string Name { get; set; }
        public string PlaceholderText { get; set; }
        public int CursorPosition { get; set; }
        public List<RoomIconItem> IconsSourceList { get; }
        public ICommand ClearEntryCommand { get; }
        public ICommand SelectIconCommand { get; }

        private void SelectIcon(RoomIconItem item)
        {
            foreach (var i in IconsSourceList)
            {
                i.Selected = i == item;
                // Colours are recomputed for every item, so the previous choice loses its active
                // colour.
                i.IconColor = Helper.Helper.GetActiveColor(i.Selected).ToHex();
            }
        }

        public class RoomIconItem : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;
            public string Icon { get; set; }
            public string IconColor { get; set; }
            public bool Selected { get; set; }
        }
    }
}

/*
 * The constructor builds the icon items, selects the one matching the incoming icon and wires the
 * commands; SelectIcon is the only place selection and colour change, used at start and by
 * SelectIconCommand.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels
{
    // Pick a scene icon; done returns the selected icon file name ("<iconId>.svg").
    // The icons offered are the scene's own and the default scene icon (the only scene icon names the app knows).
    public class SceneIconPickerPresenterViewModel : BottomSheetControlViewModel
    {
        public SceneIconPickerPresenterViewModel(string title, string icon, string doneButtonTitle, string cancelButtonTitle)
            : base(title, true, true, doneButtonTitle: doneButtonTitle)
        {
            // Null or empty names are dropped and duplicates merged: "scene_sun.svg" gives one
            // item, null gives only the default, any other name gives two with the scene's first.
            IconsSourceList = new[] { icon, "scene_sun.svg" }.Where(i => !string.IsNullOrEmpty(i)).Distinct()
                .Select(i => new SceneIconItem { Icon = i }).ToList();
            // If no item matches, SelectIcon(null) leaves every item unselected and done falls
            // back to the incoming icon.
            SelectIcon(IconsSourceList.FirstOrDefault(i => i.Icon == icon));
            SelectIconCommand = new Command<SceneIconItem>(SelectIcon);
            DoneCommand = new Command(() => SelectedAction?.Invoke(IconsSourceList.FirstOrDefault(i => i.Selected)?.Icon ?? icon));
        }

        public List<SceneIconItem> IconsSourceList { get; }
        public ICommand SelectIconCommand { get; }

        private void SelectIcon(SceneIconItem item)
        {
            foreach (var i in IconsSourceList)
            {
                i.Selected = i == item;
                // Every item's colour is recomputed on each selection, so the old and the new
                // choice both update.
                i.IconColor = Helper.Helper.GetActiveColor(i.Selected).ToHex();
            }
        }

        public class SceneIconItem : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;
            public string Icon { get; set; }
            public string IconColor { get; set; }
            public bool Selected { get; set; }
        }
    }
}

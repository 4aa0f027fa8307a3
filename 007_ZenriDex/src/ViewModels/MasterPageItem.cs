/*
 * Plain data for the side menu: single rows, and groups of rows under a Category header. The rows
 * are filled once through object initializers. Neither class raises property change notifications,
 * so changing a row after binding does not update the view.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    // One row of the side menu (MasterPage).
    public class MasterPageItem
    {
        public string Title { get; set; }
        public string SubTitle { get; set; }
        /// <summary>
        /// A null or empty SubTitle hides the subtitle line.
        /// </summary>
        public bool IsSubtitleVisible => !string.IsNullOrEmpty(SubTitle);
        public ImageSource IconSource { get; set; }
        public ImageSource LogoutIconSource { get; set; }
        public bool IsLogoutImage { get; set; }
        public ImageSource ArrowIcon { get; set; }
        /// <summary>
        /// Unless set, a title uses the platform default color and a subtitle is gray.
        /// </summary>
        public Color TextColor { get; set; } = Color.Default;
        public Color TextSubTitleColor { get; set; } = Color.Gray;
        public bool IsLowerBorderVisible { get; set; }
        public ICommand ActionCommand { get; set; }
    }

    // A titled group of side menu rows.
    public class MasterPageItemGroup : ObservableCollection<MasterPageItem>
    {
        public MasterPageItemGroup(string category)
        {
            Category = category;
        }

        /// <summary>
        /// Category is fixed at construction. The logout group passes an empty string.
        /// </summary>
        public string Category { get; }
    }
}

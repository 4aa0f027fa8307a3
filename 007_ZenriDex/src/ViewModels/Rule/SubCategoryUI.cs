using System.Collections.Generic;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Rule
{
    /// <summary>
    /// UI Class to represent the subcategories of Rule Tile in the rules UI
    /// </summary>
    public class SubCategoryUI : BindableObject
    {
        string text;

        object tag;

        bool arrowVisible;

        bool selectedIconVisible;

        bool isColorVisible;

        Color selectedColor;

        FormattedString paramsCollection;

        /// <summary>
        /// Label that displays the text
        /// </summary>
        public string Text 
        { 
            get => text; 
            set
            {
                text = value;

                OnPropertyChanged("Text");
            }
        }

        /// <summary>
        /// This object contains any data associated to the displayed text
        /// Based on this data, appropriate menu item is displayed
        /// </summary>
        public object Tag 
        { 
            get => tag; 
            set
            {
                tag = value;

                OnPropertyChanged("Tag");
            }
        }

        /// <summary>
        /// Flag to decide display condition of the arrow beside the text
        /// </summary>
        public bool ArrowVisible 
        { 
            get => arrowVisible;
            set
            {
                arrowVisible = value;

                OnPropertyChanged("ArrowVisible");
            }
        }

        /// <summary>
        /// Flag to decide display condition of selected icon beside the text
        /// </summary>
        public bool SelectedIconVisible 
        { 
            get => selectedIconVisible;
            set
            {
                selectedIconVisible = value;

                OnPropertyChanged("SelectedIconVisible");
            }
        }
        /// <summary>
        /// Flag to decide display condition of the rgb frame beside the text
        /// </summary>
        public bool IsColorVisible 
        { 
            get => isColorVisible;
            set
            {
                isColorVisible = value;

                OnPropertyChanged("IsColorVisible");
            }
        }  

        /// <summary>
        /// Color of the rgb frame for the selected item
        /// </summary>
        public Color SelectedColor 
        { 
            get => selectedColor; 
            set
            {
                selectedColor = value;

                OnPropertyChanged("SelectedColor");
            }
        }

        /// <summary>
        /// List of parameters as label text to be displayed in the menu
        /// </summary>
        public FormattedString ParamsCollection 
        { 
            get => paramsCollection; 
            set
            {
                paramsCollection = value;

                OnPropertyChanged("ParamsCollection");
            }
        }
    }
}

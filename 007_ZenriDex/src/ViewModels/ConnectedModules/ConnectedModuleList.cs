using System.Collections.ObjectModel;
using System.ComponentModel;

namespace ZenriDex.ViewModels.ConnectedModules
{
    /// <summary>
    /// Define Connected Module List as its own type of ObservableCollection
    /// </summary>
    public class ConnectedModuleList : ObservableCollection<ConnectedModuleModel>
    {
        private string _sectionHeader;

        /// <summary>
        /// Bindable Property For Connected Devices Header
        /// </summary>
        public string SectionHeader
        {
            get => _sectionHeader;
            set
            {
                _sectionHeader = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SectionHeader)));
            }
        }
    }
}

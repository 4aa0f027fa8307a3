/*
 * Builds a category-grouped, searchable list of devices for a modal picker and passes the tapped
 * device onward. GroupDevices runs each time the page becomes active. It decorates each device
 * that has a meta-table entry and places it in a per-category group. DevicesList keeps that full
 * result, while ListOfDevice is what the view shows. Typing into SearchedText refilters from
 * DevicesList and sets MessageVisibility when nothing is left. A tap either pops the modal and
 * hands the device to the page PopModalPage returns, or, in the advanced-rule flow, fills a wizard
 * item and pushes AdvancedRuleSubCategoryPage.
 */
using ZenriDex.Data.Device;
using ZenriDex.Data.MetaTables;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels.Rule.Models;
using ZenriDex.Views.Rule;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;
using static ZenriDex.Helper.Constants;

namespace ZenriDex.ViewModels.Rule
{
    public class ChooseDevicePageViewModel : ViewModelBase
	{
        private List<DevicesWithMulEp> devices;
        /// <summary>
        /// When true, only entries with a non-empty endpoint can be picked, and a newly built
        /// advanced-rule item is an action rather than a check.
        /// </summary>
        private bool isMainDeviceSelectionDisable;
        private bool fromAdvancedRule;
        private AdvancedRuleWizardItemUIModel advancedRuleWizardItemUIModel;
        private AdvancedRuleWizardUIModel advancedRuleWizardUIModel;
        /// <summary>
        /// Device the caller already chose. It is matched by both deviceId and endpoint to give its
        /// row the check icon and the main app color.
        /// </summary>
        private DevicesWithMulEp selectedDevice;

        /// <summary>
        /// Full grouped result of the last GroupDevices run. Search always filters from this, never
        /// from the list currently shown. Before the page first becomes active it is this empty
        /// collection, so a search at that point shows the empty message.
        /// </summary>
        private AsyncSortedObservableCollection<GroupedDeviceReportList> DevicesList = new AsyncSortedObservableCollection<GroupedDeviceReportList>(descending: true);
        public ChooseDevicePageViewModel(List<DevicesWithMulEp> devices, DevicesWithMulEp selectedDevice, bool isMainDeviceSelectionDisable = false, bool fromAdvancedRule = false, AdvancedRuleWizardItemUIModel advancedRuleWizardItemUIModel = null, AdvancedRuleWizardUIModel advancedRuleWizardUIModel = null)
        {
            this.devices = devices;
            this.selectedDevice = selectedDevice;
            this.isMainDeviceSelectionDisable = isMainDeviceSelectionDisable;
            this.fromAdvancedRule = fromAdvancedRule;
            this.advancedRuleWizardItemUIModel = advancedRuleWizardItemUIModel;
            this.advancedRuleWizardUIModel = advancedRuleWizardUIModel;
            CloseCommand = new Command(OnClosedCommandClicked);
            SelectedDeviceCommand = new Command<DevicesWithMulEp>((device) => OnSelectedDevice(device));
        }

        /// <summary>
        /// Regrouping on every activation rebuilds the list from devices, so check marks are
        /// recomputed against selectedDevice each time.
        /// </summary>
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            GroupDevices();
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
        }

        private void GroupDevices()
        {
            AsyncSortedObservableCollection<GroupedDeviceReportList> devicesList =
                new AsyncSortedObservableCollection<GroupedDeviceReportList>(descending: true);
            if (devices != null)
            {
                foreach (var device in devices)
                {
                    // Devices with no meta-table entry (matched by rocid against dalrofenId) are
                    // skipped entirely and never appear in any group or search result.
                    var deviceDetail = DependencyService.Get<IMetaTablesService>().GetDalrofenMetaTable().data.FirstOrDefault(x => x.data.rocid == device.dalrofenId);
                    if (deviceDetail != null)
                    {
                        device.deviceType = Helper.Helper.GetLocalizedString(device.deviceType);
                        device.DeviceImageSource = Helper.Helper.GetSvgImageSource($"{deviceDetail.data.icon}.svg", "di_device.svg");
                        
                        // Both ids must match. A device with several endpoints appears as several
                        // entries, and only the chosen endpoint gets checked. A null
                        // selectedDevice leaves every entry unchecked.
                        if (selectedDevice != null && string.Equals(device.deviceId, selectedDevice.deviceId) && string.Equals(device.endpoint, selectedDevice.endpoint))
                        {
                            device.CheckIconVisibility = true;
                            device.TextColor = Manager.Theme.ThemeManager.MainAppColor;
                        }
                        else
                        {
                            device.CheckIconVisibility = false;
                            device.TextColor = Manager.Theme.ThemeManager.PrimaryColor;
                        }

                        string categoryName = Helper.Helper.GetDeviceCategory(deviceDetail.data.category);

                        // Groups are keyed by the name GetDeviceCategory returns, so meta
                        // categories that map to the same name share one group. The first device
                        // of a category creates its group.
                        GroupedDeviceReportList group = devicesList.FirstOrDefault(i => i.Category == categoryName);
                        if(group == null)
                        {
                            group = new GroupedDeviceReportList() { Category = categoryName };
                            devicesList.BeginUpdate();
                            devicesList.InsertBatch(group);
                            devicesList.EndUpdate();
                        }

                        group.BeginUpdate();
                        group.InsertBatch(device);
                        group.EndUpdate();
                    }
                }
            }

            // The new collection replaces DevicesList and is assigned to ListOfDevice, the
            // property the view binds to.
            DevicesList = devicesList;
            ListOfDevice = DevicesList;
            SearchCommandExecute();
        }

        private void OnClosedCommandClicked(object obj)
        {
            Helper.Helper.PopModalPage();
        }

        private string _searchedText;
        public string SearchedText
        {
            get { return _searchedText; }
            set
            {
                // Every change to the text reruns the filter right after the value is stored.
                SetProperty(ref _searchedText, value);
                SearchCommandExecute();
            }
        }
        AsyncSortedObservableCollection<GroupedDeviceReportList> listOfDevice;
        public AsyncSortedObservableCollection<GroupedDeviceReportList> ListOfDevice
        {
            get { return listOfDevice; }
            set { SetProperty(ref listOfDevice, value); }
        }

        private void OnSelectedDevice(DevicesWithMulEp device)
        {
            if (device != null)
            {
                // In this mode a tap on an entry with a null or empty endpoint does nothing.
                // Otherwise both branches route the same way, by fromAdvancedRule.
                if (isMainDeviceSelectionDisable)
                {
                    if (!string.IsNullOrEmpty(device.endpoint))
                    {
                        if (fromAdvancedRule)
                        {
                            NavigateToSubCategoriesPage(device);
                        }
                        else
                        {
                            ReturnDeviceData(device);
                        }                        
                    }
                }
                else
                {
                    if (fromAdvancedRule)
                    {
                        NavigateToSubCategoriesPage(device);
                    }
                    else
                    {
                        ReturnDeviceData(device);
                    }                    
                }
            }
        }

        private void NavigateToSubCategoriesPage(DevicesWithMulEp value)
		{
			// A null item means a new wizard step. When main device selection is allowed it is a
			// check item with category device and empty Checks; otherwise it is an action item
			// with category device_action and empty Actions. The created item is kept in the
			// field, so a later tap reuses it through the else branch.
			if (advancedRuleWizardItemUIModel == null)
			{
                GroupedVariablesRuleWizard groupedVariables = null;
                if (!isMainDeviceSelectionDisable)
                {
                    groupedVariables = new GroupedVariablesRuleWizard()
                    {
                        AdvancedParamId = null,
                        Category = AdvancedRuleCategory.device.ToString(),
                        Checks = new List<ZenriDex.Models.Responses.Check>()
                    };
                    advancedRuleWizardItemUIModel = new DeviceAdvancedRuleWizardCheckUIModel(groupedVariables)
                    {
                        Device = value
                    };
                }
                else
                {
                    groupedVariables = new GroupedVariablesRuleWizard()
                    {
                        AdvancedParamId = null,
                        Category = AdvancedRuleCategory.device_action.ToString(),
                        Actions = new List<ZenriDex.Models.Responses.Action>()
                    };
                    advancedRuleWizardItemUIModel = new DeviceAdvancedRuleWizardActionUIModel(groupedVariables)
                    {
                        Device = value
                    };
                }
            }
			else
			{
                // An existing item only has its Device replaced. An item of any other type is
                // passed on unchanged.
                if (advancedRuleWizardItemUIModel is DeviceAdvancedRuleWizardCheckUIModel)
					((DeviceAdvancedRuleWizardCheckUIModel)advancedRuleWizardItemUIModel).Device = value;
                else if (advancedRuleWizardItemUIModel is DeviceAdvancedRuleWizardActionUIModel)
					((DeviceAdvancedRuleWizardActionUIModel)advancedRuleWizardItemUIModel).Device = value;
			}

            Helper.Helper.NavigatePage(new AdvancedRuleSubCategoryPage(advancedRuleWizardItemUIModel, advancedRuleWizardUIModel, false));
        }

        private bool messageVisibility;
        public bool MessageVisibility
        {
            get { return messageVisibility; }
            set { SetProperty(ref messageVisibility, value); }
        }


        public ICommand CloseCommand { get; }
        public ICommand SelectedDeviceCommand { get; }

        private void SearchCommandExecute()
        {
            // Null or empty text restores the full grouped list without filtering.
            if (!string.IsNullOrEmpty(SearchedText) && SearchedText.Length > 0)
            {
                AsyncSortedObservableCollection<GroupedDeviceReportList> filteredGD = new AsyncSortedObservableCollection<GroupedDeviceReportList>(descending: true);

                foreach (var gL in DevicesList)
                {
                    GroupedDeviceReportList filteredList = new GroupedDeviceReportList();
                    foreach (var device in gL)
                    {
                        var deviceDetail = DependencyService.Get<IMetaTablesService>().GetDalrofenMetaTable().data.FirstOrDefault(x => x.data.rocid == device.dalrofenId);
                        if (deviceDetail != null)
                        {
                            device.deviceType = Helper.Helper.GetLocalizedString(device.deviceType);
                            string categoryName = Helper.Helper.GetDeviceCategory(deviceDetail.data.category);
                            // All devices in a source group share one category, so the filtered
                            // group takes the same name as its source.
                            filteredList.Category = categoryName;

                            // Case-insensitive substring match on the name or the localized type.
                            // For example, searching "lamp" keeps "Desk Lamp" and drops "Door
                            // Sensor".
                            if (device.deviceName.ToLower().Contains(SearchedText.ToLower())
                            || device.deviceType.ToLower().Contains(SearchedText.ToLower()))
                            {
                                filteredList.BeginUpdate();
                                filteredList.InsertBatch(device);
                                filteredList.EndUpdate();                                
                            }                            
                        }
                    }

                    // Groups with no matches are dropped, so an empty category heading is never
                    // shown.
                    if (filteredList?.Count > 0)
                    {
                        filteredGD.BeginUpdate();
                        filteredGD.InsertBatch(filteredList);
                        filteredGD.EndUpdate();
                    }
                }
                ListOfDevice = filteredGD;
            }
            else
            {
                ListOfDevice = DevicesList;
            }

            // Runs for both branches, so clearing the search hides the message unless DevicesList
            // itself is empty.
            if (ListOfDevice.Count == 0)
            {
                MessageVisibility = true;
            }
            else
            {
                MessageVisibility = false;
            }
        }
        private void ReturnDeviceData(DevicesWithMulEp devicesWithMulEp)
        {
            // The device reaches the caller only if the page returned by PopModalPage implements
            // IChooseDevicePage and its binding context implements IChooseDevicePageViewModel.
            // Otherwise the modal just closes.
            var viewmodel = Helper.Helper.PopModalPage();
            if (viewmodel != null && viewmodel is IChooseDevicePage && viewmodel.BindingContext is IChooseDevicePageViewModel)
            {
                ((IChooseDevicePageViewModel)viewmodel.BindingContext).ReturnedDeviceData = devicesWithMulEp;
            }
        }
    }

    /// <summary>
    /// Device group that can itself be ordered inside the outer sorted collection by its Category.
    /// </summary>
    public class GroupedDeviceReportList : AsyncSortedObservableCollection<DevicesWithMulEp>, IComparable<GroupedDeviceReportList>
    {
        public string Category { get; set; }
        public int CompareTo(GroupedDeviceReportList other)
        {
            // Equal names, including two null names, compare as 0. Otherwise string.CompareTo
            // gives a culture-sensitive order; for example, "Lights" against "Sensors" yields a
            // negative value.
            if (this.Category == other.Category)
            {
                return 0;
            }
            else
            {
                return Category.CompareTo(other.Category);
            }
        }
    }
}

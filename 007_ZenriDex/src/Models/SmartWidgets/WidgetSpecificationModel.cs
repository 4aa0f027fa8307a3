/*
 * Bindable model of one dashboard smart widget: its title, icon, detail rows, device filters and a
 * per-widget cache of device reports. AddOrUpdateDevice merges an incoming report into
 * CachedDevices by device id. Unless told not to, it then calls UpdateWidget, which hands this
 * instance to the ISmartWidgetService resolved from DependencyService. Identity is the Id: both
 * Equals overloads compare Ids only, while CompareTo ranks no instance above another.
 */
namespace ZenriDex.Models.SmartWidgets
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Helper;
    using Newtonsoft.Json;
    using ZenriDex.Models.Responses;
    using Xamarin.Forms;

    public class WidgetSpecificationModel : BindableObjectBase, IEquatable<WidgetSpecificationModel>, IEquatable<string>, IComparable<WidgetSpecificationModel>
    {
        #region Fields

        /// <summary>
        /// The identifier backing field
        /// </summary>
        private string _id;

        private string _title;

        private string _icon;

        private ObservableCollection<WidgetDetailsModel> _widgetDetails;

        /// <summary>
        /// Report data per device, matched by each datum's id and created lazily by
        /// AddOrUpdateDevice.
        /// </summary>
        private List<DeviceReportDatum> _cachedDevices;

        private bool _isHighlighted;

        private WidgetDeviceFiltersMetadata _deviceFilters;

        private WidgetConditionMetadata widgetDetailsDeviceFilter;

        #endregion

        #region Constructors

        public WidgetSpecificationModel() { }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public string Id
        {
            get => _id;
            set => SetProperty(ref _id, value);
        }

        public string Title
        {
            get => _title;
            set
            {
                SetProperty(ref _title, value);
                // TitleString is derived from Title, so it must be re-announced whenever Title is
                // set.
                OnPropertyChanged(nameof(TitleString));
            }
        }

        public string DefaultTitle { get; set; }

        /// <summary>
        /// Recomputed on every read from Title and DefaultTitle; it has no backing field.
        /// </summary>
        public string TitleString => Helper.GetLocalizedString(Title, DefaultTitle);

        public string Icon
        {
            get => _icon;
            set => SetProperty(ref _icon, value);
        }

        public ObservableCollection<WidgetDetailsModel> WidgetDetails
        {
            get => _widgetDetails;
            set => SetProperty(ref _widgetDetails, value);
        }

        public List<DeviceReportDatum> CachedDevices
        {
            get => _cachedDevices;
            set => SetProperty(ref _cachedDevices, value);
        }

        public bool IsHighlighted
        {
            get => _isHighlighted;
            set => SetProperty(ref _isHighlighted, value);
        }

        public WidgetDeviceFiltersMetadata DeviceFilters
        {
            get => _deviceFilters;
            set => SetProperty(ref _deviceFilters, value);
        }

        public WidgetConditionMetadata WidgetDetailsDeviceFilter
        {
            get => widgetDetailsDeviceFilter;
            set => SetProperty(ref widgetDetailsDeviceFilter, value);
        }

        #endregion

        #region Implemented Interfaces

        #region IEquatable

        /// <summary>
        ///     Indicates whether the current object is equal to another object of the same type by comparing the Ids.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        ///     true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.
        /// </returns>
        public bool Equals(WidgetSpecificationModel other) => other != null && Id == other.Id;

        /// <summary>
        ///  Indicates whether the current object is equal to another object of the same type by comparing the Ids.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        ///     true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.
        /// </returns>
        public bool Equals(string other) => string.Equals(Id, other);
        #endregion

        #region IComparable
        /// <summary>
        /// Returns 0 for every pair, so no widget ranks before another in a comparison.
        /// </summary>
        public int CompareTo(WidgetSpecificationModel other) {
            return 0;
        }

        #endregion

        #endregion
        /// <summary>
        /// Merges one device report into CachedDevices. Matching uses string.Equals on id, so two
        /// null ids match each other. A null deviceReportDatum throws. Passing updateWidget false
        /// lets a caller merge several reports and then call UpdateWidget once; saveWidgets is
        /// passed through unchanged.
        /// </summary>
        public void AddOrUpdateDevice(DeviceReportDatum deviceReportDatum, bool updateWidget = true, bool saveWidgets = true)
        {
            // Assigning a new list through the property raises a change notification; later Add
            // calls on that list raise none.
            if (CachedDevices == null)
            {
                CachedDevices = new List<DeviceReportDatum>();
            }

            //Try to find a device in the widget, with the same id.
            var widgetDevice = CachedDevices.FirstOrDefault(d => string.Equals(d.id, deviceReportDatum.id));
            //if the device isn't found in the widget, add it.
            if (widgetDevice == null)
            {
                // Stores the Clone result, cast back to DeviceReportDatum, instead of the argument
                // itself.
                CachedDevices.Add(deviceReportDatum.Clone());
            }
            else //if it's found, copy in the report datum to the existing device in the widget.
            {
                //copy the updated properties to the cached object.
                deviceReportDatum.CopyTo(ref widgetDevice);
            }

            //Update the widget details model in the UI.
            if (updateWidget)
            {
                UpdateWidget(saveWidgets);
            }
        }

        /// <summary>
        /// Requires an ISmartWidgetService registered with DependencyService. The service call's
        /// result is discarded without awaiting, so this method returns without waiting on it and
        /// reports nothing back to its caller.
        /// </summary>
        public void UpdateWidget(bool saveWidgets = true)
        {
            var widgetService = DependencyService.Get<ISmartWidgetService>();
            _ = widgetService.UpdateSmartWidget(this, saveWidgets: saveWidgets);
        }
    }
}

/*
 * Holds the bindable state of the temperature tile. The base class keeps the endpoint and cluster
 * id and raises PropertyChanged through SetProperty. The derived model adds the shown value and a
 * tap command, built in the constructor, which hands the whole model to the listener.
 */
using ZenriDex.Models.Responses;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport
{
    public class ControlModelBase : INotifyPropertyChanged
    {
        /// <summary>
        /// These are plain auto-properties, so changing them after construction raises no
        /// PropertyChanged.
        /// </summary>
        public string clusterId { get; set; }
        public string endpoint { get; set; }

        public ControlModelBase(string clusterId, string endpoint)
        {
            this.clusterId = clusterId;
            this.endpoint = endpoint;
        }

        public ControlModelBase()
        {
        }

        public ControlModelBase(string clusterId, string endpoint, string deviceId, string gatewayId) : this(clusterId, endpoint)
        {
            DeviceID = deviceId;
            GatewayID = gatewayId;
        }

        public string DeviceID { get; set; }
        public string GatewayID { get; set; }

        /// <summary>
        /// Cluster ids in the order their controls are laid out; a cluster missing from it comes
        /// first.
        /// </summary>
        public static List<string> ControlsPriorityCollection = new List<string>();

        public virtual int GetLayoutPriority()
        {
            return ControlsPriorityCollection.IndexOf(clusterId);
        }

        public virtual void UpdateControl(Incap incap)
        {
        }

        public virtual void UpdateControl(Outcap outcap)
        {
        }

        /// <summary>
        /// Passes the device's outcap of this control's endpoint and cluster to UpdateControl.
        /// </summary>
        public virtual void UpdateOutcapsControl(DeviceReportDatum device)
        {
            var outcap = device?.endpoints?.FirstOrDefault(e => e.endpoint == endpoint)?.outcaps?
                .FirstOrDefault(o => o.TryGetValue("cluster_id", out var id) && Equals(id?.ToString(), clusterId));
            if (outcap != null)
            {
                UpdateControl(outcap);
            }
        }

        public virtual void Dispose()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Returns false and notifies nothing when the value is unchanged; otherwise it stores the
        /// value and notifies under the caller's name, so setters pass no name.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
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

    public class TemperatureControlModel : ControlModelBase
    {
        private ITemperatureClickedListener temperatureClickedListener;
        private ICommand onTemperatureTappedCommand;
        private string temperatureValue;

        public ICommand OnTemperatureTappedCommand { get { return onTemperatureTappedCommand; } }
        public string TemperatureValue { get { return temperatureValue; } set { SetProperty(ref temperatureValue, value); } }

        public TemperatureControlModel
            (
                           ITemperatureClickedListener temperatureClickedListener,
                           string endpoint,
                           string clusterId,
                           string temperatureValue
            ) : base(clusterId, endpoint)
        {
            // Goes through SetProperty, but nothing is subscribed yet because the view sets
            // BindingContext only after this constructor returns.
            TemperatureValue = temperatureValue;
            this.temperatureClickedListener = temperatureClickedListener;
            onTemperatureTappedCommand = new Command(OnTemperatureTapped);
        }

        private void OnTemperatureTapped(object obj)
        {
            // The model is passed as both arguments. A null listener makes this throw on tap, not
            // at construction.
            temperatureClickedListener.OnTemperatureGridClicked(this, this);
        }
    }
}

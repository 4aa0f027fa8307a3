using System;

namespace ZenriDex.Views.UserControls.ClusterSupport.ThermostatControl
{
    /// <summary>
    /// Thermostat modes that can be combined.
    /// </summary>
    [Flags]
    public enum ThermostatModeValues
    {
        NONE = 0,
        OFF = 1,
        HEAT = 2,
        COOL = 4,
    }
}

/*
 * Holds fixed string identifiers for device clusters, so that other code can compare a cluster id
 * against a named constant instead of a literal. Each identifier is a four-character uppercase
 * hexadecimal code, except Unknown. The private AllValues helper collects the constants' names
 * rather than their codes.
 */
namespace ZenriDex.Helper
{
    public static class ClusterIds
    {
        /// <summary>
        /// These are const fields, so each value is copied into every assembly that reads it at
        /// compile time. Changing a code here reaches other assemblies only after they are rebuilt.
        /// Comparison with == or string.Equals is ordinal, so a lowercase id such as "000a" would
        /// not equal Time.
        /// </summary>
        public const string Basic = "0000";
        public const string PowerConfiguration = "0001";
        public const string DeviceTemperature = "0002";
        public const string Identify = "0003";
        public const string Groups = "0004";
        public const string Scenes = "0005";
        public const string OnOff = "0006";
        public const string OnOffSwitch = "0007";
        public const string LevelControl = "0008";
        public const string Alarms = "0009";
        public const string Time = "000A";
        public const string RSSILocation = "000B";
        /// <summary>
        /// Declaration order is not numeric order: 00BD sits between 000B and 0015, and AllValues
        /// follows declaration order.
        /// </summary>
        public const string FingerprintReader = "00BD";
        public const string Commission = "0015";
        public const string ShadeConfiguration = "0100";
        public const string Doorlock = "0101";
        public const string PumpConfiguration = "0200";
        public const string Thermostat = "0201";
        public const string FanControl = "0202";
        public const string DehumidificationControl = "0203";
        public const string ThermostatUIConfiguration = "0204";
        public const string ColorControl = "0300";
        public const string BallastConfiguration = "0301";
        public const string LuminanceMeasurement = "0400";
        public const string LuminanceLevelSensing = "0401";

        public const string TemperatureMeasurement = "0402";
        public const string PressureMeasurement = "0403";
        public const string FlowMeasurement = "0404";
        public const string RelativeHumidityMeasurement = "0405";
        public const string OccupancySensing = "0406";
        public const string IASZone = "0500";
        public const string IASACE = "0501";
        public const string IASWD = "0502";
        public const string SimpleMetering = "0702";
        public const string Camera = "C38A";
        public const string CameraPanTilt = "C38B";
        /// <summary>
        /// Unknown is the only value that is not a hexadecimal code, so it cannot equal any of the
        /// four-digit codes.
        /// </summary>
        public const string Unknown = "unknown";

        /// <summary>
        /// WattageDivisor uses the same four-digit form but sits apart from the grouped list above;
        /// AllValues still includes it.
        /// </summary>
        public const string WattageDivisor = "0302";

        /// <summary>
        /// These codes start with FF, above every code declared before them. None of the names from
        /// here down appear in AllValues.
        /// </summary>
        public const string TimerValue = "FFB9";
        public const string TimerSource = "FFBA";
        public const string TimerCommand = "FFBB";
        public const string Multilevel = "FF70";
        public const string Z_Wave_Notification = "FF71";
        public const string Z_Wave_Thermostat = "FF80";
        public const string AlarmControl = "FF01";

        public const string MaintenanceMode = "FF82";

        public const string COSensor = "FF81";

        /// <summary>
        /// Returns identifier names, not codes: nameof(Basic) yields "Basic", never "0000". The
        /// array holds Basic through Unknown in declaration order, then WattageDivisor, 38 entries
        /// in all. With no access modifier, the method is private to ClusterIds.
        /// </summary>
        static string[] AllValues()
        {
            return new string[]
            {
                nameof(Basic),
                nameof(PowerConfiguration),
                    nameof(DeviceTemperature),
                    nameof(Identify),
                    nameof(Groups),
                    nameof(Scenes),
                    nameof(OnOff),
                    nameof(OnOffSwitch),
                    nameof(LevelControl),
                    nameof(Alarms),
                    nameof(Time),
                    nameof(RSSILocation),
                    nameof(FingerprintReader),
                    nameof(Commission),
                    nameof(ShadeConfiguration),
                    nameof(Doorlock),
                    nameof(PumpConfiguration),
                    nameof(Thermostat),
                    nameof(FanControl),
                    nameof(DehumidificationControl),
                    nameof(ThermostatUIConfiguration),
                    nameof(ColorControl),
                    nameof(BallastConfiguration),
                    nameof(LuminanceMeasurement),
                    nameof(LuminanceLevelSensing),

                    nameof(TemperatureMeasurement),
                    nameof(PressureMeasurement),
                    nameof(FlowMeasurement),
                    nameof(RelativeHumidityMeasurement),
                    nameof(OccupancySensing),
                    nameof(IASZone),
                    nameof(IASACE),
                    nameof(IASWD),
                    nameof(SimpleMetering),
                    nameof(Camera),
                    nameof(CameraPanTilt),
                    nameof(Unknown),
                    nameof(WattageDivisor)};
        }
    }
}

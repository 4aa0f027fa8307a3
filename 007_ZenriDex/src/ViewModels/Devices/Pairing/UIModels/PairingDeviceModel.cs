namespace ZenriDex.ViewModels.Devices.Pairing.UIModels
{
    /// <summary>
    /// Class to track details of a device while it is being paired
    /// </summary>
    public class PairingDeviceModel
    {
        /// <summary>
        /// The Name Of the Device
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// Determine if the device pairing progress icon is visibile
        /// </summary>
        public bool IsPairingProgressVisible { get; set; }

        /// <summary>
        /// Determine if the device pairing progress for circular indicator
        /// </summary>
        public double PairingProgress { get; set; }

        /// <summary>
        /// Determines if the device paired circle icon is visible
        /// </summary>
        public bool IsDevicePairedPairedImageVisible { get; set; }

        /// <summary>
        /// The Progress Status of the device being paired specify DOF|OTA|Rules|Completed
        /// </summary>
        public string PercentageProgress { get; set; }

        /// <summary>
        /// Determine if the device pairing percentage progress is visibile
        /// </summary>
        public bool IsPercentageProgressVisible { get; set; }
    }
}

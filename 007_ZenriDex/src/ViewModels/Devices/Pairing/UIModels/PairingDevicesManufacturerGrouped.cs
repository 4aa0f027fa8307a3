using System;
using System.Collections.Generic;

namespace ZenriDex.ViewModels.Devices.Pairing.UIModels
{
    /// <summary>
    /// Device Pairing Instructions Grouped By Manufacturer
    /// </summary>
    public class PairingDevicesManufacturerGrouped : List<DevicePairingInstructionModel>, IComparable<PairingDevicesManufacturerGrouped>
    {
        /// <summary>
        /// Name of the Manufacturer
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Constructor to Set Manufacturers Based On Example
        /// </summary>
        /// <param name="name"></param>
        /// <param name="devices"></param>
        public PairingDevicesManufacturerGrouped(string name, IList<DevicePairingInstructionModel> devices) : base(devices)
        {
            Name = name;
        }

        public int CompareTo(PairingDevicesManufacturerGrouped other)
        {
            if (Name == other.Name)
            {
                return 0;
            }

            return Name.CompareTo(other.Name);
        }
    }
}

/*
 * Room model whose setters notify bindings and feed each other: assigning AssociatedDevices sets
 * the count, and the count sets HasDevicesInIt. Rooms sort by Name and compare equal by Id, so two
 * rooms with the same name can still differ.
 */
using System;
using System.Collections.Generic;

namespace ZenriDex.Models
{
    public class RoomsModel : BindableObjectBase ,IComparable<RoomsModel>, IEquatable<RoomsModel>
    {
        private string _icon;
        private string _name;
        private bool _hasDevicesInIt;
        private int associatedDevicesCount = 0;
        private List<RoomsDevices> associatedDevices;

        public string Icon
        {
            get => _icon;
            set => SetProperty(ref _icon, value);
        }

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public bool HasDevicesInIt
        {
            get => _hasDevicesInIt;
            set => SetProperty(ref _hasDevicesInIt, value);
        }

        public int AssociatedDevicesCount
        {
            get => associatedDevicesCount;
            // HasDevicesInIt is recomputed even when the count is unchanged. For example, 3 gives
            // true, and 0 or a negative value gives false.
            set
            {
                SetProperty(ref associatedDevicesCount, value);
                if (value > 0)
                    HasDevicesInIt = true;
                else
                    HasDevicesInIt = false;
            }
        }

        public List<RoomsDevices> AssociatedDevices
        {
            get => associatedDevices;
            set
            {
                SetProperty(ref associatedDevices, value);
                // A null list is stored, but the count and HasDevicesInIt keep their old values.
                if (value != null)
                {
                    AssociatedDevicesCount = value.Count;
                }
            }

        }

        public string Id { get; set; }

        /// <summary>
        /// Orders rooms by Name using string comparison, so "Bath" comes before "Kitchen". Both
        /// this Name and the other room must be non-null, or the call throws.
        /// </summary>
        public int CompareTo(RoomsModel other)
        {
            if (Name == other.Name)
            {
                return 0;
            }
            return Name.CompareTo(other.Name);
        }

        /// <summary>
        /// Only Id decides equality. This Id must be non-null.
        /// </summary>
        public bool Equals(RoomsModel other)
        {
            if (Id.Equals(other.Id))
            {
                return true;
            }
            return false;
        }
    }
}

/*
 * Groups device instruction entries under a category. Equality goes by CategoryId alone, so a
 * group can be matched against another group or against a bare id string.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace ZenriDex.Views.Devices.Models
{
	public class DeviceInstructionModels : List<DeviceInstructionModel>,
		   System.IEquatable<DeviceInstructionModels>, System.IEquatable<string>
	{
		public string CategoryName { get; set; }
		public string CategoryId { get; set; }

		public bool Equals(DeviceInstructionModels other)
		{
			// CategoryName and the contained entries are ignored, so groups with equal ids compare
			// equal whatever they hold.
			return string.Equals(CategoryId, other.CategoryId);
		}

		public bool Equals(string other)
		{
			return string.Equals(CategoryId, other);
		}
	}

	public class DeviceInstructionModel
	{
		public string Name { get; set; }
		public string InstructionURL { get; set; }
		public ImageSource DeviceImageSource { get; set; }
		public ImageSource DeviceArrowSource { get; set; }
		public string VideoUrl { get; set; }
		public Color BackgroundColor { get; set; }
	}
}

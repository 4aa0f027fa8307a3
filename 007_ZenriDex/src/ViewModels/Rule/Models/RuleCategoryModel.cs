/*
 * Describes one rule category by its Id, name and arrow image.
 */
using System;
using Xamarin.Forms;


namespace ZenriDex.ViewModels.Rule.Models
{
	public class RuleCategoryModel : IEquatable<RuleCategoryModel>
	{
		public string Id { get; set; }
		public string Name { get; set; } 
		public ImageSource DeviceArrowSource { get; set; }

        /// <summary>
        /// Equality compares only Id, ordinally, so two null Ids count as equal.
        /// </summary>
        public bool Equals(RuleCategoryModel other)
        {
            return string.Equals(Id, other.Id);
        }
    }
}

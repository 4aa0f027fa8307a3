/*
 * Lets a Xamarin.Forms Color be set on an FFImageLoading tint transformation.
 */
using FFImageLoading.Transformations;
using Xamarin.Forms;

namespace ZenriDex.Effects.Transformations
{
	public class DALROFENTintTransformation : TintTransformation
	{
		/// <summary>
		/// There is no backing field: the value round-trips through the inherited HexColor string,
		/// so a hex written directly is read back here as a Color.
		/// </summary>
		public Color TintColor
		{
			get { return Color.FromHex(HexColor); }
			set { HexColor = value.ToHex(); }
		}
	}
}

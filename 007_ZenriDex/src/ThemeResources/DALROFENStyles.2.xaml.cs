/*
 * Builds a resource dictionary filled from its XAML at runtime, plus a nested builder for one
 * bullet-list row: a horizontal stack holding a small glyph label and a label showing the item
 * itself. Both labels use this dictionary's styles and the dynamic Gray2 color.
 */
namespace ZenriDex.ThemeResources
{
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

	[XamlCompilation(XamlCompilationOptions.Compile), Xamarin.Forms.Xaml.XamlFilePath("ThemeResources/DALROFENStyles.xaml")]
	public partial class DALROFENStyles : ResourceDictionary
	{
		void __InitComponentRuntime()
		{
			Extensions.LoadFromXaml(this, typeof(ZenriDex.ThemeResources.DALROFENStyles));
		}

		private sealed class BulletItemTemplate
		{
			internal DALROFENStyles root;

			/// <summary>
			/// Needs root set first, because the SemiBold14 and FontAwesomeFontFamily lookups throw
			/// if either key is missing.
			/// </summary>
			internal object LoadDataTemplate()
			{
				var layout = new StackLayout
				{
					Orientation = StackOrientation.Horizontal,
					Spacing = 0
				};

				var bullet = new Label
				{
					Margin = new Thickness(12, 7, 12, 0),
					VerticalOptions = LayoutOptions.Start,
					Text = "\uF111"
				};
				bullet.SetDynamicResource(Label.TextColorProperty, "Gray2");
				bullet.FontSize = 8;
				bullet.Style = (Style)root["SemiBold14"];
				bullet.FontFamily = (string)root["FontAwesomeFontFamily"];
				layout.Children.Add(bullet);

				var text = new Label();
				// Binding to "." shows the row's whole data item as its text.
				text.SetBinding(Label.TextProperty, ".");
				text.VerticalOptions = LayoutOptions.Start;
				text.Style = (Style)root["SemiBold14"];
				text.SetDynamicResource(Label.TextColorProperty, "Gray2");
				layout.Children.Add(text);

				return layout;
			}
		}
	}
}

namespace ZenriDex.Views.Settings {
    using Xamarin.Forms;
    using ZenriDex.Controls;
    
    
    public partial class SmartWidgets : global::Xamarin.Forms.ContentPage {
        private sealed partial class hm {
            internal object LoadDataTemplate() {
                Xamarin.Forms.StackLayout stackLayout = new Xamarin.Forms.StackLayout() {
                    Spacing = 0D,
                    Padding = new Xamarin.Forms.Thickness(0D),
                };
                Xamarin.Forms.Frame nameFrame = new Xamarin.Forms.Frame();
                nameFrame.Margin = new Xamarin.Forms.Thickness(21d, 5d);
                nameFrame.Style = (Xamarin.Forms.Style)FindResource("DraggableFrameDtyle");
                nameFrame.SetBinding(Xamarin.Forms.VisualElement.IsEnabledProperty, new Xamarin.Forms.Binding("IsDisabled",
                        converter: (Xamarin.Forms.IValueConverter)FindResource("InverseBoolConverter")));
                nameFrame.SetValue(Xamarin.Forms.Grid.RowProperty, 1);
                Xamarin.Forms.Grid grid = new Xamarin.Forms.Grid();
                grid.Margin = new Xamarin.Forms.Thickness(0);
                grid.ColumnDefinitions = new Xamarin.Forms.ColumnDefinitionCollection {
                    new Xamarin.Forms.ColumnDefinition { Width = Xamarin.Forms.GridLength.Auto },
                    new Xamarin.Forms.ColumnDefinition { Width = Xamarin.Forms.GridLength.Auto },
                    new Xamarin.Forms.ColumnDefinition { Width = Xamarin.Forms.GridLength.Star },
                };
                grid.ColumnSpacing = 12d;
                grid.Padding = new Xamarin.Forms.Thickness(0, 6);
                Xamarin.Forms.Image image = new Xamarin.Forms.Image();
                image.SetValue(Xamarin.Forms.Grid.ColumnProperty, 0);
                image.HeightRequest = 24d;
                image.WidthRequest = 24d;
                image.HorizontalOptions = Xamarin.Forms.LayoutOptions.Start;
                image.VerticalOptions = Xamarin.Forms.LayoutOptions.Center;
                Xamarin.Forms.FontImageSource fontImageSource = new Xamarin.Forms.FontImageSource();
                fontImageSource.FontFamily = (string)FindResource("FontAwesomeFontFamily");
                fontImageSource.Glyph = (string)FindResource("AddGlyph");
                fontImageSource.Size = 24d;
                fontImageSource.SetDynamicResource(Xamarin.Forms.FontImageSource.ColorProperty, "Gray3");
                image.Source = fontImageSource;
                grid.Children.Add(image);
                ZenriDex.Controls.TintedImage tintedImage = new ZenriDex.Controls.TintedImage();
                tintedImage.SetValue(Xamarin.Forms.Grid.ColumnProperty, 1);
                tintedImage.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, new Xamarin.Forms.Binding("ImageSource",
                        converter: (Xamarin.Forms.IValueConverter)FindResource("stringToSvgImageSourceConverter")));
                tintedImage.Style = (Xamarin.Forms.Style)FindResource("PrimaryColorListItemLegendImageStyle");
                grid.Children.Add(tintedImage);
                Xamarin.Forms.Label label = new Xamarin.Forms.Label();
                label.SetValue(Xamarin.Forms.Grid.ColumnProperty, 2);
                label.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("Title"));
                label.Style = (Xamarin.Forms.Style)FindResource("ListeItemHeaderLabelStyle");
                grid.Children.Add(label);
                nameFrame.Content = grid;
                stackLayout.Children.Add(nameFrame);
                Xamarin.Forms.BoxView separator = new Xamarin.Forms.BoxView();
                separator.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, new Xamarin.Forms.Binding("SeparatorVisible"));
                separator.Style = (Xamarin.Forms.Style)FindResource("SeparatorBoxViewStyle");
                stackLayout.Children.Add(separator);
                return stackLayout;
            }

            private object FindResource(string key) {
                if (parentValues != null) {
                    foreach (object parent in parentValues) {
                        if (parent is Xamarin.Forms.VisualElement element && element.Resources != null
                            && element.Resources.TryGetValue(key, out object value)) {
                            return value;
                        }
                    }
                }
                if (Xamarin.Forms.Application.Current != null
                    && Xamarin.Forms.Application.Current.Resources != null
                    && Xamarin.Forms.Application.Current.Resources.TryGetValue(key, out object appValue)) {
                    return appValue;
                }
                return null;
            }
        }
    }
}

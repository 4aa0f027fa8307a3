using System.Collections.Generic;
using ZenriDex.Controls;
using ZenriDex.Helper;
using Xamarin.Forms;

namespace ZenriDex.Views.Geofencing {
    public partial class ManageLocationPage {

        private sealed partial class OtherPhoneItemTemplate {

            internal object LoadDataTemplate() {
                var frame = new Frame();
                global::Xamarin.Forms.Internals.NameScope.SetNameScope(frame, new global::Xamarin.Forms.Internals.NameScope());
                frame.Padding = new Thickness(0);
                frame.Style = (Style)FindStaticResource("ListItemContainerFrameStyle");

                var grid = new Grid();
                grid.Style = (Style)FindStaticResource("ImageHeaderAndArrowContainerGridStyle");
                grid.Margin = new Thickness(12, 6);

                var deleteImage = new TintedImage();
                Grid.SetColumn(deleteImage, 0);
                deleteImage.Source = ResolveImage("delete_not_filled.svg");
                deleteImage.Style = (Style)FindStaticResource("UserControlLeftMarginIconStyle");
                deleteImage.SetDynamicResource(TintedImage.TintColorProperty, "RedAlert");
                var deleteTap = new TapGestureRecognizer();
                deleteTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DeletePhone", source: FindReference("OtherPhonesLayout")));
                deleteTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                deleteImage.GestureRecognizers.Add(deleteTap);
                grid.Children.Add(deleteImage);

                var textLayout = new StackLayout();
                Grid.SetColumn(textLayout, 1);
                textLayout.Style = (Style)FindStaticResource("VerticalCenteredStackLayoutStyle");
                var textTap = new TapGestureRecognizer();
                textTap.NumberOfTapsRequired = 1;
                textTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.OtherPhoneSelectedCommand", source: FindReference("OtherPhonesLayout")));
                textTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                textLayout.GestureRecognizers.Add(textTap);

                var nameLabel = new Label();
                nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
                nameLabel.Style = (Style)FindStaticResource("ListeItemHeaderSmallerFontLabelStyle");
                textLayout.Children.Add(nameLabel);

                var statusLabel = new Label();
                statusLabel.SetBinding(Label.TextProperty, new Binding("PhoneStatus"));
                statusLabel.Style = (Style)FindStaticResource("ListeItemSubtextLabelStyle");
                textLayout.Children.Add(statusLabel);
                grid.Children.Add(textLayout);

                var arrowImage = new TintedImage();
                Grid.SetColumn(arrowImage, 2);
                arrowImage.Source = ResolveImage("list_arrowright.svg");
                arrowImage.Style = (Style)FindStaticResource("ArrowGrayColorListItemArrowImageStyle");
                var arrowTap = new TapGestureRecognizer();
                arrowTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.OtherPhoneSelectedCommand", source: FindReference("OtherPhonesLayout")));
                arrowTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                arrowImage.GestureRecognizers.Add(arrowTap);
                grid.Children.Add(arrowImage);

                frame.Content = grid;
                return frame;
            }

            private object FindStaticResource(string key) {
                foreach (var parent in parentValues) {
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                        return value;
                }
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                    return appValue;
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }

            private object FindReference(string name) {
                foreach (var parent in parentValues) {
                    if (parent is BindableObject bindable) {
                        var scope = global::Xamarin.Forms.Internals.NameScope.GetNameScope(bindable);
                        var found = scope?.FindByName(name);
                        if (found != null)
                            return found;
                    }
                }
                throw new KeyNotFoundException($"Can not find the object referenced by {name}");
            }

            private static ImageSource ResolveImage(string source) {
                var extension = new ImageResolverExtension { Source = source };
                return (ImageSource)((global::Xamarin.Forms.Xaml.IMarkupExtension)extension).ProvideValue(new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider());
            }
        }
    }
}

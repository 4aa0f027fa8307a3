using System;
using Xamarin.Forms;

namespace ZenriDex.Views
{
    public partial class LoginPageV2 : ContentPage
    {
        private static Style FindStyle(LoginPageV2 page, string key)
        {
            if (page != null && page.Resources != null && page.Resources.TryGetValue(key, out var value))
            {
                return (Style)value;
            }

            return (Style)Application.Current.Resources[key];
        }

        private sealed partial class TextSlideTemplate
        {
            internal object LoadDataTemplate()
            {
                var grid = new Grid
                {
                    Style = FindStyle(root, "VerticalHorizontalFilledPaddedGrid"),
                    RowDefinitions = new RowDefinitionCollection
                    {
                        new RowDefinition { Height = new GridLength(7, GridUnitType.Star) },
                        new RowDefinition { Height = new GridLength(2, GridUnitType.Star) }
                    }
                };

                var scrollView = new ScrollView
                {
                    Margin = new Thickness(20, 0),
                    VerticalScrollBarVisibility = ScrollBarVisibility.Never
                };

                var headerWhiteStackLayout = new StackLayout
                {
                    Margin = new Thickness(0, 0, 0, 20),
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    BackgroundColor = Color.Black
                };

                var label = new Label
                {
                    Style = FindStyle(root, "LoginWhiteHeaderUpperItemStyle")
                };
                label.SetBinding(Label.TextProperty, "Title");
                headerWhiteStackLayout.Children.Add(label);

                var content = new StackLayout();
                content.Children.Add(headerWhiteStackLayout);

                var texts = new StackLayout
                {
                    Style = FindStyle(root, "TransparentListViewStyle"),
                    Spacing = 30,
                    BackgroundColor = Color.Transparent
                };
                texts.SetBinding(BindableLayout.ItemsSourceProperty, "Texts");
                texts.HorizontalOptions = LayoutOptions.Center;
                texts.VerticalOptions = LayoutOptions.Center;

                var itemTemplate = new TextLineTemplate { root = root };
                BindableLayout.SetItemTemplate(texts, new DataTemplate(new Func<object>(itemTemplate.LoadDataTemplate)));

                content.Children.Add(texts);
                scrollView.Content = content;
                grid.Children.Add(scrollView);
                return grid;
            }

            internal sealed class TextLineTemplate
            {
                internal LoginPageV2 root;

                internal object LoadDataTemplate()
                {
                    var stackLayout = new StackLayout
                    {
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Center,
                        BackgroundColor = Color.White
                    };

                    var label = new Label();
                    label.SetBinding(Label.TextProperty, ".");
                    label.TextTransform = TextTransform.Uppercase;
                    label.TextColor = Color.Black;
                    label.Style = FindStyle(root, "Bold20");
                    label.Margin = new Thickness(3);
                    label.VerticalOptions = LayoutOptions.Center;
                    label.HorizontalOptions = LayoutOptions.Start;

                    stackLayout.Children.Add(label);
                    return stackLayout;
                }
            }
        }

        private sealed partial class SlideTemplate
        {
            internal object[] parentValues;
            internal LoginPageV2 root;
        }
    }
}

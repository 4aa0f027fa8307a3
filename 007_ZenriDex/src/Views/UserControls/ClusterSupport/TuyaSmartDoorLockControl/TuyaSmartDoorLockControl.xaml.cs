/*
 * Builds a door lock panel entirely in code, with three stacked sections: online passwords, remote
 * unlock and offline passwords. Each section uses shared helpers for a styled card frame, a padded
 * inner stack and tappable arrow rows, and gets styles, translated text and images through three
 * static lookups. No data is written into the controls here. Visibility, the remaining-time text
 * and every tap command are bindings, resolved against whatever BindingContext the control
 * inherits later, so each binding path must match a property name on that context.
 */
using ZenriDex.Controls;
using ZenriDex.Helper;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.TuyaSmartDoorLockControl
{
    public partial class TuyaSmartDoorLockControl : StackLayout
    {
        /// <summary>
        /// The whole visual tree is built once, here, so the control is complete before any
        /// BindingContext arrives.
        /// </summary>
        public TuyaSmartDoorLockControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sections are added in display order. Margin, Padding and Spacing are set as local
        /// values, which in Xamarin.Forms win over any setters in the container style. Spacing is
        /// zero, so the gaps between sections come only from their own styles and margins.
        /// </summary>
        private void InitializeComponent()
        {
            Style = GetStyle("ContainerStackLayoutStyle");
            Margin = new Thickness(0, 8, 0, 0);
            Padding = new Thickness(16, 0, 16, 8);
            Spacing = 0;

            Children.Add(CreateOnlinePasswordSection());
            Children.Add(CreateRemoteUnlockSection());
            Children.Add(CreateOfflinePasswordSection());
        }

        /// <summary>
        /// The container has no visibility binding, so this section always shows. The card holds
        /// the guests-password arrow row and, when allowed, a dynamic-password row with its own
        /// tappable create label.
        /// </summary>
        private View CreateOnlinePasswordSection()
        {
            var container = new StackLayout();
            container.Style = GetStyle("ItemWithHintContainerNoPaddingStackLayoutStyle");

            var titleLabel = new Label();
            titleLabel.Text = Translate("doorlock_online_password_title");
            titleLabel.Style = GetStyle("ListeItemHeaderLabelStyle");
            titleLabel.Margin = new Thickness(4, 0);
            titleLabel.SetDynamicResource(Label.TextColorProperty, "primary_color");
            container.Children.Add(titleLabel);

            var descriptionLabel = new Label();
            descriptionLabel.Text = Translate("doorlock_online_password_description");
            descriptionLabel.Style = GetStyle("ListeItemHintLabelStyle");
            container.Children.Add(descriptionLabel);

            var frame = CreateCardFrame();
            var content = CreateCardContent();

            content.Children.Add(CreateArrowRow("tuya_door_lock_guests_password_title", "GuestsPasswordCommand"));

            var separator = new BoxView();
            separator.Style = GetStyle("CardViewSeparatorStyle");
            separator.Margin = new Thickness(0, 16);
            // The separator and the dynamic row below bind to the same IsDynamicPasswordVisible
            // path, so they appear and disappear together. Otherwise a lone divider would be left
            // under the guests row.
            separator.SetBinding(VisualElement.IsVisibleProperty, "IsDynamicPasswordVisible");
            content.Children.Add(separator);

            var dynamicPasswordRow = new StackLayout();
            dynamicPasswordRow.Style = GetStyle("BaseHorizontalStackLayoutStyle");
            dynamicPasswordRow.SetBinding(VisualElement.IsVisibleProperty, "IsDynamicPasswordVisible");

            // The Star column takes whatever width the Auto column leaves after sizing to the
            // create label. A long subtitle then wraps inside column 0 instead of pushing the
            // create label off the card.
            var grid = new Grid();
            grid.HorizontalOptions = LayoutOptions.FillAndExpand;
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var textStack = new StackLayout();
            textStack.Orientation = StackOrientation.Vertical;
            textStack.Margin = new Thickness(0, 0, 5, 0);
            Grid.SetColumn(textStack, 0);

            var dynamicTitleLabel = new Label();
            dynamicTitleLabel.Text = Translate("tuya_door_lock_dynamic_password_title");
            dynamicTitleLabel.Style = GetStyle("ListeItemHeaderLabelStyle");
            dynamicTitleLabel.Margin = new Thickness(0, 4, 0, 0);
            textStack.Children.Add(dynamicTitleLabel);

            var dynamicSubTitleLabel = new Label();
            dynamicSubTitleLabel.Text = Translate("tuya_door_lock_dynamic_password_sub_title");
            dynamicSubTitleLabel.SetDynamicResource(Label.TextColorProperty, "subcaption_text_color");
            dynamicSubTitleLabel.Style = GetStyle("ListItemCardDescriptionLabelStyle");
            dynamicSubTitleLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            // This local font size overrides any size the style assigned above, and the negative
            // top margin pulls the subtitle up against the title.
            dynamicSubTitleLabel.FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label));
            dynamicSubTitleLabel.Margin = new Thickness(0, -6, 0, 0);
            dynamicSubTitleLabel.LineBreakMode = LineBreakMode.WordWrap;
            textStack.Children.Add(dynamicSubTitleLabel);

            grid.Children.Add(textStack);

            var createLabel = new Label();
            Grid.SetColumn(createLabel, 1);
            createLabel.VerticalTextAlignment = TextAlignment.Center;
            createLabel.Text = Translate("tuya_door_lock_dynamic_password_create");
            createLabel.Style = GetStyle("ListeItemTelemetryLabelStyle");
            // Only the create label carries a gesture, so taps elsewhere in this row do nothing.
            // The arrow rows differ, since their whole row is tappable.
            var createTap = new TapGestureRecognizer();
            createTap.SetBinding(TapGestureRecognizer.CommandProperty, "CreateCommand");
            createLabel.GestureRecognizers.Add(createTap);
            grid.Children.Add(createLabel);

            dynamicPasswordRow.Children.Add(grid);
            content.Children.Add(dynamicPasswordRow);

            frame.Content = content;
            container.Children.Add(frame);
            return container;
        }

        /// <summary>
        /// The whole section is hidden unless HasRemoteUnlockRequested is true. The gesture sits on
        /// the card's content stack, so a tap anywhere inside the padded card runs
        /// RemoteUnlockCommand.
        /// </summary>
        private View CreateRemoteUnlockSection()
        {
            var container = new StackLayout();
            container.Style = GetStyle("ItemWithHintContainerNoPaddingStackLayoutStyle");
            container.SetBinding(VisualElement.IsVisibleProperty, "HasRemoteUnlockRequested");

            var frame = CreateCardFrame();
            var content = CreateCardContent();

            var remoteUnlockTap = new TapGestureRecognizer();
            remoteUnlockTap.SetBinding(TapGestureRecognizer.CommandProperty, "RemoteUnlockCommand");
            content.GestureRecognizers.Add(remoteUnlockTap);

            // There are three columns: text fills the remaining width, then the remaining time,
            // then the arrow. The two Auto columns size to their content, and each gap between
            // columns is 10.
            var grid = new Grid();
            grid.ColumnSpacing = 10;
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var textStack = new StackLayout();
            Grid.SetColumn(textStack, 0);
            textStack.Orientation = StackOrientation.Vertical;
            textStack.VerticalOptions = LayoutOptions.Center;
            textStack.HorizontalOptions = LayoutOptions.StartAndExpand;

            var titleLabel = new Label();
            titleLabel.Text = Translate("tuya_door_lock_remote_unlock");
            titleLabel.Style = GetStyle("ListeItemHeaderLabelStyle");
            titleLabel.Margin = new Thickness(0, 4, 0, 0);
            titleLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
            textStack.Children.Add(titleLabel);

            var infoLabel = new Label();
            infoLabel.Text = Translate("tuya_door_lock_remote_unlock_info");
            infoLabel.SetDynamicResource(Label.TextColorProperty, "subcaption_text_color");
            infoLabel.Style = GetStyle("ListItemCardDescriptionLabelStyle");
            infoLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
            infoLabel.VerticalOptions = LayoutOptions.CenterAndExpand;
            infoLabel.FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label));
            infoLabel.Margin = new Thickness(0, -6, 0, 0);
            infoLabel.LineBreakMode = LineBreakMode.WordWrap;
            textStack.Children.Add(infoLabel);

            grid.Children.Add(textStack);

            var remainingTimeLabel = new Label();
            Grid.SetColumn(remainingTimeLabel, 1);
            // Only this label's text is bound, so the shown time changes whenever the bound
            // RemainingTime property raises a change notification.
            remainingTimeLabel.SetBinding(Label.TextProperty, "RemainingTime");
            remainingTimeLabel.Style = GetStyle("CaptionValueLabelStyle");
            remainingTimeLabel.HorizontalOptions = LayoutOptions.End;
            // NoWrap keeps the time on one line. Its Auto column widens to fit it, which narrows
            // the Star column and makes the info text wrap sooner.
            remainingTimeLabel.LineBreakMode = LineBreakMode.NoWrap;
            grid.Children.Add(remainingTimeLabel);

            var arrowImage = new TintedImage();
            Grid.SetColumn(arrowImage, 2);
            arrowImage.Source = ResolveImage("list_arrowright.svg");
            arrowImage.Style = GetStyle("ArrowGrayColorListItemArrowImageStyle");
            arrowImage.HorizontalOptions = LayoutOptions.End;
            grid.Children.Add(arrowImage);

            content.Children.Add(grid);
            frame.Content = content;
            container.Children.Add(frame);
            return container;
        }

        /// <summary>
        /// The section's visibility depends on IsOfflinePasswordsSupported. Inside, both code rows
        /// and the separator between them have no bindings of their own, so they always show
        /// together.
        /// </summary>
        private View CreateOfflinePasswordSection()
        {
            var container = new StackLayout();
            container.Style = GetStyle("ItemWithHintContainerNoPaddingStackLayoutStyle");
            container.SetBinding(VisualElement.IsVisibleProperty, "IsOfflinePasswordsSupported");

            var titleLabel = new Label();
            titleLabel.Text = Translate("doorlock_offline_password_title");
            titleLabel.Style = GetStyle("ListeItemHeaderLabelStyle");
            titleLabel.Margin = new Thickness(4, 0);
            titleLabel.SetDynamicResource(Label.TextColorProperty, "primary_color");
            container.Children.Add(titleLabel);

            var descriptionLabel = new Label();
            descriptionLabel.Text = Translate("doorlock_offline_password_description");
            descriptionLabel.Style = GetStyle("ListeItemHintLabelStyle");
            container.Children.Add(descriptionLabel);

            var frame = CreateCardFrame();
            var content = CreateCardContent();

            content.Children.Add(CreateArrowRow("tuya_door_lock_offline_password_one_time_code", "OneTimeCodeCommand"));

            var separator = new BoxView();
            separator.Style = GetStyle("CardViewSeparatorStyle");
            separator.Margin = new Thickness(0, 16);
            content.Children.Add(separator);

            content.Children.Add(CreateArrowRow("tuya_door_lock_offline_password_time_limited_code", "TimeLimitedCodeCommand"));

            frame.Content = content;
            container.Children.Add(frame);
            return container;
        }

        /// <summary>
        /// The negative top padding moves the frame's content up by one unit. IsClippedToBounds
        /// cuts off any child drawing outside the frame.
        /// </summary>
        private static Frame CreateCardFrame()
        {
            var frame = new Frame();
            frame.Style = GetStyle("BaseFrameStyle");
            frame.Padding = new Thickness(0, -1, 0, 0);
            frame.IsClippedToBounds = true;
            return frame;
        }

        /// <summary>
        /// The 16 padding on every side gives all three cards the same inner inset around their
        /// rows.
        /// </summary>
        private static StackLayout CreateCardContent()
        {
            var content = new StackLayout();
            content.Style = GetStyle("BaseStackLayoutStyle");
            content.Padding = new Thickness(16);
            return content;
        }

        /// <summary>
        /// The row holds a label followed by an arrow image, and the gesture covers the whole row.
        /// commandPath is a binding path, not a command. If the inherited context has no such
        /// property, the binding leaves Command null and taps do nothing.
        /// </summary>
        private static StackLayout CreateArrowRow(string titleKey, string commandPath)
        {
            var row = new StackLayout();
            row.Style = GetStyle("BaseHorizontalStackLayoutStyle");
            var tap = new TapGestureRecognizer();
            // Each call creates its own TapGestureRecognizer, so two rows built with different
            // paths never share a command.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
            row.GestureRecognizers.Add(tap);

            var label = new Label();
            label.Text = Translate(titleKey);
            label.Style = GetStyle("ListeItemHeaderLabelStyle");
            row.Children.Add(label);

            var arrowImage = new TintedImage();
            arrowImage.Source = ResolveImage("list_arrowright.svg");
            arrowImage.Style = GetStyle("ArrowGrayColorListItemArrowImageStyle");
            row.Children.Add(arrowImage);

            return row;
        }

        /// <summary>
        /// Styles come from the application-wide ResourceDictionary, so Application.Current must
        /// already exist when the control is built. A missing key makes the indexer throw, and a
        /// non-Style value makes the cast throw.
        /// </summary>
        private static Style GetStyle(string key)
        {
            return (Style)Application.Current.Resources[key];
        }

        /// <summary>
        /// The XAML markup extension is used directly, with a null service provider. The result is
        /// assigned as a plain string, so each label keeps the text from build time.
        /// </summary>
        private static string Translate(string key)
        {
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }

        /// <summary>
        /// Uses the same direct ProvideValue pattern as Translate, with the image name set as
        /// Source. The result is cast to ImageSource, so any other returned type throws.
        /// </summary>
        private static ImageSource ResolveImage(string source)
        {
            return (ImageSource)new ImageResolverExtension { Source = source }.ProvideValue(null);
        }
    }
}

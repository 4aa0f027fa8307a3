/*
 * A row of the rule wizard's check or action list. It holds the check (CheckModel) or action
 * (ActionModel) it shows and lays out Content, inside a frame unless DisableFrame is set.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    /// <summary>
    /// Each change of Content or DisableFrame rebuilds the children, so the row holds at most one
    /// child.
    /// </summary>
    public class CheckView : StackLayout
    {
        /// <summary>
        /// Setting Content to the value it already has raises no change, so no rebuild happens.
        /// </summary>
        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(View), typeof(CheckView),
                propertyChanged: (b, o, n) => ((CheckView)b).UpdateChildren());

        public static readonly BindableProperty DisableFrameProperty =
            BindableProperty.Create(nameof(DisableFrame), typeof(bool), typeof(CheckView), false,
                propertyChanged: (b, o, n) => ((CheckView)b).UpdateChildren());

        /// <summary>
        /// CheckModel and ActionModel have no change callback. They only hold a value and never
        /// affect the layout.
        /// </summary>
        public static readonly BindableProperty CheckModelProperty =
            BindableProperty.Create(nameof(CheckModel), typeof(object), typeof(CheckView));

        public static readonly BindableProperty ActionModelProperty =
            BindableProperty.Create(nameof(ActionModel), typeof(object), typeof(CheckView));

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        public bool DisableFrame
        {
            get => (bool)GetValue(DisableFrameProperty);
            set => SetValue(DisableFrameProperty, value);
        }

        public object CheckModel
        {
            get => GetValue(CheckModelProperty);
            set => SetValue(CheckModelProperty, value);
        }

        public object ActionModel
        {
            get => GetValue(ActionModelProperty);
            set => SetValue(ActionModelProperty, value);
        }

        /// <summary>
        /// Clears first, so a rebuild never adds a second copy. With Content null the row stays
        /// empty. Otherwise Content is added bare when DisableFrame is true, or wrapped in a frame
        /// without a shadow.
        /// </summary>
        private void UpdateChildren()
        {
            Children.Clear();
            if (Content != null)
            {
                Children.Add(DisableFrame ? Content : new Frame { HasShadow = false, Content = Content });
            }
        }
    }
}

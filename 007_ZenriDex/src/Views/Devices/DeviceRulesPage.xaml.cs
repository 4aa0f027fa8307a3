/*
 * Shows one device's rules by creating a view model from the device id and passing page lifecycle,
 * menu, switch, swipe and scroll events to it. Every handler reaches that view model by casting
 * BindingContext.
 */
using ZenriDex.ViewModels;
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.CommunityToolkit.ObjectModel;
using ZenriDex.Controls;
using ZenriDex.Models;
using static ZenriDex.Helper.Constants;

namespace ZenriDex.Views.Devices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceRulesPage : ContentPage
    {
        public DeviceRulesPage(string deviceId, string title)
        {
            InitializeComponent();
            // The handlers below cast BindingContext to this type, so assigning another object
            // would make them throw.
            BindingContext = new RulesPageViewModel(deviceId);
            Title = title;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((RulesPageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((RulesPageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }

        public void OnDelete(object sender, EventArgs e)
        {
            MenuItem item = (MenuItem)sender;
            ((RulesPageViewModel)BindingContext).RemoveRule(item);
        }

        public void OnItemToggled(object sender, ToggledEventArgs e)
        {
            // If the switch's binding context is not a RuleModel, ToggleRule receives null.
            Switch _switch = (Switch)sender;
            ((RulesPageViewModel)BindingContext).ToggleRule(_switch.BindingContext as RuleModel, e.Value);
        }


        /// <summary>
        /// Closes every other swipe view among the list's direct children, so at most one row stays
        /// open.
        /// </summary>
        void SwipeView_SwipeStarted(System.Object sender, Xamarin.Forms.SwipeStartedEventArgs e)
        {
            for (int i = 0; i < list.Children.Count; i++)
            {
                // This is an exact type match, so subclasses are not closed.
                if (list.Children[i].GetType() == typeof(DALROFENSwipeView))
                {
                    if ((object)(list.Children[i] as DALROFENSwipeView) != sender)
                        (list.Children[i] as DALROFENSwipeView).Close();
                }
            }
        }

        /// <summary>
        /// Forwards the slider event unchanged to the view model.
        /// </summary>
        void CustomScrollView_Callback(object sender, SliderEvent e)
        {
            ((RulesPageViewModel)BindingContext).SetSwipeState(e);
        }

    }

}

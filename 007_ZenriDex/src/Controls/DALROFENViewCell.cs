/*
 * Each time the cell appears, it subscribes a handler to its content view's measure-invalidated
 * event and lays that view out again within its current bounds, so its children are re-positioned
 * on every appearance. Disappearing removes the same handler.
 */
using System;
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class DALROFENViewCell : ViewCell
    {
        public DALROFENViewCell()
        {
        }
        
        protected override void OnAppearing()
        {
            base.OnAppearing();

            //called everytime ViewCell appears, add handler here
            View.MeasureInvalidated += View_MeasureInvalidated;

            //Force re-layout of all children
            View.Layout(View.Bounds);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            //Called everytime ViewCell disappears, remove handler here
            View.MeasureInvalidated -= View_MeasureInvalidated;
        }

        void View_MeasureInvalidated(object sender, EventArgs e)
        {
        }
    }
}

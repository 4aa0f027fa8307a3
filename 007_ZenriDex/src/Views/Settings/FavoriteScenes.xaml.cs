using ZenriDex.ViewModels.Settings;
using ZenriDex.Views.Home;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FavoriteScenes : ContentPage
    {
        void DragGestureRecognizer_DragStarting(System.Object sender, Xamarin.Forms.DragStartingEventArgs e)
        {
        }

        void DropGestureRecognizer_Drop(System.Object sender, Xamarin.Forms.DropEventArgs e)
        {
        }

        void DragGestureRecognizer_DragStarting_1(System.Object sender, Xamarin.Forms.DragStartingEventArgs e) => FavoritescenesCollectionView_DragStarting(sender, e);
        void DropGestureRecognizer_Drop_1(System.Object sender, Xamarin.Forms.DropEventArgs e) => FavoritescenesCollectionView_Drop(sender, e);

        
        void FavoritescenesCollectionView_DropCompleted(System.Object sender, Xamarin.Forms.DropCompletedEventArgs e)
        {
            (BindingContext as FavoriteScenesViewModel).SaveScenesCommand.Execute( (BindableLayout.GetItemsSource(FavoritescenesCollectionView) as IList) );
        }

        void FavoritescenesCollectionView_DragOver(System.Object sender, Xamarin.Forms.DragEventArgs e)
        {
            if (BindableLayout.GetItemsSource(FavoritescenesCollectionView) is IList && BindableLayout.GetItemsSource(otherScenesColletionView) is IList)
            {
                var indexTo = BindableLayout.GetItemsSource(FavoritescenesCollectionView).OfType<object>().ToList().IndexOf((sender as BindableObject).BindingContext as object);

                if ( BindableLayout.GetItemsSource(FavoritescenesCollectionView).OfType<object>().Count() > 1 )
                    ShowDragNDropHint(FavoritescenesCollectionView, indexTo, DropHint.DropHintMode.Push, true);
                else
                    ShowDragNDropHint(FavoritescenesCollectionView, -1, DropHint.DropHintMode.Push);
            }
        }

        void FavoritescenesCollectionView_DragStarting(System.Object sender, Xamarin.Forms.DragStartingEventArgs e)
        {
            if (BindableLayout.GetItemsSource(FavoritescenesCollectionView) is IList && BindableLayout.GetItemsSource(otherScenesColletionView) is IList)
                e.Data.Properties["Favorite"] = true;
            else
                e.Cancel = true;
        }

        void otherScenesColletionView_DropCompleted(System.Object sender, Xamarin.Forms.DropCompletedEventArgs e)
        {
            (BindingContext as FavoriteScenesViewModel).SaveScenesCommand.Execute((BindableLayout.GetItemsSource(FavoritescenesCollectionView) as IList));
        }

        void otherScenesColletionView_DragOver(System.Object sender, Xamarin.Forms.DragEventArgs e)
        {
            if (BindableLayout.GetItemsSource(FavoritescenesCollectionView) is IList && BindableLayout.GetItemsSource(otherScenesColletionView) is IList)
            {
                var indexTo = BindableLayout.GetItemsSource(otherScenesColletionView).OfType<object>().ToList().IndexOf((sender as BindableObject).BindingContext as object);

                if (BindableLayout.GetItemsSource(otherScenesColletionView).OfType<object>().Count() > 1)
                    ShowDragNDropHint(otherScenesColletionView, indexTo, DropHint.DropHintMode.Push, true);
                else
                    ShowDragNDropHint(otherScenesColletionView, -1, DropHint.DropHintMode.Push);
            }
        }

        void otherScenesColletionView_DragStarting(System.Object sender, Xamarin.Forms.DragStartingEventArgs e)
        {
            e.Data.Properties["Favorite"] = false;
        }

        void otherScenesColletionView_Drop(System.Object sender, Xamarin.Forms.DropEventArgs e)
        {
            // Enable reordering item at the same list
            if ( !(bool)e.Data.Properties["Favorite"] && BindableLayout.GetItemsSource(otherScenesColletionView).OfType<object>().Count() > 1 )
            {
                int indexTo = BindableLayout.GetItemsSource(otherScenesColletionView).OfType<object>().ToList().IndexOf((sender as BindableObject).BindingContext as object);

                (BindableLayout.GetItemsSource(otherScenesColletionView) as IList).Add(e.Data.Properties["ItemObject"]);
                (BindableLayout.GetItemsSource(otherScenesColletionView) as IList).Move(BindableLayout.GetItemsSource(otherScenesColletionView).OfType<object>().Count() - 1, indexTo);
            }
        }

        void FavoritescenesCollectionView_Drop(System.Object sender, Xamarin.Forms.DropEventArgs e)
        {
            // Move to the other list is only supported when the target list contains at least 2 items
            if (BindableLayout.GetItemsSource(FavoritescenesCollectionView).OfType<object>().Count() > 1)
            {
                int indexTo = BindableLayout.GetItemsSource(FavoritescenesCollectionView).OfType<object>().ToList().IndexOf((sender as BindableObject).BindingContext as object);

                var data = e.Data.Properties["ItemObject"];

                // Favorite to Other List
                if ( (bool)e.Data.Properties["Favorite"] )
                {

                    BindableLayout.GetItemsSource(FavoritescenesCollectionView).OfType<List<object>>().ToList().Remove(data as List<object>);
                    BindableLayout.GetItemsSource(otherScenesColletionView).OfType<List<object>>().ToList().Add(data as List<object>);
                }
                // Other to Favorit List
                else
                {
                    initialDragRow = -1;
                    BindableLayout.GetItemsSource(otherScenesColletionView).OfType<List<object>>().ToList().Remove(data as List<object>);
                    BindableLayout.GetItemsSource(FavoritescenesCollectionView).OfType<List<object>>().ToList().Add(data as List<object>);
                }

                if ((data as HomeViewModel.Scene).Age > TimeSpan.FromHours(12))
                    (BindableLayout.GetItemsSource(otherScenesColletionView) as IList).Add(data );

                (BindableLayout.GetItemsSource(FavoritescenesCollectionView) as IList).Move(BindableLayout.GetItemsSource(FavoritescenesCollectionView).OfType<object>().ToList().IndexOf(data), indexTo);

                // Hide upper separator
                otherScenesSeperatorfCollectionViewMargin.Padding = new Thickness(0);
            }
            else
            {
                (sender as Grid).Background = new Xamarin.Forms.SolidColorBrush( (Color)Application.Current.Resources["Color"] );

                if ( !(bool)e.Data.Properties["Favorite"] )
                    otherScenesSeperatorfCollectionViewMargin.Padding = new Thickness(0);
                else
                    FavoriteSeperatorfCollectionViewMargin.Padding = new Thickness(0);
            }
        }
    }
}

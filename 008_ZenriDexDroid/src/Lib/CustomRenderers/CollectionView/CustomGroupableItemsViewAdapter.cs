/*
 * The collection view adapter CustomCollectionViewRenderer uses for items sources that batch
 * their change notifications.
 */
using System;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace ZenriDex.Droid.Lib.CustomRenderers.CollectionView
{
    public class CustomGroupableItemsViewAdapter : GroupableItemsViewAdapter<GroupableItemsView, IGroupableItemsViewSource>
    {
        public CustomGroupableItemsViewAdapter(GroupableItemsView groupableItemsView, Func<View, Context, ItemContentView> createView = null)
            : base(groupableItemsView, createView)
        {
        }
    }
}

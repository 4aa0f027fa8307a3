/*
 * Uses CustomGroupableItemsViewAdapter when the collection view's items source implements
 * ICollectionBatchNotifier, so that adapter handles batched change notifications; any other source
 * gets the default adapter.
 */
using Android.Content;
using ZenriDex.Helper;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace ZenriDex.Droid.Lib.CustomRenderers.CollectionView
{
    public class CustomCollectionViewRenderer : CollectionViewRenderer
    {
        public CustomCollectionViewRenderer(Context context) : base(context)
        {

        }

        protected override GroupableItemsViewAdapter<GroupableItemsView, IGroupableItemsViewSource> CreateAdapter()
        {
            // The check runs only when an adapter is created, against the items source set at that
            // moment.
            if (ItemsView.ItemsSource is ICollectionBatchNotifier)
            {
                return new CustomGroupableItemsViewAdapter(ItemsView, null);
            }

            return base.CreateAdapter();
        }
    }
}

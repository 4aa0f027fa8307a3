/*
 * Each child document becomes a Snapshots row marked pending. When the page becomes active, one
 * URL template is fetched, and every row with a video key gets its own URL and loses its pending
 * flag. Rows without a key, or all rows when no template comes back, stay pending. Watch pushes a
 * video page with the row's URL; Close pops the modal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using ZenriDex.Data.History;
using ZenriDex.Models.Responses;
using ZenriDex.Views;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    // The camera snapshots of an alert: one row per child document; a row whose clip is known (its video key
    // filled into the URL template of WS getVideoUrl) can be watched.
    public class SnapshotsPopupPageViewModel : ViewModelBase
    {
        private readonly INavigation navigation;

        public SnapshotsPopupPageViewModel(List<ChildDocument> childDocuments, string ruleId, INavigation navigation)
        {
            this.navigation = navigation;
            // The row's camera name is taken from the document's string value, and its video key
            // from the document's video field.
            ListOfSnapshots = childDocuments.Select(doc => new Snapshots
            {
                cameraName = doc.val_string,
                cameraStatus = Helper.Helper.GetLocalizedString("alert_page_camera_status"),
                cameraPendingStatus = true,
                cameraImage = Helper.Helper.GetSvgImageSource("di_camera.svg"),
                snapshotId = doc.id,
                mp4SnapshotKey = doc.video
            }).ToList();
            ClosePopup = new Command(async () => await navigation.PopModalAsync());
            WatchCommand = new Command<Snapshots>(async snapshot => await navigation.PushAsync(
                new PlayVideoPage(snapshot.mp4SnapshotUrl, Helper.Helper.GetLocalizedString("alert_page_camera_title"))));
        }

        public List<Snapshots> ListOfSnapshots { get; }
        public ICommand ClosePopup { get; }
        public ICommand WatchCommand { get; }

        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            try
            {
                // A single call serves all rows; the same template is filled in once per key.
                var response = await DependencyService.Get<IHistoryService>().GetVideoUrl();
                foreach (var snapshot in ListOfSnapshots.Where(s => !string.IsNullOrEmpty(s.mp4SnapshotKey) && !string.IsNullOrEmpty(response?.url)))
                {
                    // Every occurrence of {VIDEO} in the template is replaced with this row's key.
                    snapshot.mp4SnapshotUrl = response.url.Replace("{VIDEO}", snapshot.mp4SnapshotKey);
                    snapshot.cameraPendingStatus = false;
                }
            }
            catch (Exception e)
            {
                // A failed lookup is only logged, and the rows keep their pending state.
                Helper.Helper.Log($"SnapshotsPopupPageViewModel: {e.Message}");
            }
        }
    }
}

/*
 * Backs a settings screen that splits the selected gateway's scenes into an ordered favourites
 * list and a name-sorted list of the other scenes. It lets the user move scenes between the two
 * lists and reorder favourites by drag and drop. Each time the view becomes active, it fetches the
 * gateway's current scenes and updates the scene objects already shown to match. It then splits
 * them again using the favourites saved for that gateway, so the saved order decides the
 * favourites order. Every add, remove or drop saves the whole favourites list again, rebuilt from
 * the current collection. Drag state lives in flags on the scene objects plus the dragged-index
 * field, so the drag commands must arrive as dragged, dragged over or leave, then dropped or drag
 * ended.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Data.Configuration;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.MetaTables;
using ZenriDex.Data.Rules;
using ZenriDex.Helper;
using ZenriDex.Models;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Responses;
using ZenriDex.Models.Scenes;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ZenriDex.ViewModels.Settings
{
    public class FavoriteScenesViewModel : ViewModelBase
    {
        IGatewayService gatewayService;
        IRuleService ruleService;
        IMetaTablesService metaTablesService;
        IConfigurationService configurationService;
        /// <summary>
        /// These flags are recomputed from the list contents after every change; NoScenesInGateway
        /// becomes true only when the gateway returns an empty or null scene list, and false once
        /// either list has items.
        /// </summary>
        bool _otherScenesExist;
        public bool OtherScenesExist { get => _otherScenesExist; set => SetProperty(ref _otherScenesExist, value); }

        bool _noFavouriteScenes;
        public bool NoFavouriteScenes { get => _noFavouriteScenes; set => SetProperty(ref _noFavouriteScenes, value); }

        bool _noScenesInGateway;
        public bool NoScenesInGateway { get => _noScenesInGateway; set => SetProperty(ref _noScenesInGateway, value); }

        /// <summary>
        /// Index of item being dragged
        /// </summary>
        int IndexOfItemBeingDragged = -1;

        /// <summary>
        /// The collections start empty so the commands and flags work before the first load
        /// finishes, and the four services are fetched as global DependencyService instances, which
        /// must be registered before this view model is created.
        /// </summary>
        public FavoriteScenesViewModel()
        {
            ListOfFavouriteScenes = new ObservableCollection<SceneSpecificationModel>();
            ListOfOtherScenes = new ObservableCollection<SceneSpecificationModel>();

            ItemDragged = new Command<SceneSpecificationModel>(OnItemDragged);
            ItemDraggedOver = new Command<SceneSpecificationModel>(OnItemDraggedOver);
            ItemDragLeave = new Command<SceneSpecificationModel>(OnItemDragLeave);
            ItemDropped = new Command<SceneSpecificationModel>(i => OnItemDropped(i));
            DragEndedCommand = new Command(OnDragEnded);
            RemoveFavouriteScene = new Command(RemoveFavouriteSceneFromList);
            AddFavouriteScene = new Command(AddFavouriteSceneToList);
            SaveScenesCommand = new Command(SaveFavouriteScenes);

            gatewayService = DependencyService.Get<IGatewayService>(DependencyFetchTarget.GlobalInstance);
            ruleService = DependencyService.Get<IRuleService>(DependencyFetchTarget.GlobalInstance);
            metaTablesService = DependencyService.Get<IMetaTablesService>(DependencyFetchTarget.GlobalInstance);
            configurationService = DependencyService.Get<IConfigurationService>(DependencyFetchTarget.GlobalInstance);
        }

        /// <summary>
        /// Save favourite scenes
        /// </summary>
        void SaveFavouriteScenes()
        {
            // Rebuilds the saved favourites as Id and Name pairs in the current display order, so
            // the saved list order is the favourites order, and stores it under the selected
            // gateway's id, or a null id when no gateway is selected. The work is queued on the
            // main thread and not awaited, so callers return before the save happens.
            Device.BeginInvokeOnMainThread(() =>
            {
                var favouriteScenes = new List<FavoriteScene>();
                foreach (var favscene in ListOfFavouriteScenes)
                {
                    var sceneSpecification = ruleService.GetSceneSpecificationModel(favscene.Id);

                    var favouriteScene = new FavoriteScene
                    {
                        Id = favscene.Id,
                        Name = favscene.Name
                    };
                    favouriteScenes.Add(favouriteScene);
                }

                var gateway = gatewayService.GetSelectedGateway();

                configurationService.SaveFavouriteScenes(favouriteScenes, gateway?.gatewayId);
            });
        }

        /// <summary>
        /// Removes a favourite by matching both name and id, marks it not favourite and puts it
        /// back into the other list at its alphabetical position. The save runs after the awaited
        /// block, so it sees the list without the scene; when obj is not a scene, nothing changes,
        /// but the unchanged list is still saved.
        /// </summary>
        async void RemoveFavouriteSceneFromList(object obj)
        {
            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                if (obj is SceneSpecificationModel sceneToRemove)
                {
                    sceneToRemove.IsFavourite = false;
                    // The removed scene always lands in the other list, so that list is known to
                    // be non-empty here without checking.
                    OtherScenesExist = true;

                    var itemToRemove = ListOfFavouriteScenes.IndexOf(ListOfFavouriteScenes.Where(d => string.Equals(d.Name, sceneToRemove.Name) && string.Equals(d.Id, sceneToRemove.Id)).FirstOrDefault());

                    if(itemToRemove > -1)
                    {
                        ListOfFavouriteScenes.RemoveAt(itemToRemove);
                    }
                    int insertPosition = GetInsertValue(sceneToRemove.Name, ListOfOtherScenes);

                    ListOfOtherScenes.Insert(insertPosition, sceneToRemove);

                    NoFavouriteScenes = !ListOfFavouriteScenes.Any();
                }
            });
            SaveFavouriteScenes();
        }

        /// <summary>
        /// Returns the index of the first item whose name sorts after the given name, so inserting
        /// there keeps an ascending list ascending and puts a duplicate name after its equals.
        /// Example: for names Away, Night, Wake and name Movie, Away is not greater, Night is, so
        /// the result is 1; an empty list gives 0, and a list with no greater name gives its count.
        /// Every name in the list must be non-null.
        /// </summary>
        public int GetInsertValue(string name, IEnumerable<SceneSpecificationModel> namelist)
        {
            int position = 0;
            foreach (var I in namelist)
            {
                if (I.Name.CompareTo(name) > 0)
                {
                    break;
                }
                position++;
            }
            return position;
        }

        /// <summary>
        /// Moves a scene from the other list to the end of the favourites, so a new favourite
        /// always becomes the last one. The move happens only when a scene with the same name and
        /// id is found in the other list; either way the favourites are saved afterwards.
        /// </summary>
        async void AddFavouriteSceneToList(object obj)
        {
            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                if (obj is SceneSpecificationModel seneToAdd)
                {
                    var l = ListOfOtherScenes.FirstOrDefault(i => i.Id == seneToAdd.Id);

                    var itemToRemove = ListOfOtherScenes.IndexOf(ListOfOtherScenes.Where(d => string.Equals(seneToAdd.Name, d.Name) && string.Equals(d.Id, seneToAdd.Id)).FirstOrDefault());

                    if (itemToRemove > -1)
                    {
                        ListOfOtherScenes.RemoveAt(itemToRemove);

                        seneToAdd.IsFavourite = true;

                        ListOfFavouriteScenes.Add(seneToAdd);

                        NoFavouriteScenes = false;
                        OtherScenesExist = ListOfOtherScenes.Any();
                    }
                }
            });
            SaveFavouriteScenes();
        }

        #region Obtain Data
        /// <summary>
        /// Check Gateway state
        /// </summary>
        /// <param name="currentGateway"></param>
        /// <returns></returns>
        protected bool CheckGatewayState(GatewayModel currentGateway)
        {
            // Returns true when scenes should not be loaded: no gateway is selected, or its status
            // is exactly the case-sensitive string "unreachable". It returns false for every other
            // status, including null.
            if (currentGateway != null)
            {
                if (string.Equals(currentGateway.status, "unreachable"))
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// get scenes list
        /// </summary>
        /// <returns></returns>
        async Task ShowAppropriateMessage()
        {
            // The spinner is shown only while the other list is still empty, typically on the
            // first load, so later reloads update the lists without it.
            if (ListOfOtherScenes == null || ListOfOtherScenes.Count == 0)
            {
                IsActivityIndicatorRunning = true;
            }

            var gateway = gatewayService.GetSelectedGateway();
            // When no gateway is selected or the gateway is unreachable, the lists and other flags
            // keep their previous values and the spinner is stopped.
            if (!CheckGatewayState(gateway))
            {
                var scenes = await ruleService.GetScenesReadOnly();

                if (scenes != null)
                {
                    // An empty scene list from the gateway clears the favourites and switches the
                    // screen to its no-scenes state.
                    if(scenes.Count == 0)
                    {
                        ListOfFavouriteScenes = new ObservableCollection<SceneSpecificationModel>();
                        NoFavouriteScenes = true;
                        IsActivityIndicatorRunning = false;
                        NoScenesInGateway = true;
                    } else
                    {
                        // Merges the fetched scenes into the shown objects and replaces both list
                        // properties with newly split collections.
                        await CheckAndUpdateDeviceListChangesAsync(scenes, ListOfFavouriteScenes, ListOfOtherScenes);

                        if (ListOfOtherScenes != null || ListOfOtherScenes.Count > 0)
                        {
                            IsActivityIndicatorRunning = false;
                            OtherScenesExist = ListOfOtherScenes.Any();
                        }
                        NoFavouriteScenes = !ListOfFavouriteScenes.Any();

                        // Either list having items proves the gateway has scenes, which clears a
                        // no-scenes state left by an earlier load.
                        if (((ListOfOtherScenes != null && ListOfOtherScenes.Any()) || (ListOfFavouriteScenes != null && ListOfFavouriteScenes.Any()))) // check null refference ( bcs of favorites list )
                        {
                            NoScenesInGateway = false;
                        }

                    }   
                }
                else
                {
                    // A null scene list is treated like a gateway with no scenes.
                    NoScenesInGateway = true;
                    if (scenes == null || ListOfFavouriteScenes == null) // check null refference
                    {
                        ListOfFavouriteScenes = new ObservableCollection<SceneSpecificationModel>();
                        NoFavouriteScenes = true;
                    }
                    IsActivityIndicatorRunning = false;
                }
            }
            else
            {
                IsActivityIndicatorRunning = false;
            }
        }
        #endregion
        #region DeviceListCheck
        /// <summary>
        /// Copies one gateway scene onto every shown model with its id, so a model present in both
        /// lists is updated in both.
        /// </summary>
        private void UpdateSceneSpecModelList(List<SceneSpecificationModel> sceneSpecModelList, SceneDatum deviceFromState)
        {
            foreach (var item in sceneSpecModelList)
            {
                UpdateSceneSpecModel(item, deviceFromState);
            }
        }

        /// <summary>
        /// Only Id, Name and IconId come from the gateway; IsFavourite and the drag flags on an
        /// existing model are left as they are.
        /// </summary>
        private void UpdateSceneSpecModel(SceneSpecificationModel sceneSpecModel, SceneDatum sceneDatum)
        {
            sceneSpecModel.Id = sceneDatum.id;
            sceneSpecModel.Name = sceneDatum.name;
            sceneSpecModel.IconId = sceneDatum.iconId;
        }

        /// <summary>
        /// Brings the shown scene objects in line with the gateway's list, then splits them again
        /// into favourites and others. Both lists are merged into one working list (others first,
        /// then favourites), and models whose id the gateway no longer has are noted. Models still
        /// present are updated in place, keeping their object identity, gateway scenes with no
        /// model get a new one, and the noted models are removed. Example: shown A and B; the
        /// gateway returns B with a new name, and C; B is renamed, C is added and A is dropped,
        /// leaving B, C.
        /// </summary>
        private async Task CheckAndUpdateDeviceListChangesAsync(IReadOnlyCollection<SceneDatum> sceneDatumList, ObservableCollection<SceneSpecificationModel> favList, ObservableCollection<SceneSpecificationModel> otherList)
        {
            SceneSpecificationModel newSceneSpecModelItem;

            // Get a list of new/updated scenes
            // Just init for safety
            IList<SceneDatum> newScenes = new List<SceneDatum>();
            IList<SceneSpecificationModel> deviceForRemovalList = new List<SceneSpecificationModel>();

            // Copy ListOfFavScenes and ListOfOtherScenes to oldDeviceCopyList
            var oldDeviceCopyList = new ObservableCollection<SceneSpecificationModel>();
            oldDeviceCopyList.AddRange(otherList);
            oldDeviceCopyList.AddRange(favList);

            //check if any scenes needed to be removed
            foreach (var device in oldDeviceCopyList)
            {
                // Matching is by id only, so a renamed scene is updated rather than treated as
                // removed and added.
                var deviceFromGateway =
                    sceneDatumList.FirstOrDefault(x => x.id == device.Id);
                if (deviceFromGateway == null)
                    deviceForRemovalList.Add(device);
            }

            //check if any scenes needed to be updated or added
            foreach (var sceneDatum in sceneDatumList)
            {
                IEnumerable<SceneSpecificationModel> foundDevices = null;
                // foundDevices stays null when no model has this id, which is what marks the
                // gateway scene as new.
                if (oldDeviceCopyList.Any(scene => string.Equals(scene.Id, sceneDatum.id)))
                {
                    foundDevices = oldDeviceCopyList.Where(device => string.Equals(device.Id, sceneDatum.id));
                }
                if (foundDevices == null)
                {
                    newScenes.Add(sceneDatum);
                }
                else
                {
                    UpdateSceneSpecModelList(foundDevices.ToList(), sceneDatum);
                }
            }

            // Add new devices to list
            foreach (SceneDatum device in newScenes)
            {
                newSceneSpecModelItem = new SceneSpecificationModel();
                UpdateSceneSpecModel(newSceneSpecModelItem, device);
                oldDeviceCopyList.Add(newSceneSpecModelItem);
            }

            foreach (var tempDeviceListItem in deviceForRemovalList)
            {
                // Each noted entry removes one model with its id, so two stale models sharing an
                // id are both removed over two passes.
                newSceneSpecModelItem = oldDeviceCopyList.FirstOrDefault(scene => string.Equals(scene.Id, tempDeviceListItem.Id));
                if (newSceneSpecModelItem != null)
                    oldDeviceCopyList.Remove(newSceneSpecModelItem);
            }

            await SetFavouritesList(oldDeviceCopyList);
        }

        /// <summary>
        /// Splits a scene list into favourites, in the order saved for the selected gateway, and
        /// others sorted by name, then replaces both list properties. The short delay lets the
        /// method return to its caller before doing the work. Saved favourites whose id is not in
        /// the scene list produce no match and are left out of the shown list. Example: saved C, A
        /// and scenes A, B, C, D give favourites C, A and others B, D.
        /// </summary>
        public async Task SetFavouritesList(ObservableCollection<SceneSpecificationModel> localListOfScenes)
        {
            await Task.Delay(1);

            var favouriteScenes = new List<FavoriteScene>();
            var sortedFavouriteScenes = new List<SceneSpecificationModel>();
            var otherScenes = new List<SceneSpecificationModel>();

            // The saved favourites are looked up by the gateway's id and srcGw; if the service
            // returns any type other than List of FavoriteScene, the cast yields null and every
            // scene is treated as an other.
            var favsList = configurationService.GetFavouriteScenes(gatewayService.GetSelectedGateway()?.gatewayId, gatewayService.GetSelectedGateway()?.srcGw);

            if (favsList != null && favsList.Count > 0)
            {
                favouriteScenes.AddRange(favsList);
            }
            foreach (var favouriteScene in favouriteScenes)
            {
                var matchingScenes = localListOfScenes.Where(scene => scene.Id == favouriteScene.Id);
                if (matchingScenes != null)
                {
                    // Scenes are appended in saved order rather than scene-list order, and a saved
                    // id matching several scenes adds all of them.
                    sortedFavouriteScenes.AddRange(matchingScenes);
                }
            }
            // With nothing saved, every scene goes to the other list.
            if (!favouriteScenes.Any())
            {
                otherScenes.AddRange(localListOfScenes);
            }
            else
            {
                foreach (var scene in localListOfScenes)
                {
                    if (favouriteScenes.FirstOrDefault(d => d.Id == scene.Id) == null)
                    {
                        otherScenes.Add(scene);
                    }
                }
            }

            // New collections are assigned instead of changing the bound ones, so SetProperty
            // raises one change notification per list.
            var newFavouritedList = new ObservableCollection<SceneSpecificationModel>();
            var newOtherList = new ObservableCollection<SceneSpecificationModel>();

            newFavouritedList.AddRange(sortedFavouriteScenes);
            newOtherList.AddRange(otherScenes.OrderBy(x => x.Name).ToList());

            ListOfFavouriteScenes = newFavouritedList;
            ListOfOtherScenes = newOtherList;

            OtherScenesExist = listOfOtherScenes.Any();
            NoFavouriteScenes = !ListOfFavouriteScenes.Any();

            await Task.FromResult(true);
        }
        #endregion

        #region lifecyle methods
        /// <summary>
        /// Runs on every activation, so each return to the screen fetches the gateway's scenes
        /// again and reapplies the saved favourites.
        /// </summary>
        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            await ShowAppropriateMessage().ConfigureAwait(false);

        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
        }
        #endregion

        #region Mark Item
        /// <summary>
        /// Each drag command receives the scene under the gesture; only scenes in the favourites
        /// list take part in reordering.
        /// </summary>
        public ICommand ItemDragged { get; }
        public ICommand ItemDraggedOver { get; }
        public ICommand ItemDragLeave { get; }

        public ICommand ItemDropped { get; }
        public ICommand RemoveFavouriteScene { get; }
        public ICommand AddFavouriteScene { get; }

        /// <summary>
        /// Saves the favourites as the page's list shows them after a drop (its parameter, the
        /// list's items, is ListOfFavouriteScenes itself).
        /// </summary>
        public ICommand SaveScenesCommand { get; }

        /// <summary>
        /// DragEnded Command
        /// </summary>
        public ICommand DragEndedCommand { get; }

        /// <summary>
        /// Flags the dragged favourite, found by reference, and records its index for
        /// OnItemDraggedOver to compare against. A scene that is not in the favourites list is
        /// ignored and leaves the index unchanged.
        /// </summary>
        private void OnItemDragged(SceneSpecificationModel item)
        {
            Helper.Helper.Log("OnItemDragged: " + item?.Name);

            SceneSpecificationModel itemBeingDragged = null;
            ListOfFavouriteScenes.ForEach(i =>
            {

                if (ReferenceEquals(item, i))
                {
                    i.IsBeingDragged = true;
                    itemBeingDragged = i;
                }
            });

            if (itemBeingDragged != null)
            {
                var index = ListOfFavouriteScenes.IndexOf(ListOfFavouriteScenes.Where(d => string.Equals(d.Name, itemBeingDragged.Name) && string.Equals(d.Id, itemBeingDragged.Id)).FirstOrDefault());
                IndexOfItemBeingDragged = index;
            }
        }

        /// <summary>
        /// Marks the hovered favourite as the drop target and records whether the drag is moving
        /// upward. The early return skips items already marked, so repeated events over the same
        /// item do nothing until OnItemDragLeave clears its flags. Every other item loses its
        /// dragged-over flag, and the dragged item never gets it. Example: dragging index 3 over
        /// index 1 gives 3 &gt; 1, so the flag switches to IsBeingDraggedUp; over index 4 it stays
        /// IsBeingDraggedOver.
        /// </summary>
        private void OnItemDraggedOver(SceneSpecificationModel item)
        {
            if (item == null || item.IsBeingDraggedOver || item.IsBeingDraggedUp) return;

            Helper.Helper.Log("OnItemDraggedOver: " + item?.Name);

            var itemBeingDragged = ListOfFavouriteScenes.FirstOrDefault(i => i.IsBeingDragged);
            if (itemBeingDragged != null)
            {
                itemBeingDragged.IsDisabled = true;

                ListOfFavouriteScenes.ForEach(i =>
                {
                    i.IsBeingDraggedOver = ReferenceEquals(item, i) && !ReferenceEquals(item, itemBeingDragged);
                });
                var index = ListOfFavouriteScenes.IndexOf(ListOfFavouriteScenes.Where(d => string.Equals(d.Name, item.Name) && string.Equals(d.Id, item.Id)).FirstOrDefault());

                if (item.IsBeingDraggedOver && IndexOfItemBeingDragged > index)
                {
                    item.IsBeingDraggedUp = true;
                    item.IsBeingDraggedOver = false;
                }
            }
        }

        /// <summary>
        /// Clears the drag state when a drag ends without a drop having cleared it, so the next
        /// drag starts with no item flagged or disabled.
        /// </summary>
        private void OnDragEnded()
        {
            if (ListOfFavouriteScenes.Any(i => i.IsBeingDragged))
            {
                Console.WriteLine("----- Still Dragging! -----");
                var draggedItem = ListOfFavouriteScenes.First(i => i.IsBeingDragged);
                if (draggedItem != null)
                {
                    draggedItem.IsBeingDragged = false;
                    draggedItem.IsDisabled = false;
                    IndexOfItemBeingDragged = -1;
                }
            }
        }

        /// <summary>
        /// Clearing both hover flags lets OnItemDraggedOver handle this item again if the drag
        /// comes back to it.
        /// </summary>
        public void OnItemDragLeave(SceneSpecificationModel item)
        {
            if (item == null) return;

            Helper.Helper.Log("OnItemDragLeave: " + item?.Name);
            item.IsBeingDraggedOver = false;
            item.IsBeingDraggedUp = false;
        }

        /// <summary>
        /// Moves the dragged favourite to the drop target's position in a copy of the list, assigns
        /// the copy back and saves the new order. First throws when no favourite is flagged, so a
        /// drop must follow OnItemDragged on a favourite.
        /// </summary>
        private void OnItemDropped(SceneSpecificationModel item)
        {
            // Obtain new shuffled list
            var tempList = new ObservableCollection<SceneSpecificationModel>();
            tempList.AddRange(ListOfFavouriteScenes.ToList());

            var itemToMove = ListOfFavouriteScenes.First(i => i.IsBeingDragged);
            var itemToMoveIndex = ListOfFavouriteScenes.IndexOf(itemToMove);
            itemToMoveIndex = ListOfFavouriteScenes.IndexOf(ListOfFavouriteScenes.Where(d => string.Equals(d.Name, itemToMove.Name) && string.Equals(d.Id, itemToMove.Id)).FirstOrDefault());

            var itemToInsertBefore = item;
            // Dropping onto nothing or onto the dragged item itself only clears the drag flags,
            // and nothing is saved.
            if (itemToMove == null || itemToInsertBefore == null || ReferenceEquals(itemToMove, itemToInsertBefore))
            {
                if (itemToMove != null)
                {
                    itemToMove.IsBeingDragged = false;
                    itemToMove.IsDisabled = false;
                    IndexOfItemBeingDragged = -1;
                }

                if (itemToInsertBefore != null)
                {
                    itemToInsertBefore.IsBeingDraggedOver = false;
                    itemToInsertBefore.IsBeingDraggedUp = false;
                }

                return;
            }

            // Obtain the actual Category objects from the new temporary list
            var itemToMoveObject = tempList.First(g => ReferenceEquals(g, itemToMove));

            var categoryToMoveTo = tempList.First(g => ReferenceEquals(g, itemToInsertBefore));

            // Obtain new indexes (because "previousItemList" is going to be
            // Out of date quickly, especially if there's already been changes made to the list)
            // Now we can manipulate the "tempList" to how we want it to look
            var newItemToMoveIndex = tempList.IndexOf(itemToMoveObject);
            var newItemToInsertBeforeIndex = tempList.IndexOf(categoryToMoveTo);

            newItemToMoveIndex = tempList.IndexOf(tempList.Where(d => string.Equals(d.Name, itemToMoveObject.Name) && string.Equals(d.Id, itemToMoveObject.Id)).FirstOrDefault());

            newItemToInsertBeforeIndex = tempList.IndexOf(tempList.Where(d => string.Equals(d.Name, categoryToMoveTo.Name) && string.Equals(d.Id, categoryToMoveTo.Id)).FirstOrDefault());

            // Move takes the item out and inserts it at the target's old index, so a downward move
            // lands after the target and an upward move lands before it. Example: in A, B, C, D,
            // moving A onto C gives B, C, A, D, and moving D onto B gives A, D, B, C.
            tempList.Move(newItemToMoveIndex, newItemToInsertBeforeIndex);

            // Reset move boolean values
            itemToMove.IsBeingDragged = false;
            itemToMove.IsDisabled = false;
            itemToInsertBefore.IsBeingDraggedOver = false;
            itemToInsertBefore.IsBeingDraggedUp = false;
            IndexOfItemBeingDragged = -1;

            // Re-assign property so the view updates
            ListOfFavouriteScenes = tempList;

            Helper.Helper.Log($"OnItemDropped: [{itemToMove?.Name}] => [{itemToInsertBefore?.Name}], target index = [{newItemToInsertBeforeIndex}]");

            // Saves the reordered favourites, which SetFavouritesList will apply as the order on
            // the next load.
            SaveFavouriteScenes();
        }
        #endregion




        ObservableCollection<SceneSpecificationModel> listOfFavouriteScenes;
        public ObservableCollection<SceneSpecificationModel> ListOfFavouriteScenes
        {
            get => listOfFavouriteScenes;
            set => SetProperty(ref listOfFavouriteScenes, value);
        }

        ObservableCollection<SceneSpecificationModel> listOfScenes;
        /// <summary>
        /// Setting this property also splits the given list into favourites and others without
        /// awaiting it, so both list properties change shortly after the assignment.
        /// </summary>
        public ObservableCollection<SceneSpecificationModel> ListOfScenes
        {
            get => listOfScenes;
            set {
                SetProperty(ref listOfScenes, value);
                _ = SetFavouritesList(value);

            }
        }


        ObservableCollection<SceneSpecificationModel> listOfOtherScenes;
        public ObservableCollection<SceneSpecificationModel> ListOfOtherScenes
        {
            get => listOfOtherScenes;
            set => SetProperty(ref listOfOtherScenes, value);
        }

        /// <summary>
        /// Set only when the other list is empty at load start, and cleared once the gateway's
        /// scenes have been handled.
        /// </summary>
        bool isActivityIndicatorRunning;
        public bool IsActivityIndicatorRunning
        {
            get => isActivityIndicatorRunning;
            set => SetProperty(ref isActivityIndicatorRunning, value);
        }
    }
}

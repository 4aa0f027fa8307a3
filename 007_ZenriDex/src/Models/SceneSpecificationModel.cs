/*
 * Scene model whose icon follows IconId. The constructor builds SceneIcon from the default
 * "scene_sun", and each IconId assignment rebuilds it. Name, Id, IsFavourite and Actions do not
 * raise change notifications, while IconId, SceneIcon and IsSceneRunning do.
 */
using System.Collections.Generic;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.Models.Settings;
using Xamarin.Forms;
using Action = ZenriDex.Models.Responses.Action;

namespace ZenriDex.Models
{
    public class SceneSpecificationModel : DragableItem
    {

        public List<Action> Actions;
        private string iconId = "scene_sun";
        public SceneSpecificationModel()
        {
            SceneIcon = Helper.Helper.GetSvgImageSource(IconId + ".svg");
        }
        public string Name { get; set; }
        public string Id { get; set; }
        public string IconId
        {
            get => iconId;
            set
            {
                SetProperty(ref iconId, value);
                // The id is turned into an SVG file name, for example "scene_sun" becomes
                // "scene_sun.svg". The icon is rebuilt even when the id did not change.
                SceneIcon = Helper.Helper.GetSvgImageSource(IconId + ".svg");
            }
        }
        public bool IsFavourite { get; set; }


        private ImageSource _sceneIcon;

        public ImageSource SceneIcon
        {
            get => _sceneIcon;
            set => SetProperty(ref _sceneIcon, value);
        }

        private bool _isSceneRunning;

        public bool IsSceneRunning
        {
            get => _isSceneRunning;
            set => SetProperty(ref _isSceneRunning, value);
        }
    }
}

/*
 * The home's scenes as a drop on the favourite scenes page hands them over (FavoriteScenes.xaml.cs):
 * a scene dropped among the favourites that last ran more than 12 hours ago stays offered among the
 * other scenes as well.
 */
using System;

namespace ZenriDex.ViewModels.Settings
{
    public class HomeViewModel
    {
        public class Scene
        {
            /// <summary>The time since the scene last ran.</summary>
            public TimeSpan Age { get; set; }
        }
    }
}

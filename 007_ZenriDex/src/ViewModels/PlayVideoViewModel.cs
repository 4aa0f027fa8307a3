namespace ZenriDex.ViewModels
{
    // A recorded camera clip: the page hands its URL to the VLC player view; the view model carries the title.
    public class PlayVideoViewModel : ViewModelBase
    {
        public PlayVideoViewModel(string videoUrl, string title)
        {
            Title = title;
        }

        public string Title { get; }
    }
}

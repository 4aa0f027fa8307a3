[assembly: global::Xamarin.Forms.Xaml.XamlResourceIdAttribute("ZenriDex.Views.Scenes.ScenesWizardPage.xaml", "Views/Scenes/ScenesWizardPage.xaml", typeof(global::ZenriDex.Views.Scenes.ScenesWizardPage))]

namespace ZenriDex.Views.Scenes {
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Views/Scenes/ScenesWizardPage.xaml")]
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class ScenesWizardPage : global::Xamarin.Forms.ContentPage {
    }
}

/*
 * Maps each login carousel slide to one of five templates, which are set through the properties.
 */
using ZenriDex.Models.Configuration;
using Xamarin.Forms;

namespace ZenriDex.Views
{
    // Picks the login carousel slide template from the slide's TemplateType (A to E).
    public class LoginCarouselPageSelector : DataTemplateSelector
    {
        public DataTemplate VideoPageTemplate { get; set; }
        public DataTemplate BrandShowcasePageTemplate { get; set; }
        public DataTemplate TextPageTemplate { get; set; }
        public DataTemplate IconListTemplate { get; set; }
        public DataTemplate QuestionsTemplate { get; set; }

        /// <summary>
        /// The item must implement ILoginScreenModel, or the cast throws. A template property left
        /// unset makes this return null.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            switch (((ILoginScreenModel)item).TemplateType)
            {
                case LoginScreenModel.Template.A: return VideoPageTemplate;
                case LoginScreenModel.Template.B: return BrandShowcasePageTemplate;
                case LoginScreenModel.Template.C: return TextPageTemplate;
                case LoginScreenModel.Template.D: return IconListTemplate;
                // Template E, and any value beyond A to D, falls through to the questions
                // template.
                default: return QuestionsTemplate;
            }
        }
    }
}

/*
 * One "what's new" page of layout A, with a title, subtitle and image. TemplateType is fixed to A,
 * letting a view choose the matching layout from the model alone.
 */
using Xamarin.Forms;

namespace ZenriDex.Models.Settings.WhatsNew
{
    public class WhatsNewTemplateA : IWhatsNewModel
    {
        public WhatsNewTemplateA(string title, string subtitle, ImageSource image)
        {
            Title = title;
            Subtitle = subtitle;
            Image = image;
        }

        public IWhatsNewModel.Template TemplateType => IWhatsNewModel.Template.A;
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public ImageSource Image { get; set; }

    }
}

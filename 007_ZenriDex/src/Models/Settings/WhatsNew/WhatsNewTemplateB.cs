/*
 * Layout B of a "what's new" page: a title, a subtitle and a list of content blocks, each with
 * text and an optional title.
 */
using System.Collections.Generic;

namespace ZenriDex.Models.Settings.WhatsNew
{
    public class WhatsNewTemplateB : IWhatsNewModel
    {
        public WhatsNewTemplateB(string title, string subtitle, List<WhatsNewTemplateBContent> content)
        {
            Title = title;
            Subtitle = subtitle;
            Content = content;
        }

        public IWhatsNewModel.Template TemplateType => IWhatsNewModel.Template.B;
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public List<WhatsNewTemplateBContent> Content { get; set; }

    }

    public class WhatsNewTemplateBContent
    {
        public string Title { get; set; }
        /// <summary>
        /// Only null means no title; an empty string still counts, so "" gives true.
        /// </summary>
        public bool hasTitle => Title != null;
        public string Text { get; set; }
    }
}

/*
 * One "what's new" slide (WhatsNewTemplateA, WhatsNewTemplateB): its layout template.
 */
namespace ZenriDex.Models.Settings.WhatsNew
{
    public interface IWhatsNewModel
    {
        Template TemplateType { get; }

        public enum Template
        {
            A,
            B
        }
    }
}

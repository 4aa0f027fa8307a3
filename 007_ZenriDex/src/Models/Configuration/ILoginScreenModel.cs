/*
 * One slide of the login carousel (LoginScreenModel and its template subclasses).
 */
namespace ZenriDex.Models.Configuration
{
    public interface ILoginScreenModel
    {
        int PageID { get; set; }

        bool ShowVideo { get; set; }

        LoginScreenModel.Template TemplateType { get; set; }
    }
}

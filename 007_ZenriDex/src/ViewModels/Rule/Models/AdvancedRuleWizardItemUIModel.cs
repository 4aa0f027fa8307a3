/*
 * Shared bindable base for wizard entries, holding the rule category, the titles and the
 * GAdvancedRuleItem that the entry edits. The subtitle is a FormattedString whose spans can carry
 * a Param as BindingContext. UpdateParamValue uses that Param to find and rewrite the span that
 * shows a given parameter.
 */
using System.ComponentModel;
using System.Linq;
using static ZenriDex.Helper.Constants;
using ZenriDex.Models.Responses;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Rule.Models
{
   public abstract class AdvancedRuleWizardItemUIModel : BindableObject, INotifyPropertyChanged
    {
        private string _title;
        private FormattedString _subTitle;

        public AdvancedRuleWizardItemUIModel(AdvancedRuleCategory advancedRuleCategory)
        {
            Category = advancedRuleCategory;
        }

        public string Caption { get; set; }
        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }
        public string SubCaption { get; set; }
        public FormattedString SubTitle
        {
            get => _subTitle;
            set
            {
                _subTitle = value;
                OnPropertyChanged(nameof(SubTitle));
                // SubTitleText is computed from the spans, so it is announced here too; without
                // this, bound views would keep showing the old text.
                OnPropertyChanged(nameof(SubTitleText));
            }
        }
        public AdvancedRuleCategory Category { get; set; }

        public GAdvancedRuleItem AdvancedRuleItem { get; set; }

        /// <summary>
        /// Joins the text of all spans in order. The result is empty when SubTitle or its spans are
        /// null or empty.
        /// </summary>
        public string SubTitleText
        {
            get
            {
                string text = string.Empty;
                if (SubTitle?.Spans?.Count > 0)
                {
                    foreach (var item in SubTitle.Spans)
                    {
                        text += item.Text;
                    }
                }

                return text;
            }
        }

        protected void UpdateParamValue(string category, string value)
        {
            var param = AdvancedRuleItem.@params.FirstOrDefault(temp => string.Equals(temp.category, category));

            if (param != null)
            {
                if (SubTitle?.Spans?.Count > 0)
                {
                    foreach (var span in SubTitle.Spans)
                    {
                        if (span.BindingContext != null)
                        {
                            Param paramSpan = span.BindingContext as Param;
                            if (paramSpan != null && string.Equals(paramSpan.id, param.id))
                            {
                                span.Text = value;
                            }
                        }
                    }
                }
            }
        }

        public AdvancedRuleWizardItemUIModel Clone()
        {
            // MemberwiseClone makes a shallow copy, so the clone shares SubTitle and
            // AdvancedRuleItem with the original.
            return (AdvancedRuleWizardItemUIModel)this.MemberwiseClone();
        }
    }
}

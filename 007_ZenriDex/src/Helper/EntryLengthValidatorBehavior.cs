/*
 * Caps the length of an Entry's text by watching TextChanged and putting back the previous text
 * whenever a change makes it longer than MaxLength.
 */
using Xamarin.Forms;
namespace ZenriDex.Helper
{
    public class EntryLengthValidatorBehavior : Behavior<Entry>
    {
        string maxLength;
        public string MaxLength
        {
            get
            {
                return maxLength;
            }
            set
            {
                this.maxLength = value;
            }
        }

        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnEntryTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.TextChanged -= OnEntryTextChanged;
        }

        void OnEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = (Entry)sender;
            // MaxLength is parsed again on every change; a missing or non-numeric value gives 0,
            // so any non-empty text is rejected.
            int nMaxLength = 0;
            if (!int.TryParse(MaxLength, out nMaxLength))
            {
                nMaxLength = 0;
            }
            if (entry.Text != null && entry.Text.Length > nMaxLength)
            {
                // Unhooking first keeps the restore from firing this handler again; a paste past
                // the limit is undone whole, not truncated.
                entry.TextChanged -= OnEntryTextChanged;
                entry.Text = e.OldTextValue;
                entry.TextChanged += OnEntryTextChanged;
            }
        }
    }
}

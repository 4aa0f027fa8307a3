/*
 * Holds the editable state of one automation rule for binding to a form: its names, an enabled
 * flag, four mode flags for home, night, away and off, and a smart-mode title. The mode setters
 * work together through isModeSetInUi. While it is true, clearing the only flag still set is
 * refused, so at least one mode stays selected. Only the mode flags and smart_mode_title raise
 * PropertyChanged. The other properties are read once by a binding, and later assignments to them
 * are not pushed to the view.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZenriDex.ViewModels
{
    public class EditRuleModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;


        public string title
        {
            get; set;
        }

        public string ruleName
        {
            get; set;
        }
        public string ruleTitle
        {
            get; set;
        }

        public bool enabled
        {
            get; set;
        }

        /// <summary>
        /// Setting true is always stored. Setting false is refused only when the other three flags
        /// are all false and isModeSetInUi is true. The field is then forced back to true and
        /// PropertyChanged is still raised, so a bound switch the user just turned off snaps back
        /// on. Example: with home true, the others false and UI mode on, mode_home = false leaves
        /// home true; if night were also true, home would clear.
        /// </summary>
        private bool _mode_home;
        public bool mode_home
        {
            get { return _mode_home; }
            set {
                if(value == false)
                {
                    if(!mode_night && !mode_away && !mode_off)
                    {
                        if (isModeSetInUi) {
                            _mode_home = true;
                            OnPropertyChanged("mode_home"); }
                        else
                        {
                            _mode_home = value;
                            OnPropertyChanged("mode_home");
                        }
                    }
                    else
                    {
                        _mode_home = value;
                        OnPropertyChanged("mode_home");
                    }
                }
                else
                {
                    _mode_home = value;
                    OnPropertyChanged("mode_home");
                }
                
            }
        }


        /// <summary>
        /// Same rule as mode_home, judged against home, away and off.
        /// </summary>
        private bool _mode_night;
        public bool mode_night
        {
            get { return _mode_night; }
            set {
                if (value == false)
                {
                    if (!mode_home && !mode_away && !mode_off)
                    {
                        if (isModeSetInUi) {
                            _mode_night = true;
                            OnPropertyChanged("mode_night"); }
                        else
                        {
                            _mode_night = value;
                            OnPropertyChanged("mode_night");
                        }
                    }
                    else
                    {
                        _mode_night = value;
                        OnPropertyChanged("mode_night");
                    }
                }
                else
                {
                    _mode_night = value;
                    OnPropertyChanged("mode_night");
                }
            }
        }
        /// <summary>
        /// Same rule as mode_home, judged against night, away and home.
        /// </summary>
        private bool _mode_off;
        public bool mode_off
        {
            get { return _mode_off; }
            set {
                if (value == false)
                {
                    if (!mode_night && !mode_away && !mode_home)
                    {
                        if (isModeSetInUi){ 
                            _mode_off = true;
                            OnPropertyChanged("mode_off"); }
                        else
                        {
                            _mode_off = value;
                            OnPropertyChanged("mode_off");
                        }
                    }
                    else
                    {
                        _mode_off = value;
                        OnPropertyChanged("mode_off");
                    }
                }
                else
                {
                    _mode_off = value;
                    OnPropertyChanged("mode_off");
                }
               
            }
        }
        /// <summary>
        /// Same rule as mode_home, judged against night, home and off.
        /// </summary>
        private bool _mode_away;
        public bool mode_away
        {
            get { return _mode_away; }
            set {
                if (value == false)
                {
                    if (!mode_night && !mode_home && !mode_off)
                    {
                        if (isModeSetInUi)
                        {
                            _mode_away = true;
                            OnPropertyChanged("mode_away");
                        }
                        else
                        {
                            _mode_away = value;
                            OnPropertyChanged("mode_away");
                        }
                    }
                    else
                    {
                        _mode_away = value;
                        OnPropertyChanged("mode_away");
                    }
                }
                else
                {
                    _mode_away = value;
                    OnPropertyChanged("mode_away");
                }
            }
        }

        /// <summary>
        /// While false, the mode setters store whatever they are given, so loading a saved rule can
        /// assign all four flags freely. Set it to true only after the flags are loaded; otherwise
        /// a stored rule with every mode false cannot be reproduced.
        /// </summary>
        public bool isModeSetInUi
        {
            get;set;
        }

        string _smart_mode_title;
        public string smart_mode_title
        {
            get { return _smart_mode_title; }
            set {
                _smart_mode_title = value;
                OnPropertyChanged("smart_mode_title");
            }
        }



        /// <summary>
        /// Raises PropertyChanged for the given name. The setters here pass their names explicitly,
        /// though CallerMemberName would fill the name in when called from a property setter.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
                if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }


 
}

/*
 * Drives a two-slide "what's new" carousel with its Next and Close buttons. The constructor reads
 * the sales channel from the configuration service and fills CarouselItemSource with that
 * channel's slides. An empty or unknown channel gets the HB slides. Setting CarouselPosition runs
 * PositionChanged, which relabels the button and hides Close on the last slide. Next advances
 * until the last slide and then closes, and closing pops either a modal page or a pushed page
 * depending on the constructor flag.
 */
using ZenriDex.Data.Configuration;
using ZenriDex.Helper;
using ZenriDex.Models.Settings.WhatsNew;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using static ZenriDex.Helper.Constants;

namespace ZenriDex.ViewModels
{
    public class WhatsNewPageViewModel : ViewModelBaseFody
    {
        private ObservableCollection<IWhatsNewModel> carouselItemSource;
        private int carouselPosition;
        private string nextButtonText;
        /// <summary>
        /// The Close button starts visible because position 0 is not the last slide whenever there
        /// are two or more slides.
        /// </summary>
        private bool isCloseButtonVisible = true;

        public ICommand CloseCommand { get; }

        public ICommand NextCommand { get; }

        public ObservableCollection<IWhatsNewModel> CarouselItemSource 
        {
            get => carouselItemSource;
            set
            {
                if (Equals(CarouselItemSource, value))
                    return;
                SetProperty(ref carouselItemSource, value);
            }
        }

        public int CarouselPosition
        {
            get => carouselPosition;
            set
            {
                if (carouselPosition == value)
                    return;
                SetProperty(ref carouselPosition, value);
                // This runs only on a real change, after the notification. Setting the same
                // position leaves the button text and Close visibility as they are.
                PositionChanged(value);
            }
        }

        public string NextButtonText
        {
            get => nextButtonText;
            set
            {
                if (string.Equals(nextButtonText, value, System.StringComparison.Ordinal))
                    return;

                SetProperty(ref nextButtonText, value);
            }
        }

        public bool IsCloseButtonVisible
        {
            get => isCloseButtonVisible;
            set
            {
                if (isCloseButtonVisible == value)
                    return;
                SetProperty(ref isCloseButtonVisible, value);
            }
        }

        private bool isModal;

        public WhatsNewPageViewModel(bool isModal)
        {
            CloseCommand = new Command(ClosePage);
            NextCommand = new Command(ShowNextSlide);
            // The collection must exist before the loaders below run, because they add to it
            // rather than replace it.
            CarouselItemSource = new ObservableCollection<IWhatsNewModel>();

            var channelName = DependencyService.Get<IConfigurationService>().GetChannelName();
            NextButtonText = Helper.Helper.GetLocalizedString("gateway_invitation_next_button");

            // The flag is stored for ClosePage, which uses it to choose between popping a modal
            // page and popping a pushed one.
            this.isModal = isModal;

            // The channel name is lowercased and compared with the enum member's name, so any
            // casing of that name matches.
            if (!string.IsNullOrEmpty(channelName) && string.Equals(channelName.ToLower(), Channel.brivalia.ToString()))
            {
                LoadCarouselContentHB();
            }
            else if (!string.IsNullOrEmpty(channelName) && string.Equals(channelName.ToLower(), Channel.obrobex.ToString()))
            {
                LoadCarouselContentOBROBEX();
            }
            else
            {
                // Any channel that matches neither name falls back to the HB slides.
                LoadCarouselContentHB();
            }
        }

        /// <summary>
        /// This function is used to load the data for whats new page content for HB.
        /// </summary>
        public void LoadCarouselContentHB()
        {
            var arrayListContent = new System.Collections.Generic.List<WhatsNewTemplateBContent>();

            arrayListContent.Add(new WhatsNewTemplateBContent()
            {
                Text = Helper.Helper.GetLocalizedString("whats_new_hb_page_1_text_1"),
                Title = null
            });

            // The first slide is a template B page with one untitled text block. The second slide,
            // added next, is a template A page with a title, a text and an image.
            CarouselItemSource.Add(new WhatsNewTemplateB(Helper.Helper.GetLocalizedString("whats_new_hb_page_1_title"),
                                                            null,
                                                            arrayListContent));

            CarouselItemSource.Add(new WhatsNewTemplateA(Helper.Helper.GetLocalizedString("whats_new_hb_page_2_title"),
                                        Helper.Helper.GetLocalizedString("whats_new_hb_page_2_text_1"),
                                        Helper.Helper.GetLocalizedJPG("smartmeter", "de")));
        }

        /// <summary>
        /// This function is used to load the data for whats new page content for OBROBEX.
        /// </summary>
        public void LoadCarouselContentOBROBEX()
        {
            var arrayListContent = new System.Collections.Generic.List<WhatsNewTemplateBContent>();

            arrayListContent.Add(new WhatsNewTemplateBContent()
            {
                Text = "Obrobex Text",
                Title = "Obrobex Text"
            });
            arrayListContent.Add(new WhatsNewTemplateBContent()
            {
                Text = "Obrobex Text 2",
                Title = "Obrobex Text 2"
            });
            arrayListContent.Add(new WhatsNewTemplateBContent()
            {
                Text = "...",
                Title = null
            });



            CarouselItemSource.Add(new WhatsNewTemplateB("Obrobex new Version",
                                                            null,
                                                            arrayListContent));
            CarouselItemSource.Add(new WhatsNewTemplateA("Second Page",
                                        "Text.",
                                        Helper.Helper.GetLocalizedJPG("scenes", "de")));

        }

        public override void OnViewModelActive(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActive(sender, eventArgs);
        }

        private void ShowNextSlide(object obj)
        {
            // With two slides, Count - 1 is 1. At position 0 the condition 1 > 0 holds, so the
            // carousel advances. At position 1 the condition 1 > 1 fails, so the "done" button
            // closes the page.
            if (carouselItemSource.Count - 1 > CarouselPosition)
            {
                CarouselPosition++;
            }
            else
            {
                ClosePage(null);
            }
        }

        private void PositionChanged(int value)
        {
            // Because the test is >=, an empty collection (Count - 1 = -1) treats every position
            // as the last. In that case Close is hidden and the button reads "done".
            if (value >= carouselItemSource.Count - 1)
            {
                IsCloseButtonVisible = false;
                NextButtonText = Helper.Helper.GetLocalizedString("done");
            }
            else
            {
                NextButtonText = Helper.Helper.GetLocalizedString("gateway_invitation_next_button");
                IsCloseButtonVisible = true;
            }
        }

        private void ClosePage(object obj)
        {
            // The constructor flag decides the close path: a modal page is popped from the modal
            // stack, and any other page is popped from the navigation stack.
            if (isModal)
            {
                Helper.Helper.PopModalPage();
            }
            else
            {
                Helper.Helper.PopCurrentPage();
            }
        }
    }
}

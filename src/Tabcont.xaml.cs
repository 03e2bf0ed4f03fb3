/*
 * Contact page whose tap handlers hand a mail address or a social-profile web address to the
 * platform, which opens the matching app or browser.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;



namespace Voting
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Tabcont : ContentPage
    {
        public Tabcont()
        {
            InitializeComponent();
        }
        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            string Email = "support@contact.example";
            // The mailto scheme makes the device open its mail composer addressed to this contact.
            Device.OpenUri(new Uri("mailto:" + Email));

        }

        void TapGestureRecognizer_Tapped_2(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("https://www.facebook.com/SampleVotingTeam"));
        }

        void TapGestureRecognizer_Tapped_3(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("https://twitter.com/SampleVotingTeam"));

        }


    }
}

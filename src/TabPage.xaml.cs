/*
 * A tab container whose tap handlers push new pages onto the navigation stack.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Voting
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TabPage : TabbedPage
    {
        public TabPage ()
        {
            InitializeComponent ();
        }

        /// <summary>
        /// The handler is async void because event handlers cannot return Task. Each tap creates a
        /// new page instance, so repeated taps push duplicate pages.
        /// </summary>
        async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new facebookpage());
        }

        async void TapGestureRecognizer_Tapped_1(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new voteB());
        }

        async void TapGestureRecognizer_Tapped_2(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new tabste());
        }
    }
}

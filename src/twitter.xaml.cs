/*
 * A web view page where a label and spinner show while a page is loading and are hidden when
 * loading finishes.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Voting
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class twitter : ContentPage
    {
        public twitter()
        {
            InitializeComponent();
        }

        private void Webview_Navigated(object sender, WebNavigatedEventArgs e)
        {
            labelLoading.IsVisible = false;
            loadingRing.IsRunning = false;
            // Navigating never hides the web view again, so after the first load it stays visible
            // beneath the loading indicators.
            Webview.IsVisible = true;
        }

        private void Webview_Navigating(object sender, WebNavigatingEventArgs e)
        {
            labelLoading.IsVisible = true;
            loadingRing.IsRunning = true;
        }
    }
}

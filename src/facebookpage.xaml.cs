using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Voting
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class facebookpage : ContentPage
	{
		public facebookpage()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Handles the Webview navigated event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">WebNavigatedEvenentArgs.</param>
        void Webview_Navigated(object sender, WebNavigatedEventArgs e)
        {
            // Runs when loading ends, whether it succeeded or failed; shows the WebView, which the
            // XAML starts hidden.
            labelLoading.IsVisible = false;
            loadingRing.IsRunning = false;
            Webview.IsVisible = true;
        }

        /// <summary>
        /// Webviews the navigating.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">E.</param>
        void Webview_Navigating(object sender, WebNavigatingEventArgs e)
        {
            // Runs before every navigation, including links tapped inside the guide; the WebView
            // stays shown.
            labelLoading.IsVisible = true;
            loadingRing.IsRunning = true;
        }
    }
}

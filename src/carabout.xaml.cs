using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Voting
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	[XamlFilePath("carabout.xaml")]
	public partial class carabout : ContentPage
	{
		public carabout()
		{
			// Loads carabout.xaml, which shows the about image centred on the page.
			InitializeComponent();
		}
	}
}

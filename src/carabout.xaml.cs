/*
 * Content page built only from its compiled XAML, with no added logic.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Voting
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class carabout : ContentPage
	{
		public carabout()
		{
			InitializeComponent();
		}
	}
}

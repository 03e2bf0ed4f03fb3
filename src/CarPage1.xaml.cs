/*
 * Carousel page whose swipeable child pages all come from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Voting
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CarPage1 : CarouselPage
	{
		public CarPage1()
		{
			InitializeComponent();

           
		}
	}
}

/*
 * Code-behind that only loads this page's XAML layout, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Voting
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class voteC : ContentPage
    {
        public voteC()
        {
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a XAML-defined Xamarin.Forms page with no logic beyond setup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Voting
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class voteA : ContentPage
    {
        public voteA()
        {
            InitializeComponent();
            
        }

    }
}

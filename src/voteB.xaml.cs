/*
 * Code-behind for a XAML page that only loads its layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Voting
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class voteB : ContentPage
    {
        public voteB()
        {
            // Controls named in the XAML stay null until this call runs.
            InitializeComponent();
        }
    }
}

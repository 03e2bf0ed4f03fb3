/*
 * A content page that only loads its XAML layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Voting
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class tabste : ContentPage
    {
        public tabste()
        {
            InitializeComponent();
        }
    }
}

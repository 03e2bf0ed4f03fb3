/*
 * Swaps the detail area of a master-detail shell by the selected menu item's title, each time
 * wrapping a new page in a new navigation page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Voting
{
    public partial class MainPage : MasterDetailPage
    {
        public MainPage()
        {
            InitializeComponent();
        }

        void MenuItemList_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // A null selection, a non-MenuDataSource item or an unmatched title leaves Detail
            // unchanged; titles match exactly, case included.
            var menuItem = e.SelectedItem as MenuDataSource;

            if (menuItem != null && menuItem.Title == "Home")
                Detail = new NavigationPage(new HomePage());


            if (menuItem != null && menuItem.Title == "Voting")
                Detail = new NavigationPage(new TabPage());


            if (menuItem != null && menuItem.Title == "Candidate Inf")
                Detail = new NavigationPage(new CarPage1());

            if (menuItem != null && menuItem.Title == "Contact Us")
                Detail = new NavigationPage(new Tabcont());

            if (menuItem != null && menuItem.Title == "About Us")
                Detail = new NavigationPage(new carabout());

        }
        
    }
}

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

        /// <summary>
        /// Routing compares Title text, not TargetType, so menu titles in MainPage.xaml must match
        /// these strings exactly. Each match builds a fresh NavigationPage, dropping the previous
        /// detail stack.
        /// </summary>
        void MenuItemList_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // SelectedItem is null when the selection clears; the null checks then leave Detail
            // unchanged.
            var menuItem = e.SelectedItem as MenuDataSource;

            if (menuItem != null && menuItem.Title == "Home")
                Detail = new NavigationPage(new HomePage());


            var menuItem2 = e.SelectedItem as MenuDataSource;

            if (menuItem2 != null && menuItem2.Title == "Voting")
                Detail = new NavigationPage(new TabPage());


            var menuItem3 = e.SelectedItem as MenuDataSource;

            if (menuItem3 != null && menuItem3.Title == "Candidate Inf")
                Detail = new NavigationPage(new CarPage1());

            var menuItem4 = e.SelectedItem as MenuDataSource;

            if (menuItem4 != null && menuItem4.Title == "Contact Us")
                Detail = new NavigationPage(new Tabcont());

            var menuItem5 = e.SelectedItem as MenuDataSource;

            if (menuItem5 != null && menuItem5.Title == "About Us")
                Detail = new NavigationPage(new carabout());

        }
        
    }
}

/*
 * Application root that loads its XAML markup and opens on a new MainPage; the start, sleep and
 * resume hooks are left empty.
 */
using System.Net.Http;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Voting
{
    public partial class App : Xamarin.Forms.Application
    {
        public App()
        {
            InitializeComponent();
         
            MainPage = new MainPage();
        }

        protected override void OnStart()
        {
            // Handle when your app starts
        }

        protected override void OnSleep()
        {
                
        }

        protected override void OnResume()
        {
        }
    }
}

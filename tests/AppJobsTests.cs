using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Voting.Stubs;
using Xamarin.Forms;
using Xunit;

namespace Voting.Tests
{
    // One class, so that the tests, which share Xamarin.Forms' static state, run one at a time.
    public class AppJobsTests
    {
        public AppJobsTests() => StandInPlatform.Init();

        static MainPage Start()
        {
            var app = new App();
            app.SendStart();
            return (MainPage)app.MainPage;
        }

        static ListView Menu(MainPage main) => main.FindByName<ListView>("MenuItemList");

        /// <summary>
        /// Single throws if no menu item, or more than one, carries the title. A renamed or
        /// duplicated menu entry therefore fails the test here instead of selecting the wrong page.
        /// </summary>
        static void Select(MainPage main, string title) =>
            Menu(main).SelectedItem = Menu(main).ItemsSource.Cast<MenuDataSource>().Single(item => item.Title == title);

        /// <summary>
        /// The cast throws unless the app has wrapped the selected page in a NavigationPage.
        /// </summary>
        static NavigationPage Detail(MainPage main) => (NavigationPage)main.Detail;

        /// <summary>
        /// Depth-first over LogicalChildren, with each parent yielded before its children.
        /// </summary>
        static IEnumerable<Element> Descendants(Element element) =>
            new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(Descendants));

        static void Tap(Element page, string source)
        {
            // Single evaluates the predicate on every Image in the tree, so each image must have a
            // FileImageSource and exactly one must match the file name.
            var image = Descendants(page).OfType<Image>().Single(i => ((FileImageSource)i.Source).File == source);
            image.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(image);
        }

        [Fact]
        public void StartShowsTheMenuAndHomePage()
        {
            var main = Start();

            Assert.Equal(new[] { "Home", "Voting", "Contact Us", "About Us" },
                Menu(main).ItemsSource.Cast<MenuDataSource>().Select(item => item.Title));
            Assert.IsType<HomePage>(Detail(main).CurrentPage);
        }

        [Fact]
        public void SideMenuPutsEachPageInANewDetailNavigationPage()
        {
            var main = Start();
            var expected = new Dictionary<string, Type>
            {
                ["Home"] = typeof(HomePage),
                ["Voting"] = typeof(TabPage),
                ["Contact Us"] = typeof(Tabcont),
                ["About Us"] = typeof(carabout),
            };

            // Selecting every entry in turn from one start also covers switching from one page
            // directly to another.
            foreach (var entry in expected)
            {
                var before = main.Detail;
                Select(main, entry.Key);
                // NotSame requires each selection to build a fresh Detail rather than reuse the
                // previous one; RootPage is the page at the bottom of that new stack.
                Assert.NotSame(before, main.Detail);
                Assert.IsType(entry.Value, Detail(main).RootPage);
            }

            var shown = main.Detail;
            // Setting SelectedItem to null must leave the page on screen unchanged.
            Menu(main).SelectedItem = null;
            Assert.Same(shown, main.Detail);
        }

        [Fact]
        public async Task VotingImagesPushTheirPages()
        {
            var main = Start();
            Select(main, "Voting");
            var voting = (TabPage)Detail(main).CurrentPage;
            Assert.Equal(new[] { "voting info", "Candidate Inf" }, voting.Children.Select(tab => tab.Title));

            var expected = new Dictionary<string, Type>
            {
                ["Assets/whovote.png"] = typeof(facebookpage),
                ["Assets/stepp.PNG"] = typeof(voteB),
                ["Assets/voter"] = typeof(tabste),
            };
            foreach (var entry in expected)
            {
                Tap(voting, entry.Key);
                Assert.IsType(entry.Value, Detail(main).CurrentPage);
                // A depth of 2 means the tap pushed exactly one page above TabPage. Popping it
                // brings TabPage back so that the next image can be tapped on the same page.
                Assert.Equal(2, Detail(main).StackDepth);
                await Detail(main).PopAsync();
            }
            // Built directly, apart from any navigation, to check only its title.
            Assert.Equal("How to Vote", new facebookpage().Title);
        }

        [Fact]
        public void GuideShowsLoadingWhileNavigatingThenTheWebView()
        {
            // Both pages go through the same steps, so both must name their controls labelLoading,
            // loadingRing and Webview. FindByName gives null for a missing name, and the later
            // calls would then throw.
            foreach (var page in new ContentPage[] { new facebookpage(), new twitter() })
            {
                var loading = page.FindByName<Label>("labelLoading");
                var ring = page.FindByName<ActivityIndicator>("loadingRing");
                var web = page.FindByName<WebView>("Webview");
                var url = ((UrlWebViewSource)web.Source).Url;
                Assert.False(web.IsVisible);

                ((IWebViewController)web).SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, web.Source, url));
                Assert.True(loading.IsVisible);
                Assert.True(ring.IsRunning);
                Assert.False(web.IsVisible);

                ((IWebViewController)web).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, web.Source, url, WebNavigationResult.Failure));
                // The result sent is Failure, so the page must swap its loading state for the web
                // view even when the load fails.
                Assert.False(loading.IsVisible);
                Assert.False(ring.IsRunning);
                Assert.True(web.IsVisible);

                // A link followed inside the page brings the spinner back over the shown web view.
                ((IWebViewController)web).SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, web.Source, url));
                Assert.True(ring.IsRunning);
                Assert.True(web.IsVisible);
            }
            // Read from a new page, so the check covers the source the page sets when it is built.
            Assert.Equal("https://www.bestcolleges.com/resources/voting-in-college/",
                ((UrlWebViewSource)new facebookpage().FindByName<WebView>("Webview").Source).Url);
        }

        [Fact]
        public void ContactIconsOpenTheirLinks()
        {
            var main = Start();
            Select(main, "Contact Us");
            var original = Console.Out;
            var written = new StringWriter();
            Console.SetOut(written);
            try
            {
                foreach (var icon in new[] { "Assets/fb.png", "Assets/twitter.png", "Assets/web.png" })
                    Tap(Detail(main).CurrentPage, icon);
            }
            finally
            {
                Console.SetOut(original);
            }

            // Splitting on NewLine and dropping empty entries leaves one entry per opened link, in
            // tap order. Any other console output during the taps breaks the match.
            Assert.Equal(new[]
            {
                "open https://www.facebook.com/SampleVotingTeam",
                "open https://twitter.com/SampleVotingTeam",
                "open mailto:support@contact.example",
            }, written.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}

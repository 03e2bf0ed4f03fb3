// Stand-in for a phone's Xamarin.Forms platform: starts the app as a platform does, and plays
// the renderers' part as text. It prints the page on screen and takes the touches that a phone
// would deliver as lines typed on standard input (see README.md).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xamarin.Forms;

namespace Voting.Stubs
{
    public static class Program
    {
        public static int Main()
        {
            StandInPlatform.Init();
            var app = new App();
            app.SendStart();
            var screen = new TextScreen(app, Console.Out);
            screen.Start();
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                screen.Run(line.Trim());
            return 0;
        }
    }

    public class TextScreen
    {
        readonly Application app;
        readonly TextWriter output;
        readonly HashSet<WebView> loaded = new HashSet<WebView>();

        public TextScreen(Application app, TextWriter output)
        {
            this.app = app;
            this.output = output;
        }

        FlyoutPage Root => (FlyoutPage)app.MainPage;

        ListView Menu => Root.FindByName<ListView>("MenuItemList");

        // The page on screen: the top page of the Detail's navigation stack.
        Page Shown => Root.Detail is NavigationPage nav ? nav.CurrentPage : Root.Detail;

        public void Start()
        {
            output.WriteLine("menu: " + string.Join(" | ", MenuTitles()));
            Show();
        }

        public void Run(string line)
        {
            var space = line.IndexOf(' ');
            var verb = space < 0 ? line : line.Substring(0, space);
            var argument = space < 0 ? "" : line.Substring(space + 1).Trim();
            switch (verb)
            {
                case "menu":
                    if (!SelectMenu(argument))
                        return;
                    break;
                case "tab":
                    if (!SelectTab(argument))
                        return;
                    break;
                case "tap":
                    if (!Tap(argument))
                        return;
                    break;
                case "back":
                    if (!(Root.Detail is NavigationPage nav) || nav.StackDepth < 2)
                    {
                        output.WriteLine("nothing to go back to");
                        return;
                    }
                    nav.PopAsync().GetAwaiter().GetResult();
                    break;
                default:
                    output.WriteLine($"unknown command: {line} (menu <title>, menu, tab <title>, tap <n>, back, quit)");
                    return;
            }
            Show();
        }

        // Each item's title as its cell shows it: the text of the cell's labels.
        List<string> MenuTitles()
        {
            var titles = new List<string>();
            foreach (var item in Menu.ItemsSource)
            {
                var cell = (ViewCell)Menu.ItemTemplate.CreateContent();
                cell.BindingContext = item;
                titles.Add(string.Join(" ", Walk(cell.View).OfType<Label>().Select(label => label.Text)));
            }
            return titles;
        }

        bool SelectMenu(string title)
        {
            if (title.Length == 0)
            {
                Menu.SelectedItem = null;
                return true;
            }
            var index = MenuTitles().IndexOf(title);
            if (index < 0)
            {
                output.WriteLine($"no menu item {title}");
                return false;
            }
            Menu.SelectedItem = Menu.ItemsSource.Cast<object>().ElementAt(index);
            return true;
        }

        bool SelectTab(string title)
        {
            var tabs = Shown as TabbedPage;
            var tab = tabs?.Children.FirstOrDefault(child => child.Title == title);
            if (tab == null)
            {
                output.WriteLine($"no tab {title} on this page");
                return false;
            }
            tabs.CurrentPage = tab;
            return true;
        }

        bool Tap(string number)
        {
            var images = Tappable(Shown);
            if (!int.TryParse(number, out var n) || n < 1 || n > images.Count)
            {
                output.WriteLine($"no tappable image {number} on this page (it has {images.Count})");
                return false;
            }
            // A phone fires this from a touch on the image. Here the first TapGestureRecognizer of
            // the nth tappable image is raised directly, and images are numbered in the order Walk
            // meets them in the current tab's content.
            images[n - 1].GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(images[n - 1]);
            return true;
        }

        // Prints the page on screen, then loads each web view it shows for the first time.
        void Show()
        {
            var page = Shown;
            Print(page);
            // A phone's web view fetches the page and reports success or failure. Here each web
            // view gets Navigating, then Navigated with Failure, and a page is printed after each
            // event so that the loading state shows between them.
            foreach (var web in Walk(Content(page)).OfType<WebView>().Where(loaded.Add).ToList())
            {
                var url = (web.Source as UrlWebViewSource)?.Url;
                output.WriteLine($"web: navigating to {url}");
                ((IWebViewController)web).SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, web.Source, url));
                Print(page);
                output.WriteLine($"web: {url} not loaded (Failure): the stand-in fetches nothing from the network");
                ((IWebViewController)web).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, web.Source, url, WebNavigationResult.Failure));
                Print(page);
            }
        }

        void Print(Page page)
        {
            output.WriteLine($"== {page.GetType().Name}" + (string.IsNullOrEmpty(page.Title) ? "" : $": {page.Title}"));
            if (page.BackgroundImageSource != null)
                output.WriteLine("  background " + SourceText(page.BackgroundImageSource));
            if (page is TabbedPage tabs)
                output.WriteLine("  tabs: " + string.Join(" | ", tabs.Children.Select(tab => tab == tabs.CurrentPage ? $"[{tab.Title}]" : tab.Title)));
            var tappable = Tappable(page);
            foreach (var element in Walk(Content(page)))
            {
                if (element is Label label && label.IsVisible)
                    output.WriteLine("  label " + label.Text);
                else if (element is Image image)
                {
                    var number = tappable.IndexOf(image) + 1;
                    output.WriteLine(number > 0 ? $"  image {number}: {SourceText(image.Source)}" : $"  image {SourceText(image.Source)}");
                }
                else if (element is ActivityIndicator ring)
                    output.WriteLine(ring.IsRunning ? "  ring running" : "  ring stopped");
                else if (element is WebView web)
                    output.WriteLine($"  web {(web.Source as UrlWebViewSource)?.Url} ({(web.IsVisible ? "visible" : "hidden")})");
            }
        }

        static Element Content(Page page) => page is TabbedPage tabs ? tabs.CurrentPage : page;

        static List<Image> Tappable(Page page) =>
            Walk(Content(page)).OfType<Image>().Where(image => image.GestureRecognizers.OfType<TapGestureRecognizer>().Any()).ToList();

        static IEnumerable<Element> Walk(Element element)
        {
            if (element == null)
                yield break;
            yield return element;
            foreach (var child in ((IElementController)element).LogicalChildren)
                foreach (var descendant in Walk(child))
                    yield return descendant;
        }

        static string SourceText(ImageSource source) => source is FileImageSource file ? file.File : source?.ToString();
    }
}

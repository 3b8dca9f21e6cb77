/*
 * Tests the app's first page and its button rule by launching the activity, then finding the
 * page's single WebView and Button among its descendants. A navigation is faked by raising the web
 * view's Navigated event directly. The tests then check the button's visibility, that tapping it
 * raises GoBackRequested, and the Renvazo page's title and colour.
 */
using System.Linq;
using Android.App;
using TaldeDor.Droid;
using Xamarin.Forms;
using Xunit;

namespace TaldeDor.Tests
{
    // One class: Forms state is static, so these tests must not run in parallel.
    public class AppTests
    {
        const string Home = "https://www.renvazo.com/mobile/default.aspx?appMode=mobile";

        // Starts the app through the stand-in launcher, as the program does.
        static ContentPage Start()
        {
            Activity.Launch(typeof(MainActivity).Assembly);
            // Each call launches a new activity and App, so every test starts from a fresh page.
            return (ContentPage)Application.Current.MainPage;
        }

        /// <summary>
        /// Raises Navigated as a successful NewPage visit to the given URL without loading
        /// anything, so the page's handlers run.
        /// </summary>
        static void Navigated(WebView web, string url) =>
            ((IWebViewController)web).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = url }, url, WebNavigationResult.Success));

        [Fact]
        public void StartShowsPortalHomeWithBackHidden()
        {
            var page = Start();
            Assert.IsType<MainPage>(page);
            Assert.False(page.Descendants().OfType<Button>().Single().IsVisible);
            Assert.Equal(Home, ((UrlWebViewSource)page.Descendants().OfType<WebView>().Single().Source).Url);
        }

        /// <summary>
        /// The PDF, page.html, leavingsite, contacts and outside-site URLs all expect the button
        /// shown. Only the news page keeps it hidden.
        /// </summary>
        [Theory]
        [InlineData("https://www.renvazo.com/docs/Guide.PDF", true)]
        [InlineData("https://www.renvazo.com/mobile/page.html", true)]
        [InlineData("https://www.renvazo.com/mobile/leavingsite.aspx?to=x", true)]
        [InlineData("https://www.renvazo.com/mobile/contacts.aspx", true)]
        [InlineData("https://example.org/", true)]
        [InlineData("https://www.renvazo.com/mobile/news.aspx", false)]
        public void NavigatedShowsBackByTheRule(string url, bool shown)
        {
            var page = Start();
            var web = page.Descendants().OfType<WebView>().Single();
            Navigated(web, url);
            Assert.Equal(shown, page.Descendants().OfType<Button>().Single().IsVisible);
        }

        [Fact]
        public void BackTappedGoesBack()
        {
            var page = Start();
            var web = page.Descendants().OfType<WebView>().Single();
            var wentBack = false;
            web.GoBackRequested += (sender, e) => wentBack = true;
            // The test navigates to a PDF first, which the theory expects to make the button
            // visible, before tapping it.
            Navigated(web, "https://www.renvazo.com/docs/Guide.pdf");
            ((IButtonController)page.Descendants().OfType<Button>().Single()).SendClicked();
            Assert.True(wentBack);
        }

        [Fact]
        public void RenvazoPageLoadsItsXaml()
        {
            Start();
            // Start runs first so that Forms is initialised before this page is built.
            var page = new Renvazo.MainPage();
            Assert.Equal("Renvazo", page.Title);
            Assert.Equal(Color.FromHex("#005CD1"), page.BackgroundColor);
        }
    }
}

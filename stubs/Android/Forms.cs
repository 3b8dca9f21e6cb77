// Stand-in for the Forms Android platform (no Forms platform package is served here):
// Forms.Init, the activity that loads the application, and a renderer of the web view in text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static void Init(Activity activity, Bundle bundle)
        {
            // This stub sets only the platform services and the system-resources provider, while
            // the real Android Init sets up many more.
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
        }

        class SystemResourcesProvider : ISystemResourcesProvider
        {
            /// <summary>
            /// The stub returns an empty dictionary, while the real Android provider supplies
            /// built-in styles.
            /// </summary>
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        class PlatformServices : IPlatformServices
        {
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            public string RuntimePlatform => Device.Android;
            public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
            /// <summary>
            /// The stub runs the action at once on the calling thread, while the real Android
            /// service posts it to the main thread.
            /// </summary>
            public void BeginInvokeOnMainThread(Action action) => action();
            /// <summary>
            /// The stub throws NotSupportedException from this member and the rest below it, while
            /// the real Android services implement them.
            /// </summary>
            public bool IsInvokeRequired => throw new NotSupportedException();
            public Ticker CreateTicker() => throw new NotSupportedException();
            public string GetHash(string input) => throw new NotSupportedException();
            public string GetMD5Hash(string input) => throw new NotSupportedException();
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => throw new NotSupportedException();
            public Color GetNamedColor(string name) => throw new NotSupportedException();
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            public void OpenUriAction(Uri uri) => throw new NotSupportedException();
            public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
            public void QuitApplication() => throw new NotSupportedException();
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        public WebViewRenderer Renderer { get; private set; }

        protected void LoadApplication(Application application)
        {
            // The stub only builds the text renderer, while the real LoadApplication creates the
            // native platform and renders the main page.
            Renderer = new WebViewRenderer(application);
        }
    }

    // Plays the page's web view in text: each line read is an address the user follows, or
    // the text of a button to tap; after each, prints the address and the buttons shown.
    public class WebViewRenderer
    {
        readonly Application application;
        readonly List<string> history = new List<string>();

        public WebViewRenderer(Application application)
        {
            this.application = application;
        }

        public void Run(TextReader input, TextWriter output)
        {
            var views = application.MainPage.Descendants().ToList();
            var web = views.OfType<WebView>().First();
            var buttons = views.OfType<Button>().ToList();
            void Navigate(WebNavigationEvent navigationEvent, string url)
            {
                ((IWebViewController)web).SendNavigated(new WebNavigatedEventArgs(navigationEvent, new UrlWebViewSource { Url = url }, url, WebNavigationResult.Success));
                output.WriteLine(url + string.Concat(buttons.Where(b => b.IsVisible).Select(b => " [" + b.Text + "]")));
            }
            web.GoBackRequested += (sender, e) =>
            {
                if (history.Count < 2)
                    return;
                history.RemoveAt(history.Count - 1);
                Navigate(WebNavigationEvent.Back, history.Last());
            };
            history.Add(((UrlWebViewSource)web.Source).Url);
            Navigate(WebNavigationEvent.NewPage, history.Last());
            string line;
            while ((line = input.ReadLine()) != null)
            {
                var button = buttons.FirstOrDefault(b => b.Text == line);
                if (button == null)
                {
                    history.Add(line);
                    Navigate(WebNavigationEvent.NewPage, line);
                }
                else if (button.IsVisible)
                    ((IButtonController)button).SendClicked();
                else
                    output.WriteLine("[" + line + "] is hidden");
            }
        }

        static void Main()
        {
            var activity = (FormsAppCompatActivity)Activity.Launch(Assembly.GetEntryAssembly());
            activity.Renderer.Run(Console.In, Console.Out);
        }
    }
}

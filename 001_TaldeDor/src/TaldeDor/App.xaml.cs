using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TaldeDor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {

        public App()
        {
            // Loads App.xaml before the main page is created.
            InitializeComponent();

            // Resolves to TaldeDor.MainPage, the page that builds its web view in code, not the
            // Renvazo page.
            MainPage = new MainPage();
        }

        protected override void OnStart()
        {
            // Handle when your app starts
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
    }
}

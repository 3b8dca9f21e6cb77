using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Renvazo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Builds no content of its own and does not load the XAML, so this page shows nothing
        /// unless its content is set elsewhere.
        /// </summary>
        public MainPage()
        {
        }
    }
}

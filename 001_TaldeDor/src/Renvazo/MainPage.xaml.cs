using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Renvazo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Loads MainPage.xaml: title, background and the iOS safe area.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
        }
    }
}

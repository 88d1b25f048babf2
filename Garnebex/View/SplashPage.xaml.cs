/*
 * Splash screen page whose constructor only loads its XAML-defined layout.
 */
using Garnebex.Properties;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Garnebex.View
{
	public partial class SplashPage : ContentPage
    {
        public SplashPage()
        {
            InitializeComponent();
        }
    }
}

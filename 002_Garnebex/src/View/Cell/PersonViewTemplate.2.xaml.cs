using Garnebex.Service;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Garnebex.View.Cell
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PersonViewTemplate : ContentView
    {
        public PersonViewTemplate()
        {
            // Builds the XAML content and assigns photoView; access photoView only afterwards.
            InitializeComponent();
        }
    }
}

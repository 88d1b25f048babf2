/*
 * A reusable view for one person, bound to itself so its XAML can read its own properties; it also
 * registers a one-way bindable property typed as a person view model.
 */
using Garnebex.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Garnebex.View.Cell
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PersonViewTemplate : ContentView
    {
        public static BindableProperty PersonItemProperty = BindableProperty.Create(nameof(PersonViewModel), typeof(PersonViewModel), typeof(PersonViewTemplate), null, BindingMode.OneWay);
        public PersonViewTemplate()
        {
            BindingContext = this;
            InitializeComponent();
        }
    }
}

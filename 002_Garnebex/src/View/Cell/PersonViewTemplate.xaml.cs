using Garnebex.ViewModel;
using Xamarin.Forms;

namespace Garnebex.View.Cell
{
    public partial class PersonViewTemplate : Grid
    {
        /// <summary>
        /// Created with nameof(PersonViewModel), so the property is registered under the name
        /// "PersonViewModel", not "PersonItem".
        /// </summary>
        public static BindableProperty PersonItemProperty = BindableProperty.Create(nameof(PersonViewModel), typeof(PersonViewModel), typeof(PersonViewTemplate), null, BindingMode.OneWay);
        public PersonViewTemplate()
        {
            // Binding to itself makes XAML bindings resolve against this control's own properties.
            BindingContext = this;
            InitializeComponent();
        }
    }
}

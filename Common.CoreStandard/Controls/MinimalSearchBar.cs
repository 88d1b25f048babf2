using Xamarin.Forms;

namespace Common.CoreStandard.Controls
{
    /// <summary>
    /// A search bar drawn without frame by the platform renderers; IsAutocorrection turns the
    /// keyboard's autocorrection on or off.
    /// </summary>
    public class MinimalSearchBar : SearchBar
    {
        public static readonly BindableProperty IsAutocorrectionProperty =
            BindableProperty.Create(nameof(IsAutocorrection), typeof(bool), typeof(MinimalSearchBar), true);

        public bool IsAutocorrection
        {
            get { return (bool)GetValue(IsAutocorrectionProperty); }
            set { SetValue(IsAutocorrectionProperty, value); }
        }
    }
}

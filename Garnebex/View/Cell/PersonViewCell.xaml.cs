/*
 * Code-behind for a Xamarin.Forms list cell whose layout is declared in XAML.
 */
using Xamarin.Forms;

namespace Garnebex.View.Cell
{
    public partial class PersonViewCell : ViewCell
    {
        public PersonViewCell()
        {
            // Builds the cell's XAML-defined content before use.
            InitializeComponent();
        }
    }
}

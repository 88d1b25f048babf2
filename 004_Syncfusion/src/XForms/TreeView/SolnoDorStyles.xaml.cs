using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Syncfusion.XForms.TreeView
{
    [XamlFilePathAttribute("Control\\Theme\\SolnoDorStyles.xaml")]
    public class SolnoDorStyles : ResourceDictionary
    {
        public SolnoDorStyles()
        {
            InitializeComponent();
        }

        [GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private void InitializeComponent()
        {
            Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(SolnoDorStyles));
        }
    }
}

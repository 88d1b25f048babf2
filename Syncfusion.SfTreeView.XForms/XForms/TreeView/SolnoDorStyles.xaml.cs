using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

[assembly: XamlResourceId("Syncfusion.XForms.TreeView.Control.Theme.SolnoDorStyles.xaml", "Control/Theme/SolnoDorStyles.xaml", typeof(Syncfusion.XForms.TreeView.SolnoDorStyles))]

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

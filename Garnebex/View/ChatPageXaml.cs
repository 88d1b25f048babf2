/*
 * Defines an empty content page with only a parameterless constructor and no content.
 */
using Xamarin.Forms;
using Garnebex.View;
using Common.CoreStandard.View;
using Realms;
using Common.CoreStandard.Helpers;
using Common.CoreStandard.ViewModel;
using Xamarin.Forms.Xaml;
using Common.CoreStandard.WebService;

namespace Garnebex.View
{
    public class ChatPageXaml : ContentPage
    {
        public ChatPageXaml()
        {
        }
    }
}

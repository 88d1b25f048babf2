/*
 * A persons page typed to PersonsPageViewModel, built either bare or with a view model handed to
 * BaseContentPage.
 */
using Common.CoreStandard.ViewModel;
using Garnebex.ViewModel;

namespace Garnebex.View
{
    public class PersonsPageXaml : BaseContentPage<PersonsPageViewModel>
    {
        public PersonsPageXaml()
        {
        }

        public PersonsPageXaml(PersonsPageViewModel viewModel) : base(viewModel)
        {
        }
    }
}

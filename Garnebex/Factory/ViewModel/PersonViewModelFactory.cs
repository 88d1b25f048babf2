/*
 * Builds a PersonViewModel and loads it with a person and a photo before handing it back.
 */
using Garnebex.Model;
using Garnebex.ViewModel;

namespace Garnebex.Factory.ViewModel
{
    class PersonViewModelFactory
    {
        public PersonViewModel GetViewModel(Person person, string photo)
        {
            var viewModel = new PersonViewModel();
            viewModel.SetPerson(person, photo);

            return viewModel;
        }
    }
}

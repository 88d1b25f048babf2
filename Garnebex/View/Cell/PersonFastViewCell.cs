/*
 * A Xamarin.Forms list cell that carries a person view model and a command as bindable properties,
 * so an item template can bind each row's data and action. Both wrapper properties simply read and
 * write through GetValue and SetValue on the cell.
 */
using System.Windows.Input;
using Garnebex.ViewModel;
using Xamarin.Forms;

namespace Garnebex.View.Cell
{
    public class PersonFastViewCell : ViewCell
    {
        public PersonViewModel PersonItem
        {
            get => (PersonViewModel)GetValue(PersonItemProperty);
            set => SetValue(PersonItemProperty, value);
        }
        /// <summary>
        /// No default value is given, so PersonItem stays null until a binding or setter supplies
        /// one.
        /// </summary>
        public static BindableProperty PersonItemProperty = BindableProperty.Create(nameof(PersonItem), typeof(PersonViewModel), typeof(PersonFastViewCell));

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
        public static BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(PersonFastViewCell));

        public PersonFastViewCell()
        {
        }
    }
}

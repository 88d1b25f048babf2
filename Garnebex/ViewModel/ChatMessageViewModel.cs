/*
 * Holds one chat message for binding: sender name, text, image and whether it is the user's own.
 * Every setter goes through SetPropertyChanged, so bound views are told of each change.
 */
using Common.CoreStandard.ViewModel;

namespace Garnebex.ViewModel
{
    public class ChatMessageViewModel : BaseViewModel
    {
        private string _name;
        private string _message;
        private string _image;
        private bool _isMine;

        public string Name { get => _name; set => SetPropertyChanged(ref _name, value); }
        public string Message { get => _message; set => SetPropertyChanged(ref _message, value); }
        public string Image { get => _image; set => SetPropertyChanged(ref _image, value); }
        public bool IsMine { get => _isMine; set => SetPropertyChanged(ref _isMine, value); }

        public ChatMessageViewModel() : base()
        {
        }
    }
}

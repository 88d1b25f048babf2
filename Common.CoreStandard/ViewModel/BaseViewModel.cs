using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Common.CoreStandard.ViewModel
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        bool _isBusy;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                if (SetPropertyChanged(ref _isBusy, value))
                {
                    OnPropertyChanged(nameof(IsNotBusy));
                }
            }
        }

        public bool IsNotBusy => !_isBusy;

        /// <summary>
        /// Stores the value and raises PropertyChanged only when it differs; returns whether it did.
        /// </summary>
        protected bool SetPropertyChanged<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Keeps the view model busy from construction until Dispose: use it in a using block.
    /// </summary>
    public class Busy : IDisposable
    {
        readonly BaseViewModel _viewModel;

        public Busy(BaseViewModel viewModel)
        {
            _viewModel = viewModel;
            _viewModel.IsBusy = true;
        }

        public void Dispose()
        {
            _viewModel.IsBusy = false;
        }
    }
}

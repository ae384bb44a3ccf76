// Stands in for the MvvmDialogs package, which no registry here serves.
using System.ComponentModel;
using System.Windows;

namespace MvvmDialogs
{
    public interface IDialogService
    {
        /// <summary>
        /// Shows a window of type T for viewModel, owned by the window of ownerViewModel, and
        /// returns the window's dialog result.
        /// </summary>
        bool? ShowDialog<T>(INotifyPropertyChanged ownerViewModel, IModalDialogViewModel viewModel) where T : Window, new();
    }
}

// Stands in for the MvvmDialogs package, which no registry here serves.
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace MvvmDialogs
{
    public class DialogService : IDialogService
    {
        public bool? ShowDialog<T>(INotifyPropertyChanged ownerViewModel, IModalDialogViewModel viewModel) where T : Window, new()
        {
            T dialog = new T { DataContext = viewModel };
            dialog.Owner = Application.Current.Windows.Cast<Window>().FirstOrDefault(w => w.DataContext == ownerViewModel);

            // Setting DialogResult on a window shown by ShowDialog closes it.
            PropertyChangedEventHandler closer = (sender, e) =>
            {
                if (e.PropertyName == nameof(IModalDialogViewModel.DialogResult))
                    dialog.DialogResult = viewModel.DialogResult;
            };
            viewModel.PropertyChanged += closer;
            try
            {
                return dialog.ShowDialog();
            }
            finally
            {
                viewModel.PropertyChanged -= closer;
            }
        }
    }
}

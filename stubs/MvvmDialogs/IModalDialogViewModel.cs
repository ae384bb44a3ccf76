// Stands in for the MvvmDialogs package, which no registry here serves.
using System.ComponentModel;

namespace MvvmDialogs
{
    /// <summary>
    /// A view model shown as a modal dialog; a change of DialogResult closes the dialog.
    /// </summary>
    public interface IModalDialogViewModel : INotifyPropertyChanged
    {
        bool? DialogResult { get; }
    }
}

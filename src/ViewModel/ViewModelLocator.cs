/*
 * Registers the dialog service, the data service and MainViewModel with SimpleIoc, and points
 * ServiceLocator at it. MainWindow resolves MainViewModel, which SimpleIoc builds once and injects
 * with both services.
 */
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using FillBlank.Model;
using MvvmDialogs;

namespace FillBlank.ViewModel
{
    public class ViewModelLocator
    {
        public ViewModelLocator()
        {
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);

            SimpleIoc.Default.Register<IDialogService>(() => new DialogService());
            SimpleIoc.Default.Register<IDataService>(() => new DataService());
            SimpleIoc.Default.Register<MainViewModel>();     
        }

        public MainViewModel MainWindow
        {
            get
            {    
                      return ServiceLocator.Current.GetInstance<MainViewModel>(); 
            }
        }

    }
}

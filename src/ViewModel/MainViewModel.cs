/*
 * Drives the main window: it loads every Diplom through IDataService into Diploms, keeps the
 * edited entry in Dipl and a value snapshot of it in OriginDipl, and enables Save only when the
 * two differ. Selecting an entry goes through the MVVM Light messenger: SendDiplom broadcasts it,
 * and the handler registered in ReceiveDiplom makes it the current entry and refreshes the
 * snapshot. Create, update and delete go straight to the service. Printing builds a DocPDF from
 * Dipl on a worker thread while IsPrinting blocks a second run. Help and parameters open as modal
 * dialogs through MvvmDialogs.
 */
using FillBlank.Model;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace FillBlank.ViewModel
{
    public class MainViewModel : ViewModelBase
    {
        private readonly IDataService _serviceProxy;
        private readonly MvvmDialogs.IDialogService dialogService;

        /// <summary>
        /// The setter returns early on the same instance, so no redundant change notification is
        /// raised.
        /// </summary>
        ViewModelBase _currentViewModel;
        public ViewModelBase CurrentViewModel
        {
            get { return _currentViewModel; }
            set
            {
                if (_currentViewModel == value) return;
                _currentViewModel = value;
                RaisePropertyChanged("CurrentViewModel");
            }
        }

        #region Проерки блокировки формы
        private bool _isPrinting;

        /// <summary>
        /// Only Print sets this. CanPrint reads it, so the print command stays disabled for the
        /// whole background run.
        /// </summary>
        public bool IsPrinting
        {
            get { return _isPrinting; }
            private set
            {
                if (_isPrinting == value) return;

                _isPrinting = value;
                RaisePropertyChanged("IsPrinting");
            }
        }

        private ISettingsModel _settings = SettingsModelBuilder.GetNewSettings();

        private bool _isPrintEnabled = true;
        public bool IsPrintEnabled
        {
            get { return _isPrintEnabled; }
            set
            {
                _isPrintEnabled = value; RaisePropertyChanged("IsPrintEnabled");
            }
        }


        #endregion

        #region Свойствa

        private ObservableCollection<Diplom> _Diploms;
        public ObservableCollection<Diplom> Diploms
        {
            get { return _Diploms; }
            set
            {
                _Diploms = value;
                RaisePropertyChanged("Diploms");
            }
        }

        /// <summary>
        /// This is the entry being edited, and the view binds to its fields. Its setter does not
        /// touch OriginDipl, so callers that replace it also call CopyToOrigin.
        /// </summary>
        private Diplom _Dipl;
        public Diplom Dipl
        {
            get { return _Dipl; }
            set
            {
                _Dipl = value;
                RaisePropertyChanged("Dipl");

            }
        }
        /// <summary>
        /// A separate object holding the field values Dipl had when it was loaded or last saved;
        /// CanSaveDiplom compares against it.
        /// </summary>
        private Diplom _OriginDipl;
        public Diplom OriginDipl
        {
            get { return _OriginDipl; }
            set
            {
                _OriginDipl = value;
                RaisePropertyChanged("OriginDipl");
            }

        }

        /// <summary>
        /// The name prefix used by SearchDiplom; null is treated as an empty string, which matches
        /// every entry.
        /// </summary>
        private string _DiplomFio;
        public string DiplomFio
        {
            get { return _DiplomFio; }
            set
            {
                _DiplomFio = value;
                RaisePropertyChanged("DiplomFio");
            }
        }

        #endregion



        public RelayCommand<Diplom> SaveCommand { get; set; }
        public RelayCommand<Diplom> DeleteCommand { get; set; }
        public RelayCommand DeleteGradeCommand { get; set; }

        public RelayCommand DeleteCourseCommand { get; set; }

        public RelayCommand NewCommand { get; set; }
        public RelayCommand SearchCommand { get; set; }
        public RelayCommand<Diplom> SendDiplomCommand { get; set; }

        public RelayCommand HelpCommand { get; set; }
        public RelayCommand ParamsCommand { get; set; }
        public RelayCommand PrintCommand { get; set; }
        public RelayCommand CheckCommand { get; set; }

        public System.Windows.Input.ICommand TabSelectionChangedCommand { get; set; }
        public RelayCommand SendServiceCommand { get; set; }

        public MainViewModel(IDataService servPxy, MvvmDialogs.IDialogService dialogService)
        {
            _serviceProxy = servPxy;
            this.dialogService = dialogService;


            Diploms = new ObservableCollection<Diplom>();

            Dipl = new Diplom();
            FillNewDiplom(Dipl);

            // OriginDipl must exist before CopyToOrigin runs, because CopyToOrigin writes into it
            // rather than creating it. Dipl is filled first, so the snapshot starts with empty
            // strings.
            OriginDipl = new Diplom();
            CopyToOrigin(Dipl);

            SaveCommand = new RelayCommand<Diplom>(SaveDiplom, CanSaveDiplom);
            DeleteCommand = new RelayCommand<Diplom>(DeleteDiplom, CanDeleteDiplom);
            NewCommand = new RelayCommand(NewDiplom, CanNewDiplom);

            SearchCommand = new RelayCommand(SearchDiplom);

            HelpCommand = new RelayCommand(Help);
            ParamsCommand = new RelayCommand(Params);
            PrintCommand = new RelayCommand(Print, CanPrint);
            CheckCommand = new RelayCommand(Check);
            SendServiceCommand = new RelayCommand(SendService);

            SendDiplomCommand = new RelayCommand<Diplom>(SendDiplom);




            // The list is loaded before the messenger handler is registered; the handler only
            // reacts to later SendDiplom messages.
            GetDiploms();
            ReceiveDiplom();

        }

        /// <summary>
        /// Uses empty strings rather than nulls, so the Equals comparisons in CanSaveDiplom have
        /// non-null left sides for a new entry.
        /// </summary>
        private void FillNewDiplom(Diplom dp)
        {
            dp.D1 = "";
            dp.D2 = "";
            dp.D3 = "";
            dp.D4 = "";
            dp.D5 = "";
            dp.D6 = "";
            dp.D7 = "";
            dp.D8 = "";
        }

        /// <summary>
        /// Copies the values field by field into the existing snapshot object, so later edits to dp
        /// do not change OriginDipl.
        /// </summary>
        private void CopyToOrigin(Diplom dp)
        {
            OriginDipl.Id = dp.Id;
            OriginDipl.D1 = dp.D1;
            OriginDipl.D2 = dp.D2;
            OriginDipl.D3 = dp.D3;
            OriginDipl.D4 = dp.D4;
            OriginDipl.D5 = dp.D5;
            OriginDipl.D6 = dp.D6;
            OriginDipl.D7 = dp.D7;
            OriginDipl.D8 = dp.D8;
        }



        /// <summary>
        /// Broadcasts the data service to every recipient registered for DialogMessageCommunicator.
        /// Nothing is sent when there is no service.
        /// </summary>
        private void SendService()
        {
            if (_serviceProxy != null)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new MessageInfrastructure.DialogMessageCommunicator { Srp = _serviceProxy });
            }
        }
        /// <summary>
        /// True only when the snapshot belongs to the same entry, D1 is not empty and at least one
        /// of D1–D8 differs. Example: after entry 7 is loaded and D3 is changed, the Ids match and
        /// D3 differs, so Save is enabled. Saving calls CopyToOrigin, which disables Save again.
        /// </summary>
        private bool CanSaveDiplom(Diplom arg)
        {
            bool enabled = false;
            if (OriginDipl.Id == Dipl.Id && !string.IsNullOrEmpty(Dipl.D1))
            {
                if (!OriginDipl.D1.Equals(Dipl.D1) || !OriginDipl.D2.Equals(Dipl.D2) || !OriginDipl.D3.Equals(Dipl.D3)
                      || !OriginDipl.D4.Equals(Dipl.D4) || !OriginDipl.D5.Equals(Dipl.D5) || !OriginDipl.D6.Equals(Dipl.D6)
                      || !OriginDipl.D7.Equals(Dipl.D7) || !OriginDipl.D8.Equals(Dipl.D8))
                {
                    enabled = true;

                }
            }
            return enabled;
        }

        /// <summary>
        /// A new, unsaved entry has Id 0, so New and Delete are available only while a stored entry
        /// is shown.
        /// </summary>
        private bool CanNewDiplom()
        {
            return (Dipl.Id != 0);
        }

        /// <summary>
        /// Starts a blank entry but carries D4–D8 over from the current one, so a series of blanks
        /// can share those values and only D1–D3 need retyping. The snapshot is reset, so Save
        /// stays off until D1 is filled.
        /// </summary>
        private void NewDiplom()
        {
            Diplom newDipl = new Diplom();
            FillNewDiplom(newDipl);

            newDipl.D4 = Dipl.D4;
            newDipl.D5 = Dipl.D5;
            newDipl.D6 = Dipl.D6;
            newDipl.D7 = Dipl.D7;
            newDipl.D8 = Dipl.D8;

            Dipl = newDipl;
            CopyToOrigin(Dipl);
        }

        private bool CanDeleteDiplom(Diplom arg)
        {
            return (Dipl.Id != 0);
        }


        /// <summary>
        /// Asks for confirmation first. An unsaved entry (Id 0) skips the service call, and in
        /// either case the form moves to a new entry that keeps D4–D8.
        /// </summary>
        private void DeleteDiplom(Diplom obj)
        {
            if (MessageBox.Show("Удалить?", "Потверждение", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                return;

            if (obj.Id != 0)
            {

                _serviceProxy.DeleteDiplom(obj);
                Diploms.Remove(Dipl);
            }

            NewDiplom();
        }


        #region ТАБЛИЦЫ

        /// <summary>
        /// Clears and refills the existing collection instead of replacing it, so the bound list
        /// keeps the same ObservableCollection. The wait cursor is shown while the service
        /// enumerates.
        /// </summary>
        private void GetDiploms()
        {

            using (new WpfWaitCursor())
            {

                Diploms.Clear();

                foreach (Diplom u in _serviceProxy.GetDiploms())
                {
                    Diploms.Add(u);
                }


            }
        }

        /// <summary>
        /// Id 0 means the entry is not yet stored. CreateDiplom returns the key assigned on save,
        /// and the entry joins the list only when that key is non-zero. Both branches refresh the
        /// snapshot, which turns Save off.
        /// </summary>
        private void SaveDiplom(Diplom dpl)
        {
            using (new WpfWaitCursor())
            {

                if (dpl.Id == 0)
                {
                    dpl.Id = _serviceProxy.CreateDiplom(dpl);
                    CopyToOrigin(dpl);

                    if (dpl.Id != 0)
                    {
                        Diploms.Add(Dipl);
                    }

                }
                else
                {
                    _serviceProxy.UpdateDiplom(dpl);
                    CopyToOrigin(dpl);
                }

                // Dipl is still the same instance, so its setter never ran. This notification
                // makes the bindings re-read it, including the new Id.
                RaisePropertyChanged("Dipl");

            }
        }



        /// <summary>
        /// Re-reads all entries from the service and keeps those whose D1 starts with the search
        /// text. The comparison is case-sensitive and culture-based, so "Ab" keeps "Abc" but drops
        /// "abc".
        /// </summary>
        private void SearchDiplom()
        {

            Diploms.Clear();
            foreach (var item in _serviceProxy.GetDiploms().Where(e => e.D1.StartsWith(DiplomFio ?? "")).ToList())
            {
                Diploms.Add(item);
            }

        }

        /// <summary>
        /// A null selection is ignored. Otherwise the message also reaches the handler this same
        /// instance registered in ReceiveDiplom.
        /// </summary>
        private void SendDiplom(Diplom dpl)
        {
            if (dpl != null)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new MessageInfrastructure.DiplomMessageCommunicator { Dpl = dpl });

            }
        }



        /// <summary>
        /// The handler replaces Dipl with the received entry and resets the snapshot, so Save
        /// starts disabled for that entry.
        /// </summary>
        private void ReceiveDiplom()
        {
            if (Dipl != null)
            {
                GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<MessageInfrastructure.DiplomMessageCommunicator>(this, (dpl) =>
                {
                    Dipl = dpl.Dpl;
                    CopyToOrigin(Dipl);

                });

            }
        }


        #endregion


        #region СЕРВИС
        private void Help()
        {
            HelpShow((viewModel) => dialogService.ShowDialog<HelpDialog>(this, viewModel));
        }
        /// <summary>
        /// The dialog result is not used, because the help dialog only displays content.
        /// </summary>
        private void HelpShow(Func<HelpDialogViewModel, bool?> showDialog)
        {
            var viewModel = new HelpDialogViewModel
            {
            };

            showDialog(viewModel);
            viewModel.Cleanup();
        }

        private void Params()
        {
            ParamsShow((viewModel) => dialogService.ShowDialog<ParamsDialog>(this, viewModel));
        }
        /// <summary>
        /// ParamsDialogViewModel receives the same data service instance; its dialog result is not
        /// used here.
        /// </summary>
        private void ParamsShow(Func<ParamsDialogViewModel, bool?> showDialog)
        {
            var viewModel = new ParamsDialogViewModel(_serviceProxy)
            {

            };

            showDialog(viewModel);
        }
        #endregion

        #region ПЕЧАТЬ

        private bool CanPrint()
        {
            return !IsPrinting;
        }

        /// <summary>
        /// IsPrinting is set before the await and cleared in finally, so the command re-enables
        /// even when DocPDF throws. DocPDF runs on a pool thread to keep the window responsive. An
        /// exception thrown there surfaces at the await and is shown in the error box. Both message
        /// boxes run back on the UI thread.
        /// </summary>
        private async void Print()
        {

            if (IsPrinting)
                return;

            IsPrinting = true;

            try
            {
                await System.Threading.Tasks.Task.Run(() =>
                {
                    //Создаём PDF для печати
                    DocPDF pdf = new DocPDF(Dipl);
                    pdf.PrintA6();

                });


                MessageBox.Show("Дождитесь завершения печати", "Печать", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception e)
            {
                MessageBox.Show("Ошибка печати: " + e.Message, "Печать", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                IsPrinting = false;
            }

            return;

        }

        /// <summary>
        /// Unlike Print, this runs DocPDF.Check synchronously on the UI thread and lets any
        /// exception propagate.
        /// </summary>
        private void Check()
        {

            //Создаём PDF для печати
            DocPDF pdf = new DocPDF(Dipl);
            pdf.Check();
            return;

        }

        #endregion

    }
}

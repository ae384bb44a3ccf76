/*
 * Backs the settings dialog. Every bound property reads and writes an ISettingsModel obtained from
 * SettingsModelBuilder, so edits collect in that object and nothing is stored until Ok calls Save.
 * Each setter compares with the stored value first and raises a change notification only on a real
 * change. Ok sets DialogResult to true, which MvvmDialogs uses to close the dialog. The
 * constructor keeps the data service in Proxy and fills TTFstyles with four style names.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using MvvmDialogs;
using System;
using System.Collections.Generic;
using IDataService = FillBlank.Model.IDataService;

namespace FillBlank.ViewModel
{
    public class ParamsDialogViewModel : ViewModelBase, IModalDialogViewModel
    {
        public System.Windows.Input.ICommand OkCommand { get; }
        public IDataService Proxy
        {
            get { return _serviceProxy; }
            set { _serviceProxy = value; RaisePropertyChanged("Proxy"); }
        }
        public System.Windows.Input.ICommand OK { get; private set; }
        public System.Windows.Input.ICommand Cancel { get; private set; }
        public System.Windows.Input.ICommand SelectFontCommand { get; private set; }
        public System.Windows.Input.ICommand Settings { get; private set; }
        public System.Windows.Input.ICommand ComboSelectionChangedCommand { get; private set; }

        private bool? dialogResult;

        IDataService _serviceProxy;
        /// <summary>
        /// All the setters below write into this object. Each dialog instance gets its own, and its
        /// changes are stored only through Save.
        /// </summary>
        private readonly Model.ISettingsModel _settings = Model.SettingsModelBuilder.GetNewSettings();

        /// <summary>
        /// SetName stores the title in the static ViewModelBaseExtension field, replacing any name
        /// another view model set earlier.
        /// </summary>
        public ParamsDialogViewModel(IDataService servPxy)
        {
            Proxy = servPxy;
            TTFstyles = new List<string>();
            TTFstyles.Add("Regular");
            TTFstyles.Add("Bold");
            TTFstyles.Add("Italic");
            TTFstyles.Add("BoldItalic");

            this.SetName("Параметры");
            OkCommand = new RelayCommand(Ok);
        }

        private void OkExecute()
        {
            _settings.Save();


            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new MessageInfrastructure.SimpleMessage { Type = MessageInfrastructure.SimpleMessage.MessageType.SwitchToMain });
        }

        private bool CanOkExecute()
        {
            return _settings.Modified;
        }

        private void CancelExecute()
        {
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(new MessageInfrastructure.SimpleMessage { Type = MessageInfrastructure.SimpleMessage.MessageType.SwitchToMain });
        }

        /// <summary>
        /// An integer setting. An equal value returns early; otherwise the value goes into
        /// _settings and the view is notified.
        /// </summary>
        public int DTop
        {
            get { return _settings.DTop; }
            set
            {
                if (_settings.DTop == value) return;

                _settings.DTop = value;
                RaisePropertyChanged("DTop");
            }
        }

        public int DLeft
        {
            get { return _settings.DLeft; }
            set
            {
                if (_settings.DLeft == value) return;

                _settings.DLeft = value;
                RaisePropertyChanged("DLeft");
            }
        }

        

          /// <summary>
          /// Doubles are compared exactly, so only an identical value skips the write; changing
          /// 12.0 to 12.5 writes and notifies.
          /// </summary>
          public double FntFioSize
        {
            get { return _settings.FntFioSize; }
            set
            {
                if (_settings.FntFioSize == value) return;

                _settings.FntFioSize = value;

                RaisePropertyChanged("FntFioSize");
            }

        }

        public double FntChopSize
        {
            get { return _settings.FntChopSize; }
            set
            {
                if (_settings.FntChopSize == value) return;

                _settings.FntChopSize = value;

                RaisePropertyChanged("FntChopSize");
            }

        }

        public double FntDopSize
        {
            get { return _settings.FntDopSize; }
            set
            {
                if (_settings.FntDopSize == value) return;

                _settings.FntDopSize = value;

                RaisePropertyChanged("FntDopSize");
            }

        }

        public double FntDataSize
        {
            get { return _settings.FntDataSize; }
            set
            {
                if (_settings.FntDataSize == value) return;

                _settings.FntDataSize = value;

                RaisePropertyChanged("FntDataSize");
            }

        }

        /// <summary>
        /// The style text is stored as given; nothing here checks that it is one of the TTFstyles
        /// names.
        /// </summary>
        public string FntFioStyle
        {
            get { return _settings.FntFioStyle; }
            set
            {
                if (_settings.FntFioStyle == value) return;

                _settings.FntFioStyle = value;

                RaisePropertyChanged("FntFioStyle");
            }

        }

        public string FntChopStyle
        {
            get { return _settings.FntChopStyle; }
            set
            {
                if (_settings.FntChopStyle == value) return;

                _settings.FntChopStyle = value;

                RaisePropertyChanged("FntChopStyle");
            }

        }

        public string FntDopStyle
        {
            get { return _settings.FntDopStyle; }
            set
            {
                if (_settings.FntDopStyle == value) return;

                _settings.FntDopStyle = value;

                RaisePropertyChanged("FntDopStyle");
            }

        }

        public string FntDataStyle
        {
            get { return _settings.FntDataStyle; }
            set
            {
                if (_settings.FntDataStyle == value) return;

                _settings.FntDataStyle = value;

                RaisePropertyChanged("FntDataStyle");
            }

        }




        /// <summary>
        /// The centering flags follow the same compare, store and notify pattern as the sizes.
        /// </summary>
        public bool CenterFio
        {
            get { return _settings.CenterFio; }
            set
            {
                if (_settings.CenterFio == value) return;

                _settings.CenterFio = value;

                RaisePropertyChanged("CenterFio");
            }

        }

        public bool CenterChop
        {
            get { return _settings.CenterChop; }
            set
            {
                if (_settings.CenterChop == value) return;

                _settings.CenterChop = value;

                RaisePropertyChanged("CenterChop");
            }

        }

        public bool CenterDop
        {
            get { return _settings.CenterDop; }
            set
            {
                if (_settings.CenterDop == value) return;

                _settings.CenterDop = value;

                RaisePropertyChanged("CenterDop");
            }

        }

        public bool CenterData
        {
            get { return _settings.CenterData; }
            set
            {
                if (_settings.CenterData == value) return;

                _settings.CenterData = value;

                RaisePropertyChanged("CenterData");
            }

        }



        /// <summary>
        /// The setter raises no change notification, so a replaced list reaches the view only if
        /// the view reads the property again.
        /// </summary>
        List<string> _TTFstyles;
        public List<string> TTFstyles
        {
            get { return _TTFstyles; }
            set { _TTFstyles = value; }
        }


        /// <summary>
        /// Set notifies only when the value actually changes; MvvmDialogs observes this property to
        /// close the dialog.
        /// </summary>
        public Nullable<bool> DialogResult
        {
            get { return this.dialogResult; }
            private set { this.Set("DialogResult", ref this.dialogResult, value); }
        }

        /// <summary>
        /// Save runs before DialogResult is set, so the settings are stored before the dialog
        /// closes.
        /// </summary>
        private void Ok()
        {
            _settings.Save();
            this.DialogResult = true;
        }
    }
}

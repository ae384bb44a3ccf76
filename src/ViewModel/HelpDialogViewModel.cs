/*
 * Backs the help dialog. The constructor opens Help.xps read-only, resolving the path against the
 * current working directory. It exposes the file's fixed document sequence through XpsDoc for a
 * document viewer. OkCommand sets DialogResult to true, which MvvmDialogs uses to close the
 * dialog. Cleanup closes the file once the dialog is closed.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using MvvmDialogs;
using System;
using System.Windows.Documents;
using System.Windows.Xps.Packaging;

namespace FillBlank.ViewModel
{
    public class HelpDialogViewModel : ViewModelBase, IModalDialogViewModel
    {
        public System.Windows.Input.ICommand OkCommand { get; }

        public HelpDialogViewModel()
        {
            this.SetName("Help");
            OkCommand = new RelayCommand(Ok);

            // A new view model is built each time help is shown, so the file is opened again on
            // every showing and closed by Cleanup.
            doc = new XpsDocument("Help.xps", System.IO.FileAccess.Read);
            XpsDoc = doc.GetFixedDocumentSequence();

        }

        private readonly XpsDocument doc;

        public override void Cleanup()
        {
            doc.Close();
            base.Cleanup();
        }

        private IDocumentPaginatorSource _xpsDoc;
        public IDocumentPaginatorSource XpsDoc
        {
            get { return _xpsDoc; }
            set { _xpsDoc = value; RaisePropertyChanged("XpsDoc"); }
        }


        private bool? dialogResult;
        public Nullable<bool> DialogResult
        {
            get { return this.dialogResult; }
            private set { this.Set("DialogResult", ref this.dialogResult, value); }
        }

        private void Ok()
        {
            this.DialogResult = true;
        }
    }
}

/*
 * Keeps fourteen settings (two offsets, four font styles, four font sizes and four centering
 * flags) in memory and mirrors them to and from Properties.Settings.Default.
 * SettingsModelBuilder.GetNewSettings returns a new SettingsModel, and its constructor loads the
 * stored values. Each setter raises Modified only when the value actually changes. Save writes
 * everything back only while Modified is set, and Reload discards unsaved edits by loading the
 * stored values again. Loading goes through the setters, so the constructor and Reload must clear
 * Modified after loading.
 */
using System;

namespace FillBlank.Model
{

    /// <summary>
    /// Построитель настроек
    /// </summary>
    class SettingsModelBuilder
    {
        /// <summary>
        /// Получить настройки
        /// </summary>
        /// <returns></returns>
        public static ISettingsModel GetNewSettings()
        {
            // Each call builds a separate instance that reads the store when it is constructed, so
            // edits made on one instance are not seen by another until they are saved and the
            // other one reloads.
            return new SettingsModel();
        }
    }

    /// <summary>
    /// Модель настроек приложения
    /// </summary>
    class SettingsModel: ISettingsModel
    {



        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public SettingsModel()
        {
            // загрузить настройки
            LoadSettings();
            // LoadSettings assigns through the setters, which raise Modified for any stored value
            // that differs from the field default. For example, DTop loaded as 5 while _DTop is
            // still 0 raises it. This reset makes a freshly loaded model count as unchanged.
            Modified = false;
        }

        /// <summary>
        /// Дельта вверх
        /// </summary>
        public int DTop
        {
            get { return _DTop; }
            set
            {
                // An equal value returns early, so assigning DTop = 5 when it is already 5 leaves
                // Modified as it was. Every setter below follows this same pattern.
                if (_DTop == value) return;
                _DTop = value;
                Modified = true;
            }
        }

        /// <summary>
        /// Only DTop's getter and setter touch this field, so every change to it passes through the
        /// Modified check.
        /// </summary>
        private int _DTop;

        /// <summary>
        /// Дельта влево
        /// </summary>
        public int DLeft
        {
            get { return _DLeft; }
            set
            {
                if (_DLeft== value) return;
                _DLeft = value;
                Modified = true;
            }
        }
        private int _DLeft;

        public String FntFioStyle
        {
            get { return _FntFioStyle; }
            set
            {
                // For strings, == compares content, so assigning equal text from another string
                // instance is not a change; null compared with null also returns early.
                if (_FntFioStyle == value) return;
                _FntFioStyle = value;
                Modified = true;
            }
        }
        private string _FntFioStyle;

        public String FntChopStyle
        {
            get { return _FntChopStyle; }
            set
            {
                if (_FntChopStyle == value) return;
                _FntChopStyle = value;
                Modified = true;
            }
        }
        private string _FntChopStyle;

        public String FntDopStyle
        {
            get { return _FntDopStyle; }
            set
            {
                if (_FntDopStyle == value) return;
                _FntDopStyle = value;
                Modified = true;
            }
        }
        private string _FntDopStyle;

        public String FntDataStyle
        {
            get { return _FntDataStyle; }
            set
            {
                if (_FntDataStyle == value) return;
                _FntDataStyle = value;
                Modified = true;
            }
        }
        private string _FntDataStyle;

        public double FntFioSize
        {
            get { return _FntFioSize; }
            set
            {
                // Doubles are compared exactly, so even a tiny difference such as 12.0 against
                // 12.000001 counts as a change and raises Modified.
                if (_FntFioSize == value) return;
                _FntFioSize = value;
                Modified = true;
            }
        }
        private double _FntFioSize;

        public double FntChopSize
        {
            get { return _FntChopSize; }
            set
            {
                if (_FntChopSize == value) return;
                _FntChopSize = value;
                Modified = true;
            }
        }
        private double _FntChopSize;

        public  double FntDopSize
        {
            get { return _FntDopSize; }
            set
            {
                if (_FntDopSize == value ) return;
                _FntDopSize= value;
                Modified = true;
            }
        }
        private double _FntDopSize;

        public double FntDataSize
        {
            get { return _FntDataSize; }
            set
            {
                if (_FntDataSize == value) return;
                _FntDataSize = value;
                Modified = true;
            }
        }
        private double _FntDataSize;

        public bool CenterFio
        {
            get { return _CenterFio; }
            set
            {
                if (_CenterFio == value) return;
                _CenterFio = value;
                Modified = true;
            }
        }

        private bool _CenterFio;

        public bool CenterChop
        {
            get { return _CenterChop; }
            set
            {
                if (_CenterChop == value) return;
                _CenterChop = value;
                Modified = true;
            }
        }
        private bool _CenterChop;

        public bool CenterDop
        {
            get { return _CenterDop; }
            set
            {
                if (_CenterDop == value) return;
                _CenterDop = value;
                Modified = true;

            }
        }

        private bool _CenterDop;
        public bool CenterData
        {
            get { return _CenterData; }
            set
            {
                if (_CenterData == value) return;
                _CenterData = value;
                Modified = true;

            }
        }

        private bool _CenterData;
        /// <summary>
        /// Свойство, показывающее, были ли 
        /// изменены настройки
        /// </summary>
        public bool Modified { get; private set; }

        /// <summary>
        /// Сохранить настройки
        /// </summary>
        private void SaveSettings()
        {
            // Every in-memory value is copied into the store before the single Save call below. A
            // setting left out of this list would not be persisted.
            Properties.Settings.Default.DTop = this.DTop;
            Properties.Settings.Default.DLeft = this.DLeft;
            Properties.Settings.Default.FntFioStyle = this.FntFioStyle;
            Properties.Settings.Default.FntChopStyle = this.FntChopStyle;
            Properties.Settings.Default.FntDopStyle = this.FntDopStyle;
            Properties.Settings.Default.FntDataStyle = this.FntDataStyle;
            Properties.Settings.Default.FntFioSize = this.FntFioSize;
            Properties.Settings.Default.FntChopSize = this.FntChopSize;
            Properties.Settings.Default.FntDopSize = this.FntDopSize;
            Properties.Settings.Default.FntDataSize = this.FntDataSize;
            Properties.Settings.Default.CenterFio = this.CenterFio;
            Properties.Settings.Default.CenterChop = this.CenterChop;
            Properties.Settings.Default.CenterDop = this.CenterDop;
            Properties.Settings.Default.CenterData = this.CenterData;

            // Writes all copied values to the settings store in one call.
            Properties.Settings.Default.Save();

            // Cleared only after the store's Save returns, so if that call throws, Modified stays
            // true and a later Save tries again.
            Modified = false;
        }

        /// <summary>
        /// Загрузить настройки
        /// </summary>
        private void LoadSettings()
        {
            // Assigns through the public setters rather than the fields, so each value that
            // differs raises Modified. The callers clear the flag afterward.
            DTop = Properties.Settings.Default.DTop;
            DLeft= Properties.Settings.Default.DLeft;
            FntFioStyle = Properties.Settings.Default.FntFioStyle;
            FntChopStyle = Properties.Settings.Default.FntChopStyle;
            FntDopStyle = Properties.Settings.Default.FntDopStyle;
            FntDataStyle = Properties.Settings.Default.FntDataStyle;
            FntFioSize = Properties.Settings.Default.FntFioSize;
            FntChopSize = Properties.Settings.Default.FntChopSize;
            FntDopSize= Properties.Settings.Default.FntDopSize;
            FntDataSize = Properties.Settings.Default.FntDataSize;
            CenterFio = Properties.Settings.Default.CenterFio;
            CenterChop = Properties.Settings.Default.CenterChop;
            CenterDop = Properties.Settings.Default.CenterDop; 
            CenterData = Properties.Settings.Default.CenterData;
        }

        /// <summary>
        /// Сбросить к последним сохраненным настройкам
        /// </summary>
        public void Reload()
        {
            // Reads the values currently held by Properties.Settings.Default, so any edits not yet
            // saved are overwritten.
            LoadSettings();
            Modified = false;
        }

        /// <inheritdoc cref="ISettingsModel.Save"/>
        public void Save()
        {
            // Skips writing when nothing has changed since construction, the last Reload or the
            // last save. Only changes made through the setters are tracked.
            if (!Modified) return;
            SaveSettings();

        }
    }
}

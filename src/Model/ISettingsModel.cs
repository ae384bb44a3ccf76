namespace FillBlank.Model
{
    /// <summary>
    /// Интерфейс для связи с реализацией модели настроек приложения
    /// </summary>
    interface ISettingsModel
    {

        /// <summary>
        /// Дельта вверх
        /// </summary>
        int DTop { get; set; }

  
        /// <summary>
        /// Дельта влево
        /// </summary>
        int DLeft { get; set; }

        /// <summary>
        /// Стиль шрифта Фамилии, Имени, Отчеству
        /// </summary>
        string FntFioStyle { get; set; }

        /// <summary>
        /// Размер шрифта Фамилии, Имени, Отчества
        /// </summary>
        double FntFioSize { get; set; }

        /// <summary>
        /// Стиль шрифта для Дополнительных данных выпускника
        /// </summary>
        string FntDopStyle { get; set; }

        /// <summary>
        /// Стиль шрифта для Даты выдачи диплома
        /// </summary>
        string FntDataStyle { get; set; }

        /// <summary>
        /// Размер шрифта для Дополнительных данных выпускника
        /// </summary>
        double FntDopSize { get; set; }

        /// <summary>
        /// Стиль шрифта для Председателя школы
        /// </summary>
        string FntChopStyle { get; set; }

        /// <summary>
        /// Размер шрифта для Содержимого в Ч.О.П.
        /// </summary>
        double FntChopSize { get; set; }
        
        /// <summary>
        /// Размер шрифта для штемпеля и даты выдачи диплома
        /// </summary>
        double FntDataSize { get; set; }

        /// <summary>
        /// Признак центрового расположения
        /// в ряду дополнительных данных
        /// </summary> 
        bool CenterDop { get; set; }
           
        /// <summary>
        /// Признак центрового расположения
        /// в ряду для ЧОП Председателя
        /// </summary> 
        bool CenterChop { get; set; }
        
        /// <summary>
        /// Признак центрового расположения
        /// в ряду для ФИО выпускника
        /// </summary> 
        bool CenterFio { get; set; }
       
        /// <summary>
        /// Признак центрового расположения
        /// в ряду для даты выдачи диплома
        /// </summary> 
        bool CenterData { get; set; }

        /// <summary>
        /// Свойство, показывающее, были ли 
        /// изменены настройки
        /// </summary>
        bool Modified { get; }

        /// <summary>
        /// Сбросить к последним сохраненным настройкам
        /// </summary>
        void Reload();

        /// <summary>
        /// Сохранить настройки
        /// </summary>
        void Save();
    }
}

using System;
using System.Globalization;
using System.Windows.Data;

namespace FillBlank.Converters
{
    /// <summary>
    /// Добавляем базовый класс конвертера для Enum
    /// </summary>
    public class GeneralEnumConverter : IValueConverter
    {
        /// <summary>
        /// Метод конвертирует тип Enum в указанный тип
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Объявляем переменную типа Enum
            Enum enm = null;

            // Проверяем является ли параметр типом
            if (parameter is Type)
            {
                // Записываем в переменную конвертированное в указанный тип
                // значение
                enm = (Enum)Enum.Parse(parameter as Type, value.ToString());
            }

            return enm;
        }

        /// <summary>
        /// Метод конвертирует обратно в тип int
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            object result = 0;
            // Проверяем является ли параметр типом
            if (parameter is Type)
            {
                // Записываем в имя типа в значение enum
                result = (int)Enum.Parse(parameter as Type, value.ToString());
            }

            return result;
        }
    }
}

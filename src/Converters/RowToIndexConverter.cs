/*
 * Shows a 1-based row number in a DataGrid. Convert returns the row's index plus one for a
 * DataGridRow and -1 for any other value, and ProvideValue lets XAML use the class directly,
 * handing out one shared instance.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
namespace FillBlank.Converters
{

    /// <summary>
    /// Класс конвертера для регулировки нумерации строк в DataGrid
    /// </summary>
    public class RowToIndexConverter : MarkupExtension, IValueConverter
    {
        static RowToIndexConverter converter;

        public object Convert(object value, Type targetType,
           object parameter, CultureInfo culture)
        {
            DataGridRow row = value as DataGridRow;
            if (row != null)
            {
                // GetIndex is zero-based, so the first row shows 1 and the fifth shows 5.
                return row.GetIndex() + 1;
            }
            return -1;
        }

        public object ConvertBack(object value,
                Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (converter == null) converter = new RowToIndexConverter();
            return converter;
        }
    }
}

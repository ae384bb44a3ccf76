/*
 * Checks that a binding's text is an integer between Min and Max inclusive. Both bounds default to
 * 0 unless the rule sets them.
 */
using System;
using System.Globalization;
using System.Windows.Controls;

namespace FillBlank.ValidationRules
{
    public class CalibrationRangeRule : ValidationRule
    {
        private int _min;
        private int _max;
        public CalibrationRangeRule()
        {
        }

        public int Min
        {
            get
            {
                return _min;
            }
            set
            {
                _min = value;
            }
        }

        public int Max
        {
            get
            {
                return _max;
            }
            set
            {
                _max = value;
            }
        }

        /// <summary>
        /// Empty text counts as 0, so it passes only when 0 lies in range. A non-string or null
        /// value fails inside the try, and so does an overflowing number; both get the non-numeric
        /// message. With Min -10 and Max 10, "15" fails with the range message and "7" passes.
        /// </summary>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            int nn = 0;

            try
            {
                if (((string)value).Length > 0)
                    nn = int.Parse((string)value);
            }
            catch (Exception e)
            {
                return new ValidationResult(false, "Нечисловые символы " + (e.Message));
            }
            if (nn < Min || nn > Max)
            {
                return new ValidationResult(false, $"Введите число в диапозоне: {Min} - {Max}.");
            }
            return new ValidationResult(true, null);
        }
    }
}

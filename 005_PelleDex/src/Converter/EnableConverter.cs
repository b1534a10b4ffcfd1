/*
 * Folds several bound values into one bool that is false when any value is a boolean false and
 * true otherwise.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Windows.Controls;

namespace PelleDex.Converter
{
    public class EnableConverter : IMultiValueConverter
    {
        #region IMultiValueConverter 멤버
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values != null)
                foreach (var val in values)
                {
                    // Entries that are not bools are ignored, so {true, "x", false} gives false,
                    // while a null or empty array gives true.
                    if (val is bool && !(bool)val) return false;
                }

            return true;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return null;
        }
        #endregion
    }
}

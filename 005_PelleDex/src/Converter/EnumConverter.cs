/*
 * Maps between an enum value and a bool by comparing the bound value with the enum member named in
 * the converter parameter; on the way back, a true value yields that named member.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Globalization;

namespace PelleDex.Converter
{
    public class EnumConverter : IValueConverter
    {
        #region IValueConverter 멤버
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string paramString = parameter as string;
            if (paramString == null)
                return DependencyProperty.UnsetValue;

            if (value == null)
                return DependencyProperty.UnsetValue;

            if (!Enum.IsDefined(value.GetType(), value))
                return DependencyProperty.UnsetValue;

            // Enum.Parse throws if the parameter names no member of the value's type.
            return Enum.Parse(value.GetType(), paramString).Equals(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string paramString = parameter as string;
            if (paramString == null)
                return DependencyProperty.UnsetValue;

            // A false value yields UnsetValue, so the source keeps its current value.
            if (true.Equals(value))
                return Enum.Parse(targetType, paramString);
            return DependencyProperty.UnsetValue;
        }
        #endregion
    }
}

/*
 * Multi-value converter that casts three boxed doubles and returns the first plus the second plus
 * half the third; for 10, 4 and 20 it gives 10 + 4 + 10 = 24.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Controls.Primitives;

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary
{
    class HeightConverter : IMultiValueConverter
    {
        public object Convert(object[] values, System.Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            return ((double)values[0]) + ((double)values[1]) + ((double)values[2]) / 2.0;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way conversion is supported; converting back throws.
            throw new System.NotImplementedException();
        }
    }
}

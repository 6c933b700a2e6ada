/*
 * Converts a bound material to a WPF Visibility, using the converter parameter to pick which
 * material flag to test.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace BelviRel.Etc
{
    public class MaterialVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A non-string or unknown parameter matches no case and falls through to Hidden.
            string mode = parameter as string;
            DB.Material material = value as DB.Material;
            if (material == null) return Visibility.Hidden;
            switch (mode)
            {
                // Only a flag equal to true shows the element; Hidden still reserves its layout
                // space.
                case "CALC": return (material.Eval == true) ? Visibility.Visible : Visibility.Hidden;
                case "OCA": return (material.OCA == true) ? Visibility.Visible : Visibility.Hidden;
                case "WATER": return (material.IsWaterReactivity == true) ? Visibility.Visible : Visibility.Hidden;
            }
            return Visibility.Hidden;
        }
        /// <summary>
        /// One-way only: converting back always throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) { throw new NotSupportedException(); }
    }
}

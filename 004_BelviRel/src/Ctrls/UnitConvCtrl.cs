// Stands in for the vendor library UnitConversionLib (its UnitConvCtrl): a value box with a unit list
// from DravaLor.CUnitCnv. The unit family follows the name of the property that Value is bound to.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DravaLor;

namespace UnitConversionLib
{
    public class UnitConvCtrl : UserControl
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(string), typeof(UnitConvCtrl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty UnitIndexProperty = DependencyProperty.Register("UnitIndex", typeof(int), typeof(UnitConvCtrl),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public string Value { get { return (string)GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }
        public int UnitIndex { get { return (int)GetValue(UnitIndexProperty); } set { SetValue(UnitIndexProperty, value); } }
        /// <summary>
        /// Null while the box is empty or holds no number.
        /// </summary>
        public double? DoubleValue { get { double d; return double.TryParse(Value, out d) ? d : (double?)null; } }
        public TextBox ValueBox { get; } = new TextBox();
        ComboBox _UnitBox = new ComboBox { Width = 80 };

        public UnitConvCtrl()
        {
            ValueBox.SetBinding(TextBox.TextProperty, new Binding("Value") { Source = this, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            DockPanel.SetDock(_UnitBox, Dock.Right);
            Content = new DockPanel { Children = { _UnitBox, ValueBox } };
            Loaded += UnitConvCtrl_Loaded;
        }

        private void UnitConvCtrl_Loaded(object sender, RoutedEventArgs e)
        {
            if (_UnitBox.ItemsSource != null) return;
            // The list must stand before SelectedIndex is bound, or the stored index is pushed back as -1.
            _UnitBox.ItemsSource = GetUnits(BindingOperations.GetBinding(this, ValueProperty)?.Path.Path ?? "");
            _UnitBox.SetBinding(ComboBox.SelectedIndexProperty, new Binding("UnitIndex") { Source = this, Mode = BindingMode.TwoWay });
        }

        /// <summary>
        /// 저장온도 → 온도, 저장압력 → 압력, 저장용량 → 질량, 누출지속시간 → 시간, 실내부피 → 부피,
        /// 다이크직경·용기상부면적 → 면적 (CUnitCnv.Area/SquareArea), 나머지 직경·길이·거리·높이·액위 → 길이.
        /// </summary>
        static string[] GetUnits(string name)
        {
            if (name.EndsWith("온도")) return CUnitCnv.m_TempUnit;
            if (name.EndsWith("압력")) return CUnitCnv.m_PressureUnit;
            if (name.EndsWith("용량")) return CUnitCnv.m_MassUnit;
            if (name.EndsWith("시간")) return CUnitCnv.m_TimeUnit;
            if (name.EndsWith("부피")) return CUnitCnv.m_VolumeUnit;
            if (name.EndsWith("면적") || name == "다이크직경") return CUnitCnv.m_SquareAreaUnit;
            return CUnitCnv.m_LengthUnit;
        }
    }
}

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;

namespace BelviRel.Ctrls
{
    /// <summary>
    /// 도면 편집: 왼쪽 클릭은 선에 점을 잇고, 오른쪽 클릭은 그 선을 끝내며, Delete는 마지막 선을 지운다.
    /// The drawing is one Canvas kept as XAML text (Drawing.도면데이터).
    /// </summary>
    public class DrawingCtrl : UserControl
    {
        Canvas _Canvas;
        Polyline _Line;
        Border _Paper = new Border();
        ScrollViewer _Scroll;

        public DrawingCtrl()
        {
            _Scroll = new ScrollViewer { Content = _Paper, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto };
            Content = _Scroll;
            Focusable = true;
            Load(null);
        }

        public string Save()
        {
            return XamlWriter.Save(_Canvas);
        }

        /// <summary>
        /// An empty text gives a blank A3 landscape sheet (96 dpi).
        /// </summary>
        public void Load(string xaml)
        {
            _Canvas = string.IsNullOrEmpty(xaml) ? new Canvas { Width = 1587, Height = 1123, Background = Brushes.White } : (Canvas)XamlReader.Parse(xaml);
            _Canvas.MouseLeftButtonDown += Canvas_MouseLeftButtonDown;
            _Canvas.MouseRightButtonDown += (s, e) => _Line = null;
            _Paper.Child = _Canvas;
            _Line = null;
        }

        /// <summary>
        /// Scales the sheet so that all of it shows in the visible area.
        /// </summary>
        public void AutiFit()
        {
            UpdateLayout();
            double scale = Math.Min(_Scroll.ViewportWidth / _Canvas.Width, _Scroll.ViewportHeight / _Canvas.Height);
            if (scale > 0) _Paper.LayoutTransform = new ScaleTransform(scale, scale);
        }

        private void Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Focus();
            if (_Line == null)
            {
                _Line = new Polyline { Stroke = Brushes.Black, StrokeThickness = 2 };
                _Canvas.Children.Add(_Line);
            }
            _Line.Points.Add(e.GetPosition(_Canvas));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Delete && _Canvas.Children.Count > 0)
            {
                _Canvas.Children.RemoveAt(_Canvas.Children.Count - 1);
                _Line = null;
            }
            base.OnKeyDown(e);
        }
    }
}

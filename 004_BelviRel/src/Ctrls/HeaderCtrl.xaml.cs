/*
 * Header control that splits one comma-separated string into a main title and up to four
 * sub-titles, then resizes its grid to match. The constructor gathers the grid columns tagged "BD"
 * (border columns) and "Sub" (sub-title columns), plus the matching borders and text blocks, into
 * lists. The Header setter then uses one index across these lists in parallel, so their orders
 * must line up. SubSideMargin applies one side margin to every sub-title.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BelviRel.Ctrls
{
    /// <summary>
    /// HeaderCtrl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class HeaderCtrl : UserControl
    {
        public HeaderCtrl()
        {
            InitializeComponent();
            // Tag.ToString() is called on every column of gdHeader, so each column needs a Tag;
            // matching columns are kept in grid order.
            foreach(ColumnDefinition item in gdHeader.ColumnDefinitions.Where(c=>c.Tag.ToString() == "BD"))
            {
                BorderDefinitions.Add(item);
            }
            foreach (ColumnDefinition item in gdHeader.ColumnDefinitions.Where(c => c.Tag.ToString() == "Sub"))
            {
                SubDefinitions.Add(item);
            }
            // Positions here must match those in BorderDefinitions and SubDefinitions, because the
            // Header setter uses one index for each pair.
            ColBorders.Add(bd1st);
            ColBorders.Add(bd2nd);
            ColBorders.Add(bd3rd);
            SubTexts.Add(txtSub1);
            SubTexts.Add(txtSub2);
            SubTexts.Add(txtSub3);
            SubTexts.Add(txtSub4);
        }
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(string), typeof(HeaderCtrl), new PropertyMetadata(new PropertyChangedCallback(HeaderPropertyChanged)));
        public static void HeaderPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // Passes values set through XAML, bindings or styles into the CLR setter so its layout
            // code runs; setting an unchanged value does not raise this callback again.
            var ctrl = sender as HeaderCtrl;
            ctrl.Header = e.NewValue != null ? e.NewValue.ToString() : string.Empty;
        }
        public string Header
        {
            get
            {
                return GetValue(HeaderProperty).ToString();
            }
            set
            {                
                SetValue(HeaderProperty, value);
                string[] array = value.Split(',');
                if (SubDefinitions.Count.Equals(0) || array.Length < 3 && array.Length > 5)
                {
                    return;
                }
                // Slot 0 is the main title and slots 1 to 4 are sub-titles. For "A,B,C" the title
                // is A, sub-titles B and C get star width and are shown, and the last two collapse
                // to zero width. Only the first border stays visible, because the border at slot i
                // shows only when there are more than i+1 parts.
                for(int i= 0; i < 5; i++)
                {
                    if(i == 0)
                    {
                        txtHeader.Text = array[0];
                    }
                    else
                    {
                        SubTexts[i - 1].Text = array.Length > i ? array[i] : string.Empty;
                        SubDefinitions[i - 1].Width = array.Length > i ? new GridLength(1, GridUnitType.Star) : new GridLength(0);
                        SubTexts[i - 1].Visibility = array.Length > i ? Visibility.Visible : Visibility.Collapsed;
                        // Border lists are only read at indexes 0 to 2, so three "BD" columns and
                        // three borders must exist.
                        if(i < 4)
                        {
                            BorderDefinitions[i - 1].Width = array.Length - 1 > i ?new GridLength(1) : new GridLength(0);
                            ColBorders[i - 1].Visibility = array.Length - 1 > i ? Visibility.Visible : Visibility.Collapsed;
                        }
                    }
                }
            }
        }
        private List<ColumnDefinition> BorderDefinitions = new List<ColumnDefinition>();
        private List<ColumnDefinition> SubDefinitions = new List<ColumnDefinition>();
        private List<Border> ColBorders = new List<Border>();
        private List<TextBlock> SubTexts = new List<TextBlock>();

        public static readonly DependencyProperty SubSideMarginProperty = DependencyProperty.Register("SubSideMargin", typeof(double), typeof(HeaderCtrl), new PropertyMetadata(new PropertyChangedCallback(SubSideMarginPropertyChanged)));
        public static void SubSideMarginPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var ctrl = sender as HeaderCtrl;
            ctrl.SubSideMargin = (double)e.NewValue;            
        }
        public double SubSideMargin
        {
            get
            {
                return (double)GetValue(SubSideMarginProperty);
            }
            set
            {
                SetValue(SubSideMarginProperty, value);                
                // Each sub-title gets the value as its left and right margin plus a fixed bottom
                // margin of 2; for example, 4 gives Thickness(4, 0, 4, 2).
                foreach (TextBlock item in this.SubTexts)
                {
                    item.Margin = new Thickness(value, 0, value, 2);
                }
            }
        }
    }
}

// Stand-in for the WPF Toolkit's AutoCompleteBox (assembly System.Windows.Controls.Input.Toolkit), which no
// package registry serves. Only what 004 uses: a text box whose typing raises Populating and then lists the
// ItemsSource items unfiltered (FilterMode None only, as 004's one box sets; unless the handler cancels and
// calls PopulateComplete itself) in a drop-down; picking one (click, or arrow keys and Enter) sets
// SelectedItem, puts its ValueMemberPath value in Text and raises SelectionChanged. Editing the text away from
// the selected item clears SelectedItem.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace System.Windows.Controls
{
    public enum AutoCompleteFilterMode
    {
        None
    }

    public delegate void PopulatingEventHandler(object sender, PopulatingEventArgs e);

    public class PopulatingEventArgs : CancelEventArgs
    {
    }

    /// <summary>
    /// Its text box and pop-up are built in code rather than taken from a control template. The
    /// toolkit's AutoCompleteBox is a templated Control whose parts come from its default style.
    /// </summary>
    public class AutoCompleteBox : UserControl
    {
        private readonly TextBox _TextBox = new TextBox();
        private readonly ListBox _ListBox = new ListBox { MaxHeight = 200 };
        private readonly Popup _Popup = new Popup();
        private object _SelectedItem;
        private bool _Updating;

        public event PopulatingEventHandler Populating;
        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>
        /// These are plain CLR properties, so XAML cannot bind to FilterMode, ValueMemberPath or
        /// ItemsSource. In the toolkit these, like Text and SelectedItem, are dependency
        /// properties, and FilterMode defaults to StartsWith there.
        /// </summary>
        public AutoCompleteFilterMode FilterMode { get; set; }
        public string ValueMemberPath { get; set; }
        public IEnumerable ItemsSource { get; set; }

        public DataTemplate ItemTemplate
        {
            get { return _ListBox.ItemTemplate; }
            set { _ListBox.ItemTemplate = value; }
        }

        public AutoCompleteBox()
        {
            _Popup.PlacementTarget = _TextBox;
            _Popup.Placement = PlacementMode.Bottom;
            _Popup.StaysOpen = false;
            _Popup.Child = _ListBox;
            var grid = new Grid();
            grid.Children.Add(_TextBox);
            grid.Children.Add(_Popup);
            Content = grid;

            _TextBox.TextChanged += TextBox_TextChanged;
            _TextBox.PreviewKeyDown += TextBox_PreviewKeyDown;
            // the list's own SelectionChanged must not bubble up to the window's handlers
            _ListBox.SelectionChanged += (s, e) => e.Handled = true;
            _ListBox.PreviewMouseLeftButtonUp += ListBox_PreviewMouseLeftButtonUp;
        }

        public string Text
        {
            get { return _TextBox.Text; }
            set
            {
                _Updating = true;
                _TextBox.Text = value;
                _Updating = false;
            }
        }

        public object SelectedItem
        {
            get { return _SelectedItem; }
            set
            {
                if (Equals(_SelectedItem, value)) return;
                IList removed = _SelectedItem == null ? new object[0] : new[] { _SelectedItem };
                IList added = value == null ? new object[0] : new[] { value };
                _SelectedItem = value;
                if (value != null) Text = GetValueText(value);
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(Selector.SelectionChangedEvent, removed, added) { Source = this });
            }
        }

        /// <summary>Shows ItemsSource as the suggestions for the current text.</summary>
        public void PopulateComplete()
        {
            var items = new List<object>();
            if (ItemsSource != null)
            {
                foreach (var item in ItemsSource)
                    items.Add(item);
            }
            _ListBox.ItemsSource = items;
            _Popup.IsOpen = items.Count > 0 && _TextBox.IsKeyboardFocused;

            var match = items.Find(t => GetValueText(t) == Text);
            if (match != null) SelectedItem = match;
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_Updating) return;
            if (_SelectedItem != null && GetValueText(_SelectedItem) != Text) SelectedItem = null;
            if (Text.Length == 0)
            {
                _Popup.IsOpen = false;
                return;
            }
            var args = new PopulatingEventArgs();
            Populating?.Invoke(this, args);
            if (!args.Cancel) PopulateComplete();
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!_Popup.IsOpen) return;
            switch (e.Key)
            {
                case Key.Down:
                    if (_ListBox.SelectedIndex < _ListBox.Items.Count - 1) _ListBox.SelectedIndex++;
                    _ListBox.ScrollIntoView(_ListBox.SelectedItem);
                    e.Handled = true;
                    break;
                case Key.Up:
                    if (_ListBox.SelectedIndex > 0) _ListBox.SelectedIndex--;
                    _ListBox.ScrollIntoView(_ListBox.SelectedItem);
                    e.Handled = true;
                    break;
                case Key.Enter:
                    if (_ListBox.SelectedItem != null) Commit(_ListBox.SelectedItem);
                    e.Handled = true;
                    break;
                case Key.Escape:
                    _Popup.IsOpen = false;
                    e.Handled = true;
                    break;
            }
        }

        private void ListBox_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var container = ItemsControl.ContainerFromElement(_ListBox, e.OriginalSource as DependencyObject) as ListBoxItem;
            if (container != null) Commit(_ListBox.ItemContainerGenerator.ItemFromContainer(container));
        }

        private void Commit(object item)
        {
            _Popup.IsOpen = false;
            SelectedItem = item;
            _TextBox.Focus();
            _TextBox.CaretIndex = Text.Length;
        }

        private string GetValueText(object item)
        {
            object value = item;
            if (!string.IsNullOrEmpty(ValueMemberPath))
                value = item.GetType().GetProperty(ValueMemberPath)?.GetValue(item, null);
            return value == null ? "" : value.ToString();
        }
    }
}

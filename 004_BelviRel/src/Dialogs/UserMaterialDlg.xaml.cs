/*
 * Collects a user-defined material in a modal window. OK closes with a true result only when every
 * required input is filled. It checks the names, the CAS number, the three standards, the
 * description and then every text box collected by TextBox_Loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// UserMaterialDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class UserMaterialDlg : Window
    {
        /// <summary>
        /// Filled by TextBox_Loaded with each text box that raises it; cmdOK_Click requires all of
        /// them to be non-empty.
        /// </summary>
        private List<TextBox> _TextBoxes = new List<TextBox>();
        public UserMaterialDlg()
        {
            InitializeComponent();
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            // Either name is enough. Only the first failing check is reported, and the dialog
            // stays open.
            if (this.txtKName.Text == "" && this.txtEName.Text == "")
                MessageBox.Show("한글명칭이나 영문명칭 둘중 하나는 필수적으로 입력해야 합니다");
            else if (this.txtCASNo.Text == "")
                MessageBox.Show("CAS번호를 입력하십시요.");
            else if (this.txtDay.Text.Trim() == "" || this.txtStore.Text.Trim() == "" || this.txtRatio.Text.Trim() == "")
                MessageBox.Show("일일취급기준, 보관저장기준, 함량기준을 입력하십시요.");
            else if (this.txtDescription.Text == "")
                MessageBox.Show("물질에 대한 설명을 입력하세요.");
            else if (_TextBoxes.Any(t => t.Text == ""))
                MessageBox.Show("모든 물성치는 필수적으로 입력되야 합니다. 해당 사항이 없는 물성치는 0을 입력하십시요.");
            else DialogResult = true;
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void TextBox_Loaded(object sender, RoutedEventArgs e)
        {
            var txt = sender as TextBox;
            _TextBoxes.Add(txt);
        }
    }
}

/*
 * A dialog that offers a fixed list of ten SafetyValue entries, built in the constructor and bound
 * to gvSafety, from which the user picks one or more. On OK, SelectedCollection gathers every
 * entry whose Selected flag is true plus the grid's current row. The dialog closes only if at
 * least one entry was found. Cancel closes with DialogResult false without touching
 * SelectedCollection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections.ObjectModel;
using DB;

namespace BelviRel.Dialogs
{
    public partial class SelectLOPAFailureDB : Window 
    {
        public List<SafetyValue> SelectedCollection;

        ObservableCollection<SafetyValue> _lstSafety = new ObservableCollection<SafetyValue>();

        public SelectLOPAFailureDB()
        {
            InitializeComponent();
            // Entries carry ids 1 to 10 and codes I-1 to I-10, with fixed 감소율 values between
            // 0.000001 and 0.1.
            this._lstSafety.Add(new SafetyValue { 아이디 = 1L, 구분 = "I-1", 내용 = "고압용기 파열", 감소율 = 0.000001 });
            this._lstSafety.Add(new SafetyValue { 아이디 = 2L, 구분 = "I-2", 내용 = "배관파열", 감소율 = 0.00001 });
            this._lstSafety.Add(new SafetyValue { 아이디 = 3L, 구분 = "I-3", 내용 = "배관누출", 감소율 = 0.001 });
            this._lstSafety.Add(new SafetyValue { 아이디 = 4L, 구분 = "I-4", 내용 = "상압 탱크 파열 및 누출", 감소율 = 0.001 });
            this._lstSafety.Add(new SafetyValue { 아이디 = 5L, 구분 = "I-5", 내용 = "플랜지 등의 가스켓 파손", 감소율 = 0.001 });
            this._lstSafety.Add(new SafetyValue { 아이디 = 6L, 구분 = "I-6", 내용 = "펌프/컴프레서 누출", 감소율 = 0.001 });
            this._lstSafety.Add(new SafetyValue { 아이디 = 7L, 구분 = "I-7", 내용 = "안전밸브 오작동 및 조기개방", 감소율 = 0.01 });
            this._lstSafety.Add(new SafetyValue { 아이디 = 8L, 구분 = "I-8", 내용 = "냉각수 손실", 감소율 = 0.1 });
            this._lstSafety.Add(new SafetyValue { 아이디 = 9L, 구분 = "I-9", 내용 = "입출하 시설 누출 사고", 감소율 = 0.01 });
            this._lstSafety.Add(new SafetyValue { 아이디 = 10L, 구분 = "I-10", 내용 = "외부화재", 감소율 = 0.01 });

            this.gvSafety.ItemsSource = this._lstSafety;
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            SafetyValue Selected = gvSafety.SelectedItem as SafetyValue;

            // The current row is included even if its Selected flag is unchecked, and Where yields
            // each item once, so a flagged current row is not duplicated. With nothing flagged and
            // no row selected, the list is empty.
            SelectedCollection = (gvSafety.ItemsSource as ObservableCollection<SafetyValue>).Where(t => t.Selected == true || t == Selected).ToList<SafetyValue>();

            if (SelectedCollection.Count == 0)
            {
                System.Windows.MessageBox.Show("최소한 1개 이상의 빈도를 선택해야 합니다.");
                return;
            }

            DialogResult = true;
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

    }
}

/*
 * Lets the caller pick one material and returns it in SelectedMaterial. The Materials table is
 * loaded once on Loaded; after that, searches filter that cached list by category, name, 고유번호 text
 * and CAS text. A search runs on load and whenever Return is pressed. DIPPROnly must be set before
 * the window loads, and it switches the search to a second filter. OK stores the grid selection
 * and closes with DialogResult true; Cancel closes with false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using DB;
using ConsequenceModule;
using BelviRel.Wrapper;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// MaterialSelectDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MaterialSelectDlg : Window
    {
        /// <summary>
        /// Set only by cmdOK_Click, so it stays null when the dialog is cancelled.
        /// </summary>
        public Material SelectedMaterial { get; private set; }
        public bool DIPPROnly { get; set; }

        /// <summary>
        /// A cache filled on Loaded, so repeated searches do not query the database again.
        /// </summary>
        List<Material> _Materials;

        public MaterialSelectDlg()
        {
            InitializeComponent();
            this.Loaded += MaterialSelectDlg_Loaded;
            this.KeyDown += MaterialSelectDlg_KeyDown;
        }

        void MaterialSelectDlg_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            switch (e.Key)
            {
                case System.Windows.Input.Key.Return:
                    cmdSearch_Click(null, null);
                    e.Handled = true;
                    break;
            }
        }

        void MaterialSelectDlg_Loaded(object sender, RoutedEventArgs e)
        {
            // This OCA-first order is replaced by the orderby clauses of both queries.
            _Materials = App.DB.Materials.OrderByDescending(t => t.OCA).ToList();
            cmdSearch_Click(null, null);
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            // Without a selection the dialog stays open.
            if (gvMain.SelectedItem == null)
            {
                MessageBox.Show("물질을 선택해야 합니다.");
                return;
            }

            SelectedMaterial = gvMain.SelectedItem as Material;

            // Setting DialogResult closes a window shown with ShowDialog.
            DialogResult = true;
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void cmdSearch_Click(object sender, RoutedEventArgs e)
        {
            int Category = int.Parse((cbMaterialCategory.SelectedItem as ComboBoxItem).Tag as string);

            string MName = txtName.Text.ToUpper();
            string CAS = txtCAS.Text;
            string UN = txtUN.Text;

            // With the default false, only OCA materials that are not User-type are offered.
            if (DIPPROnly == false)
            {
                var r = from t in _Materials
                        where (Category == 0 || t.MaterialType == Category) &&
                        ((t.KNAME != null && t.KNAME.ToUpper().Contains(MName))
                        || (t.ENAME != null && t.ENAME.ToUpper().Contains(MName)))
                        &&
                        (t.고유번호 == null && UN == "" || (t.고유번호 != null && t.고유번호.Contains(UN)))
                        &&
                        (t.CASNo == null && CAS == "" || (t.CASNo != null && t.CASNo.Contains(CAS)))
                        &&
                        (t.OCA == true && t.MaterialType != (int)MaterialType.User)
                        orderby t.KNAME
                        select t;

                gvMain.ItemsSource = r;
            }
            else
            {
                // Only materials with Eval true are offered. OCA rows come first, then User-type
                // rows, each group sorted by KNAME. For example, a User material with OCA false
                // and Eval true appears after every OCA material.
                var r = from t in _Materials
                        where (Category == 0 || t.MaterialType == Category) &&
                        ((t.KNAME != null && t.KNAME.ToUpper().Contains(MName))
                        || (t.ENAME != null && t.ENAME.ToUpper().Contains(MName)))
                        &&
                        (t.고유번호 == null && UN == "" || (t.고유번호 != null && t.고유번호.Contains(UN)))
                        &&
                        (t.CASNo == null && CAS == "" || (t.CASNo != null && t.CASNo.Contains(CAS)))
                        &&
                        (t.Eval == true && (t.OCA == true || t.MaterialType == (int)MaterialType.User))
                        orderby t.OCA descending, t.KNAME
                        select t;

                gvMain.ItemsSource = r;
            }
        }
    }
}

/*
 * Lists materials from App.DB.Materials in a grid and lets the user add, edit or delete them. The
 * grid can be filtered by category, name and CAS text. The search runs on load, on Return, and
 * after each confirmed add or delete; every run re-reads the whole Materials set into memory and
 * filters it with LINQ to Objects. Adds and edits open CompositionMaterialDlg or UserMaterialDlg
 * with the entity as DataContext. Changes are written only when that dialog returns true and
 * SaveChanges is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using DB;
using ConsequenceModule;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// MaterialManagerDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MaterialManagerDlg : Window
    {
        public MaterialManagerDlg()
        {
            InitializeComponent();
            this.Loaded += MaterialManagerDlg_Loaded;
        }

        void MaterialManagerDlg_Loaded(object sender, RoutedEventArgs e)
        {
            cmdSearch_Click(null, null);
            // Return is wired only after the first search has filled the grid.
            this.KeyDown += MaterialManagerDlg_KeyDown;
        }

        void MaterialManagerDlg_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            switch (e.Key)
            {
                case System.Windows.Input.Key.Return:
                    cmdSearch_Click(null, null);
                    e.Handled = true;
                    break;
            }
        }

        private void cmdSearch_Click(object sender, RoutedEventArgs e)
        {
            // Each category item's Tag must hold an integer string; 0 turns the category filter
            // off.
            int Category = int.Parse((cbMaterialCategory.SelectedItem as ComboBoxItem).Tag as string);

            // The name is compared upper-cased on both sides; the CAS filter is taken as typed.
            string MName = txtName.Text.ToUpper();
            string CAS = txtCAS.Text;

            // ToList loads every material, so the filter below runs in memory with .NET string
            // methods.
            List<Material> Materials = App.DB.Materials.ToList();

            // Contains("") is true, so an empty name keeps any material with a non-null KNAME or
            // ENAME. An empty CAS box keeps materials with or without a CASNo, while "64" drops
            // those whose CASNo is null. Only OCA rows or User-type rows are listed.
            var r = from t in Materials
                    where (Category == 0 || t.MaterialType == Category) &&
                    ((t.KNAME != null && t.KNAME.ToUpper().Contains(MName))
                    || (t.ENAME != null && t.ENAME.ToUpper().Contains(MName)))
                    &&
                    (t.CASNo == null && CAS == "" || (t.CASNo != null && t.CASNo.Contains(CAS)))
                    &&
                    (t.OCA == true || t.MaterialType == (int)MaterialType.User)
                    orderby t.KNAME
                    select t;

            // The query is deferred and is evaluated over the in-memory list when the grid
            // enumerates it.
            gvMain.ItemsSource = r;
        }

        private void cmdAdd_Click(object sender, RoutedEventArgs e)
        {
            // The add button opens a context menu from the window resources, whose items lead to
            // the two add handlers below.
            ContextMenu Menu = this.Resources["mnuAdd"] as ContextMenu;
            Menu.IsOpen = true;


        }

        private void miCompositionAdd_Click(object sender, RoutedEventArgs e)
        {
            // The new entity is not attached to the context until the dialog is confirmed, so
            // Cancel leaves the database untouched.
            Material R = new Material() { KNAME = "새 물질", ENAME="New Material", MaterialType = 2, CompositionType = 2, OCA = true };
            CompositionMaterialDlg Dlg = new CompositionMaterialDlg();
            Dlg.DataContext = R;

            if (Dlg.ShowDialog() == true)
            {
                App.DB.Materials.AddObject(R);
                App.DB.SaveChanges();
                cmdSearch_Click(null, null);
            }
        }

        private void miUserDefineAdd_Click(object sender, RoutedEventArgs e)
        {
            Material R = new Material { MaterialType = (int)MaterialType.User, OCA = true };
            UserMaterial UM = new UserMaterial();
            // The user dialog edits the UserMaterial wrapper, which reaches its Material through
            // this link.
            UM.Material = R;

            UserMaterialDlg Dlg = new UserMaterialDlg();
            Dlg.DataContext = UM;
            Dlg.Owner = App.MainWindow;

            if (Dlg.ShowDialog() == true)
            {
                App.DB.UserMaterials.AddObject(UM);
                MessageBox.Show("사용자 정의 물질이 성공적으로 저장되었습니다.");
                App.DB.SaveChanges(); 
                cmdSearch_Click(null, null);
            }
        }

        private void cmdDelete_Click(object sender, RoutedEventArgs e)
        {
            Button Btn = sender as Button;

            // The delete button sits in a grid row, so its DataContext is that row's Material.
            Material R = Btn.DataContext as Material;

            if (MessageBox.Show("선택된 물질을 정말 삭제하시겠습니까?", "주의", MessageBoxButton.OKCancel ) == MessageBoxResult.OK)
            {
                App.DB.Materials.DeleteObject(R);
                App.DB.SaveChanges();
                cmdSearch_Click(null, null);
            }
        }

        private void cmdEdit_Click(object sender, RoutedEventArgs e)
        {
            Button Btn = sender as Button;
            Material R = Btn.DataContext as Material;

            // Which editor opens depends on MaterialType; materials of any other type have no
            // editor here.
            if (R.MaterialType == 2)
            {
                CompositionMaterialDlg Dlg = new CompositionMaterialDlg();
                Dlg.DataContext = R;
                Dlg.Owner = App.MainWindow;

                if (Dlg.ShowDialog() == true)
                {
                    // The dialog edits the tracked entity in place, so SaveChanges writes whatever
                    // it changed.
                    App.DB.SaveChanges();
                }
            }
            else if (R.MaterialType == (int)MaterialType.User)
            {
                UserMaterialDlg Dlg = new UserMaterialDlg();
                // As on the add path, the user dialog receives the UserMaterial linked to the
                // Material rather than the Material itself.
                Dlg.DataContext = R.UserMaterial;
                Dlg.Owner = App.MainWindow;
                
                if (Dlg.ShowDialog() == true)
                {
                    App.DB.SaveChanges();
                }
            }
        }
    }
}

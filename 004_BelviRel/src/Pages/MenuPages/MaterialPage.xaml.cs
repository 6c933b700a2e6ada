/*
 * Lists hazardous materials by loading the whole Materials set into memory and filtering it by
 * category, name and CAS text on each search. The search runs on load, on Enter and after each add
 * or delete. Adds, deletes and confirmed edits are committed at once with SaveChanges on the
 * shared App.DB context. Adding opens a menu for a composition or a user-defined material, and
 * either one is built in its dialog and stored only when the dialog returns true.
 */
using ConsequenceModule;
using DB;
using BelviRel.Dialogs;
using System;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BelviRel.Pages.MenuPages
{
    /// <summary>
    /// 유해화학물질 관리 쪽인데, 여기서 뭘 할 수 있는가? 
    /// 1. 유해화학물질을 추가
    /// 2. 유해화학물질을 삭제
    /// </summary>
    public partial class MaterialPage : BaseMenuPage
    {
        //생각보다 유해물질은 갯수가 별로 없기 때문에 그냥 다 가져와서 쓰는 방식으로 하자.
        //그리고 버튼클릭이벤트에 관해서는 dataGrid Row의 datacontext 를 이용하여 제어하는 방식으로 ㄱ
        public MaterialPage()
        {
            InitializeComponent();

            // The first search runs on Loaded, and only then is KeyDown hooked up.
            Loaded += MaterialPage_Loaded;
        }

        private void MaterialPage_Loaded(object sender, RoutedEventArgs e)
        {
            cmdSearch_Click(null, null);
            KeyDown += MaterialPage_KeyDown;
        }

        private void MaterialPage_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                // Enter reruns the search and is marked handled so it goes no further.
                case Key.Return:
                    cmdSearch_Click(null, null);
                    e.Handled = true;
                    break;
            }
        }

        private void cmdSearch_Click(object sender, RoutedEventArgs e)
        {
            // The selected category item's Tag holds a number string, and 0 means every category;
            // for example, Tag "0" keeps all types.
            int Category = int.Parse((cbMaterialCategory.SelectedItem as ComboBoxItem).Tag as string);

            // Filtering runs in memory, comparing upper-cased names against the upper-cased search
            // text. An empty name matches any non-null name, and rows with both names null never
            // appear.
            string MName = txtName.Text.ToUpper();
            string CAS = txtCAS.Text;

            var DB = App.DB;
            var lstMat = DB.Materials.ToList();

            // A material with no CAS appears only while the CAS box is empty, and CAS text is
            // matched case-sensitively. The last filter keeps only OCA materials or type 3, and
            // the grid receives the query unevaluated over the in-memory list.
            var lstMats = lstMat
                .Where(t => (Category == 0 || t.MaterialType == Category))
                .Where(t => (t.KNAME != null && t.KNAME.ToUpper().Contains(MName))
                                || (t.ENAME != null && t.ENAME.ToUpper().Contains(MName)))
                .Where(t => (t.CASNo == null && CAS == "")
                                || (t.CASNo != null && t.CASNo.Contains(CAS)))
                                .Where( t => (t.OCA == true || t.MaterialType == 3) )
                .OrderBy(t => t.KNAME);

            gvMain.ItemsSource = lstMats;
        }
        
        private void cmdAdd_Click(object sender, RoutedEventArgs e)
        {
            var TargetMenu = Resources["mnuAdd"] as ContextMenu;
            TargetMenu.IsOpen = true;
        }

        private void miCompositionAdd_Click(object sender, RoutedEventArgs e)
        {
            // These defaults give a type 2 composition material flagged OCA, so the search shows
            // it. If the dialog is cancelled, the object is never added to the context.
            var NewMaterial = new Material() { KNAME = "새 물질",
                ENAME = "New Material", MaterialType =2, CompositionType = 2, OCA = true };
            var msd = new CompositionMaterialDlg() { DataContext = NewMaterial};
            if ( msd.ShowDialog() == true)
            {
                App.DB.Materials.AddObject(NewMaterial);
                App.DB.SaveChanges();
                cmdSearch_Click(null, null);
            }
        }

        private void miUserDefineAdd_Click(object sender, RoutedEventArgs e)
        {
            // Type 3 with OCA true keeps the new material inside the search filter. The Material
            // hangs off the UserMaterial, so adding the UserMaterial brings it into the context as
            // well.
            var NewMaterial = new Material() {MaterialType = 3, OCA = true };

            var NewUserMaterial = new UserMaterial();
            NewUserMaterial.Material = NewMaterial;

            var msd = new UserMaterialDlg() { DataContext = NewUserMaterial };
            msd.Owner = App.MainWindow;
            if (msd.ShowDialog() == true)
            {
                App.DB.UserMaterials.AddObject(NewUserMaterial);
                MessageBox.Show("사용자 정의 물질이 성공적으로 저장되었습니다.");

                App.DB.SaveChanges();
                cmdSearch_Click(null, null);
            }

        }

        private void cmdDelete_Click(object sender, RoutedEventArgs e)
        {
            var Button = sender as Button;
            var Material = Button.DataContext as Material;

            if( MessageBox.Show("선택된 물질을 정말 삭제하시겠습니까?", "주의", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                // The deletion is committed immediately rather than on page Save, and the list is
                // queried again.
                App.DB.Materials.DeleteObject(Material);
                App.DB.SaveChanges();
                cmdSearch_Click(null, null);
            }
        }

        private void cmdEdit_Click(object sender, RoutedEventArgs e)
        {
            var Button = sender as Button;
            var Material = Button.DataContext as Material;

            // Only the composition and user-defined types open an editor, and any other type does
            // nothing. A user-defined material is edited through its UserMaterial record, changes
            // are saved only when the dialog returns true, and the grid is not queried again
            // afterwards.
            switch ((MaterialType)Material.MaterialType)
            {
                case MaterialType.화합물:
                    var msd = new CompositionMaterialDlg() { DataContext = Material };
                    msd.Owner = App.MainWindow;
                    if (msd.ShowDialog() == true)
                    {
                        App.DB.SaveChanges();
                    }
                    break;
                case MaterialType.사용자정의:
                    var msdUser = new UserMaterialDlg() { DataContext = Material.UserMaterial };
                    msdUser.Owner = App.MainWindow;
                    if (msdUser.ShowDialog() == true)
                    {
                        App.DB.SaveChanges();
                    }
                    break;
            }

        }
    }
}

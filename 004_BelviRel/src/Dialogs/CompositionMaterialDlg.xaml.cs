/*
 * Edits the ingredient list of the Material passed in as DataContext. On load it caches every
 * material, fills the search grid, copies the Material's current components into a working list
 * bound to the composition grid, and selects the mass or mole option. Add and delete change only
 * that working list. OK then applies the differences to the Material and the database context, and
 * Cancel detaches components created in this session.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DB;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// CompositionMaterialDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class CompositionMaterialDlg : Window
    {
        public Material Material { get; private set; }
        /// <summary>
        /// Snapshot of all materials taken once on load; every search filters this in memory
        /// instead of querying again.
        /// </summary>
        private List<Material> _Materials = null;
        /// <summary>
        /// Working copy of the composition; the grid edits this list, and the Material's own
        /// collection is only touched in cmdOK_Click.
        /// </summary>
        private ObservableCollection<CompositionMaterial> _lstCompositionMaterial = new ObservableCollection<CompositionMaterial>();
        public CompositionMaterialDlg()
        {
            InitializeComponent();
            Loaded += CompositionMaterialDlg_Loaded;
        }

        private void CompositionMaterialDlg_Loaded(object sender, RoutedEventArgs e)
        {
            _Materials = App.DB.Materials.ToList();
            // Material must already be in DataContext when Loaded fires, since the lines below
            // dereference it without a check.
            Material = DataContext as Material;
            //DIPPR 조회
            cmdSearch_Click(null, null);

            //입력된 혼합물 조회
            foreach (var composition in Material.CompositionMaterials)
                _lstCompositionMaterial.Add(composition);

            gvComposition.ItemsSource = _lstCompositionMaterial;
            // A value other than w or y leaves both options unchecked, and OK would then store y.
            switch((ConsequenceModule.CompositionType)Material.CompositionType)
            {
                case ConsequenceModule.CompositionType.w:
                    optMass.IsChecked = true;
                    break;
                case ConsequenceModule.CompositionType.y:
                    optMol.IsChecked = true;
                    break;
            }
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            // Rows removed in the grid are deleted with the Material's next save.
            foreach (var old in Material.CompositionMaterials.ToList())
            {
                // Contains compares references, so a component counts as kept only if it is the
                // same object first copied in on load.
                if (!_lstCompositionMaterial.Contains(old))
                    App.DB.CompositionMaterials.DeleteObject(old);
            }

            foreach(var item in _lstCompositionMaterial)
            {
                if (!Material.CompositionMaterials.Contains(item))
                    Material.CompositionMaterials.Add(item);
            }

            // Anything other than a checked mass option, including an unset one, is saved as y.
            if (optMass.IsChecked.GetValueOrDefault())
                Material.CompositionType = (int)ConsequenceModule.CompositionType.w;
            else Material.CompositionType = (int)ConsequenceModule.CompositionType.y;

            DialogResult = true;
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            // Components added here entered the context through their DIPPR; they are dropped.
            foreach (var item in _lstCompositionMaterial.Where(t => t.EntityState == System.Data.EntityState.Added && !Material.CompositionMaterials.Contains(t)).ToList()) App.DB.Detach(item);
            DialogResult = false;
        }

        private void cmdSearch_Click(object sender, RoutedEventArgs e)
        {
            // String.Contains with an empty string is true, so empty boxes match every type-1
            // material whose names and CASNo are non-null.
            string MName = txtName.Text;
            string CAS = txtCAS.Text;

            var filteredData = (from t in _Materials
                               where t.MaterialType == 1 &&
                                     ((   t.KNAME != null && t.KNAME.Contains(MName)) ||
                                         (t.ENAME != null && t.ENAME.Contains(MName))) &&
                                         t.CASNo != null && t.CASNo.Contains(CAS)
                               orderby t.KNAME
                               select t);

            gvMain.ItemsSource = filteredData;
        }

        private void cmdDeleteComposition_Click(object sender, RoutedEventArgs e)
        {
            var button = sender as Button;
            CompositionMaterial comp = button.DataContext as CompositionMaterial;
            // The button's DataContext is the grid row's component, so the click removes the row
            // it sits in.
            _lstCompositionMaterial.Remove(comp);
        }

        private void cmdAddComposition_Click(object sender, RoutedEventArgs e)
        {
            var button = sender as Button;
            Material DIPPRMaterial = button.DataContext as Material;
            // Duplicates are detected by DIPPR MaterialID against the selected row's ID, so the
            // same substance cannot be added twice.
            if (_lstCompositionMaterial.Any(t => t.DIPPR.MaterialID == DIPPRMaterial.ID))
                MessageBox.Show(string.Format("{0}은 혼한물에 이미 포함되어 있습니다.", DIPPRMaterial.KNAME));
            else
            {
                // New components start at ratio 0 and get their value by editing the grid. They are
                // linked to the Material only on OK.
                CompositionMaterial comp = new CompositionMaterial()
                {
                    Ratio = 0,
                    DIPPR = DIPPRMaterial.DIPPR
                };
                _lstCompositionMaterial.Add(comp);
            }
        }

        private void gvMain_LoadingRow(object sender, DataGridRowEventArgs e)
        {
        }
    }
}

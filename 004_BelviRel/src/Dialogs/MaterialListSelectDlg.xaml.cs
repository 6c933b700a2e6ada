/*
 * Lets the user pick a material list entry for the parent of a given process node. The grid is
 * filled on load and on each search, by button or Enter key. Rows are filtered by name, CAS number
 * and 고유번호. OK hands the selected row back through SelectedMateriallList. Process must be set
 * before the dialog is shown, since the query reads its Parent.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Linq;

using DB;

namespace BelviRel.Dialogs
{
	/// <summary>
	/// MaterialListSelectDlg.xaml에 대한 상호 작용 논리
	/// </summary>
	public partial class MaterialListSelectDlg : Window
	{
		public Node Process { get; set; }
		public MaterialList SelectedMateriallList { get; set; }
		public MaterialListSelectDlg()
		{
			this.InitializeComponent();
			this.Loaded += MaterialListSelectDlg_Loaded;
			this.KeyDown += MaterialListSelectDlg_KeyDown;
		}

		private void MaterialListSelectDlg_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			switch (e.Key)
			{
				case System.Windows.Input.Key.Return:
					// Enter reruns the search instead of confirming, and is marked handled so it
					// goes no further.
					cmdSearch_Click(null, null);
					e.Handled = true;
					break;
			}
		}

		void MaterialListSelectDlg_Loaded(object sender, RoutedEventArgs e)
		{
			cmdSearch_Click(cmdSearch, null);
		}

		private void cmdOK_Click(object sender, RoutedEventArgs e)
		{
			if(gvMain.SelectedItem == null)
				MessageBox.Show("물질을 선택해야 합니다.");
			else
			{
				this.SelectedMateriallList = gvMain.SelectedItem as MaterialList;
				this.DialogResult = true;
			}
        }

		private void cmdCancel_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
		}

        private void cmdSearch_Click(object sender, RoutedEventArgs e)
        {
            var Name = this.txtName.Text;
			var CAS = this.txtCAS.Text;
			var UN = this.txtUN.Text;

            // An empty box turns its filter off; name matches KNAME (skipped when null) or ENAME.
            // For example, a name of "acid" with blank CAS and UN lists every row whose KNAME or
            // ENAME contains "acid", sorted by KNAME, then ENAME.
            gvMain.ItemsSource = (from t in App.DB.MaterialLists where
                                                     t.Node.Parent.아이디 == this.Process.Parent.부모아이디 &&
                                                     (Name == "" || ( t.Material.KNAME != null && t.Material.KNAME.Contains(Name) || t.Material.ENAME.Contains(Name))) &&
													 (CAS == "" || t.Material.CASNo.Contains(CAS)) &&
													 (UN == "" || t.Material.고유번호.Contains(UN))
                                  orderby t.Material.KNAME, t.Material.ENAME
                                         select t).ToList();
        }
	}
}

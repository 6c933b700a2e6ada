/*
 * Edits hazardous-chemical records held in App.DB. A grid lists the HCSInfo entities sorted by
 * 물질명, and each record keeps its detail as a JSON string in 상세정보. While a record is selected, that
 * JSON is turned into an HCSInfoModel. Picking a grid row deserializes the JSON into Model and
 * calls InitInfo, which builds a fourteen-section tree. Picking a tree node writes the current
 * Model back to JSON and shows the matching SectionN control bound to that Model. Leaving a row
 * also writes its Model back to 상세정보.
 */
using DB;
using Newtonsoft.Json;
using BelviRel.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace BelviRel.Pages.HCSInfos
{
    public partial class HCSInfoPage : UserControl
    {
        /// <summary>
        /// The record whose sections are shown, or null when none is loaded; Save, the section
        /// loader and the double-click report all read it.
        /// </summary>
        HCSInfo _HCSInfo;

        /// <summary>
        /// Backs the grid; adds and removes go both here and to the App.DB entity set, so the grid
        /// and the context stay in step.
        /// </summary>
        private ObservableCollection<HCSInfo> _HCSInfos;

        public HCSInfoPage()
        {
            InitializeComponent();

            // Skipped in the designer so that App.DB is not queried there.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.gvHCS.SelectionChanged += gvHCS_SelectionChanged;
                this.tvInfoCategory.SelectedItemChanged += tvInfoCategory_SelectedItemChanged;



                this._HCSInfos = new ObservableCollection<HCSInfo>();
                // Records are copied once here; later the list only changes through btnAdd_Click
                // and cmdDelete_Click.
                foreach (HCSInfo item in App.DB.HCSInfos.OrderBy(t => t.물질명))
                {
                    this._HCSInfos.Add(item);
                }
                this.gvHCS.ItemsSource = this._HCSInfos;
                // With null, the first record is selected, which fires gvHCS_SelectionChanged and
                // loads its sections; an empty list leaves the selection null.
                HCCSListUpdate(null);


            }
        }

        /// <summary>
        /// Selects SelectedItem in the grid, or the first record when it is null; the grid's
        /// selection handler does the actual loading.
        /// </summary>
        public void HCCSListUpdate(HCSInfo SelectedItem)
        {
            if(SelectedItem != null)
            {
                this.gvHCS.SelectedItem = this._HCSInfos.SingleOrDefault(t => t == SelectedItem);
            }
            else
            {
                this.gvHCS.SelectedItem = this._HCSInfos.FirstOrDefault();
            }
        }

        #region 
        /// <summary>
        /// Null clears the tree and the section area. Otherwise the tree is built only on the first
        /// call and reused after that. Selecting the root and then its first child makes
        /// SelectedItemChanged fire for section 1 even when it was already selected.
        /// </summary>
        public void InitInfo(HCSInfo HCSInfo)
        {
            if (HCSInfo == null)
            {
                _HCSInfo = null;
                this.tvInfoCategory.Items.Clear();
                this.grdMenuContainer.Children.Clear();
            }
            else
            {
                _HCSInfo = HCSInfo;

                if (this.tvInfoCategory.Items.Count == 0)
                {
                    TreeViewItem HCSInfoCategory = new TreeViewItem();
                    HCSInfoCategory.Header = "유해화학 물질의 유해성 정보";
                    HCSInfoCategory.IsExpanded = true;

                    HCSInfoCategory.Items.Add(new TreeViewItem() { Header = "1. 유해화학 물질의 일반정보" });
                    HCSInfoCategory.Items.Add(new TreeViewItem() { Header = "2. 위험·유해성 정보" });
                    HCSInfoCategory.Items.Add(new TreeViewItem() { Header = "3. 물리화학적 성질" });
                    HCSInfoCategory.Items.Add(new TreeViewItem() { Header = "4. 인체에 미치는 영향" });
                    HCSInfoCategory.Items.Add(new TreeViewItem() { Header = "5. 환경에 미치는 영향" });
                    HCSInfoCategory.Items.Add(new TreeViewItem() { Header = "6. 취급 및 저장방법" });
                    HCSInfoCategory.Items.Add(new TreeViewItem() { Header = "7. 노출방지 및 개인보호구" });
                    HCSInfoCategory.Items.Add(new TreeViewItem() { Header = "8. 노출시 응급조치 요령" });
                    HCSInfoCategory.Items.Add(new TreeViewItem() { Header = "9. 폭발·화재시 대처방법" });
                    HCSInfoCategory.Items.Add(new TreeViewItem() { Header = "10. 외부 누출시 대처방법 "});
                    HCSInfoCategory.Items.Add(new TreeViewItem() { Header = "11. 폐기시 주의사항" });
                    HCSInfoCategory.Items.Add(new TreeViewItem() { Header = "12. 운송에 필요한 정보" });
                    HCSInfoCategory.Items.Add(new TreeViewItem() { Header = "13. 타 법에 의한 규제현황" });
                    HCSInfoCategory.Items.Add(new TreeViewItem() { Header = "14. 기타 참고사항" });

                    this.tvInfoCategory.Items.Add(HCSInfoCategory);
                }

                (this.tvInfoCategory.Items[0] as TreeViewItem).IsSelected = true;
                ((this.tvInfoCategory.Items[0] as TreeViewItem).Items[0] as TreeViewItem).IsSelected = true;
            }

        }

        /// <summary>
        /// ContentBinding == Model
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvInfoCategory_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var SelectedItem = this.tvInfoCategory.SelectedItem as TreeViewItem;
            if (SelectedItem != null)
            {
                Save(); //전체 항목 저장(Binding때문에 항상 메모리상에 Model은 최신)                
                // Splits the header on '.': "3. 물리화학적 성질" gives "3" and " 물리화학적 성질", so Section3
                // is loaded. The root header has no '.', yields one part, and loads nothing.
                var HeaderArray = SelectedItem.Header.ToString().Split(new char[] { '.' });
                if (HeaderArray.Length == 2)
                {
                    int SectionIndex = int.Parse(HeaderArray[0]);
                    // The type is looked up by name in the BelviRel assembly, so each number 1 to
                    // 14 needs a matching SectionN UserControl there.
                    var Section = Activator.CreateInstance("BelviRel", "BelviRel.Pages.HCSInfos.Section" + SectionIndex).Unwrap() as UserControl;
                    this.grdMenuContainer.Children.Clear();
                    this.grdMenuContainer.Children.Add(Section);
                    // Every section binds to the same Model, so edits made in one section are kept
                    // when another is opened.
                    Section.DataContext = _HCSInfo.Model;
                    // Section 2 also receives the whole record through Init, not just the Model.
                    if (SectionIndex == 2)
                        (Section as Section2).Init(_HCSInfo);
                    
                }
            }
        }
        #endregion

        #region Save & Delete

        /// <summary>
        /// Only writes the Model into the entity's 상세정보; committing the context is not done here.
        /// </summary>
        public void Save()
        {
            if (_HCSInfo != null)
                _HCSInfo.상세정보 = JsonConvert.SerializeObject(_HCSInfo.Model as HCSInfoModel);
        }

        private void cmdDelete_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("위험물질 정보를 삭제하시겠습니까?", "주의", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // Removing it from the grid list first changes the selection; only then is it
                // marked deleted in the context.
                this._HCSInfos.Remove((sender as Button).DataContext as HCSInfo);
                App.DB.HCSInfos.DeleteObject((sender as Button).DataContext as HCSInfo);

                // Selects the first remaining record so the section view follows.
                HCCSListUpdate(null);
            }
        }
        #endregion

        #region 위험물질 정보 목록
        private void gvHCS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The deselected record's Model is stored back as JSON unless the entity is already
            // marked deleted.
            if (e.RemovedItems.Count != 0 && (e.RemovedItems[0] as HCSInfo).EntityState != EntityState.Deleted)
                (e.RemovedItems[0] as HCSInfo).상세정보 = JsonConvert.SerializeObject((e.RemovedItems[0] as HCSInfo).Model as HCSInfoModel);

            if (this.gvHCS.SelectedItem != null)
            {
                HCSInfo SelectedItem = this.gvHCS.SelectedItem as HCSInfo;
                // Model is rebuilt from JSON on every selection, so edits survive only once they
                // have been written to 상세정보.
                SelectedItem.Model = JsonConvert.DeserializeObject<HCSInfoModel>(SelectedItem.상세정보);
                InitInfo(SelectedItem); //선택된 목록 View 로딩
            }
            else
            {
                var Items = this.gvHCS.ItemsSource as List<HCSInfo>;
                this.InitInfo(Items?.FirstOrDefault()); //선택된 목록 View 로딩
            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            const string NewCode = "신규 유해화학물질";
            // Starts with the placeholder name and a serialized empty HCSInfoModel, so its JSON
            // deserializes like any other record's.
            HCSInfo newHCS = new HCSInfo() { 물질명 = NewCode, 상세정보 = JsonConvert.SerializeObject(new HCSInfoModel()) };

            this._HCSInfos.Add(newHCS);
            App.DB.HCSInfos.AddObject(newHCS);

            // Selecting it runs the selection handler, which loads its sections.
            HCCSListUpdate(newHCS);
        }

        #endregion

        private void gvHCS_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (_HCSInfo != null)
            {
                // Builds a report for the loaded record, passing 아이디 cast to int.
                Report.CreateTestHCSReport((int)_HCSInfo.아이디);
            }

        }
    }
}

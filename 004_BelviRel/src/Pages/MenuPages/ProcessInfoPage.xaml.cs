/*
 * Edits the facility summary of a process as a ProcessInfoModel, bound through DataContext and
 * stored as a JSON string in 취급시설개요 on the parent node's ProcessInfo. OnNavigate must run before
 * Save or OnLeave, since both serialize the model it creates.
 */
using System.Windows.Controls;
using Newtonsoft.Json;

namespace BelviRel.Pages.MenuPages
{
    /// <summary>
    /// ProcessInfoPage.xaml에 대한 상호 작용 논리
    /// </summary>

    public partial class ProcessInfoPage : BaseMenuPage
    {
        /// <summary>
        /// Null until OnNavigate creates it or deserializes it.
        /// </summary>
        ProcessInfoModel _ProcessInfo;
        #region 생성자
        public ProcessInfoPage()
        {
            InitializeComponent();
        }
        #endregion

        #region Event Handler


        public override void Save()
        {
            var ProcessInformation = SelectedNode.Parent.ProcessInfo;
            ProcessInformation.취급시설개요 = JsonConvert.SerializeObject(_ProcessInfo);
            // The node is marked complete on every save, whatever the model holds.
            SelectedNode.완료여부 = true;
            base.Save();
        }

        public override bool OnLeave()
        { 
            try 
            {
                var newObj = JsonConvert.SerializeObject(_ProcessInfo);
                // Changes are found by comparing freshly serialized JSON with the stored string,
                // so any differing field sets IsDirty.
                if (SelectedNode.Parent.ProcessInfo.취급시설개요 != newObj) IsDirty = true;
            } 
            catch 
            {
            }
                        
            // Any failure during the check is swallowed, so leaving the page still goes on to
            // base.OnLeave.
            return base.OnLeave();
        }

        public override void OnNavigate()
        {
            // A null or empty stored string gives a blank model instead of a deserialized one.
            if (string.IsNullOrEmpty(SelectedNode.Parent.ProcessInfo.취급시설개요))
            {
                _ProcessInfo = new ProcessInfoModel();
            }
            else
            {
                _ProcessInfo = JsonConvert.DeserializeObject<ProcessInfoModel>(SelectedNode.Parent.ProcessInfo.취급시설개요);
            }

            this.DataContext = _ProcessInfo;
        }

        #endregion
    }
}

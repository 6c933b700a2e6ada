/*
 * A dialog that edits a FacilityModel taken from its DataContext when the window loads. It shows
 * only the option group that fits the model type, and it fills the hole size from the facility's
 * pipe diameter when the hole type changes. The OK handler checks the pipe, hole, efficiency and
 * duration inputs, and only sets DialogResult to true when they pass. A failed check shows a
 * message and leaves the window open. JetDirection is read on load and written on OK, so the
 * caller sets it before showing the dialog and reads it afterwards.
 */
using Microsoft.Win32;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using DravaLor;

using DB;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// AltScenarioDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class AltScenarioDlg : Window
    {
        #region 멤버필드
        private FacilityModel _Model;
        private EvaluationFacility _Facility;
        #endregion

        #region 공개 속성
        public string JetDirection { get; set; }
        #endregion

        public AltScenarioDlg()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(AltScenarioDlg_Loaded);
        }

        private void AltScenarioDlg_Loaded(object sender, RoutedEventArgs e)
        {
            // The DataContext must already be a FacilityModel here; otherwise _Model is null and
            // the next line throws.
            _Model = this.DataContext as FacilityModel;
            _Facility = _Model.EvaluationFacility;

            // Both groups are collapsed first, so a model type other than VCE or Jetfire shows
            // neither.
            grpJetfire.Visibility = grpVCE.Visibility = Visibility.Collapsed;

            switch ((ModelType)_Model.모델형태)
            {
                case ModelType.VCE:
                    grpVCE.Visibility = Visibility.Visible;
                    break;
                case ModelType.Jetfire:
                    grpJetfire.Visibility = Visibility.Visible;
                    // Any other JetDirection value, including null, checks the vertical option.
                    if (JetDirection == "수평")
                        optHorizontal.IsChecked = true;
                    else
                        optVertiacal.IsChecked = true;
                    break;
            }

            // This is called with null arguments to apply the initial hole type once the fields
            // are set. The handler returns early while _Facility is null, which covers selection
            // events raised before Loaded.
            cbHoleType_SelectionChanged(null, null);

            ucDuration.ValueBox.TextChanged += new TextChangedEventHandler(ucDuration_TextChanged);
        }

        private void ucDuration_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Clearing the box nulls the duration. For VCE and Toxic models, OK then asks whether
            // to treat the whole inventory as released.
            if (ucDuration.Value == "")
                _Model.누출지속시간 = null;
        }

        private void cmdOK_Click(object sender, RoutedEventArgs e)
        {
            ConsequenceModule.CAMaterial material = Util.GetCAMaterial(_Facility.Material);
            // Fraction falls back to 0 when no concentration is set.
            material.T = CUnitCnv.Temp(_Facility.저장온도, _Facility.저장온도인덱스, 0);
            if (_Facility.수용액농도.HasValue)
                material.Fraction = _Facility.수용액농도.Value;
            else
                material.Fraction = 0;

            // Index 1 of cbReleaseType is the case that shows the pipe group, so pipe diameter and
            // length are only required then.
            if (cbReleaseType.SelectedIndex == 1 && (!_Model.배관직경.HasValue || _Model.배관직경.Value <= 0))
            {
                MessageBox.Show("배관누출일 경우 배관직경은 생략되거나 0이하의 값이 설정될 수 없습니다.");
                return;
            }

            if (cbReleaseType.SelectedIndex == 1 && (!_Model.배관길이.HasValue || _Model.배관길이.Value <= 0))
            {
                MessageBox.Show("배관누출일 경우 배관길이는 생략되거나 0이하의 값이 설정될 수 없습니다.");
                return;
            }

            // A liquid pipe release also needs a nonzero MuL on the material.
            if (_Facility.저장상태 == "액상" && cbReleaseType.SelectedIndex == 1 && material.MuL == 0)
            {
                MessageBox.Show("해당 물질은 점도 물성치가 제공되지 않아 액상 배관 누출을 실행할 수 없습니다. 용기누출로 평가하시기 바랍니다.");
                return;
            }

            // The hole size check applies whatever release type is chosen.
            if (!_Model.누출공크기.HasValue || _Model.누출공크기.Value <= 0)
            {
                MessageBox.Show("누출크기가 생략되거나 0이하의 값이 설정될 수 없습니다.\n결속배관이 0인 경우는 사용자 정의 누출공을 선택하십시요");
                return;
            }

            ModelType modelType = (ModelType)_Model.모델형태;

            if (modelType == ModelType.Jetfire)
            {
                if (optHorizontal.IsChecked == true)
                    JetDirection = "수평";
                else
                    JetDirection = "수직";
            }

            // For Toxic, a blank efficiency is allowed and only the duration prompt applies.
            // Answering No keeps the dialog open.
            if (modelType == ModelType.VCE || modelType == ModelType.Toxic)
            {
                if (txtEfficency.Text == "" && modelType == ModelType.VCE)
                {
                    MessageBox.Show("폭발 시나리오의 경우 폭발 효율성은 반드시 입력해야 합니다.");
                    return;
                }

                if (!_Model.누출지속시간.HasValue)
                {
                    if (MessageBox.Show("누출지속시간을 입력하지 않으면 설비내 물질이 전부 누출된 것으로 간주합니다. 그렇게 하시겠습니까?", "질문", MessageBoxButton.YesNo) == MessageBoxResult.No)
                        return;
                }
            }

            // In a window shown with ShowDialog, setting DialogResult closes it and returns this
            // value.
            DialogResult = true;
        }

        private void cmdCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void chkDirectReleaseRate_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox chk = sender as CheckBox;

            // Checking the box disables the release and pipe groups and enables the reason and
            // user-rate boxes; unchecking reverses this.
            grpRelease.IsEnabled = grpPipe.IsEnabled = !(chk.IsChecked == true);
            txtReason.IsEnabled = txtUserReleaseRate.IsEnabled = chk.IsChecked == true;
        }

        /// <summary>
        /// Returns 0 when the model or any of the three selections is missing. Single throws unless
        /// exactly one ChargeStrengths row matches all three values.
        /// </summary>
        private int GetChargeStrength()
        {
            if (_Model == null)
                return 0;

            string FlameType = _Model.화염팽창형태;
            string Reactivity = _Model.반응성;
            string Density = _Model.장애물밀도;

            if (FlameType == null || Reactivity == null || Density == null)
                return 0;

            return App.DB.ChargeStrengths.Single(t => t.화염팽창형태 == FlameType && t.반응성 == Reactivity && t.밀도 == Density).값;
        }

        private void ChargeStrength_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            lblChargeStrength.Text = GetChargeStrength().ToString();
        }

        private void cbHoleType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_Facility == null)
                return;

            // Only index 2 enables ucD and gives grid row 2 an automatic height; any other index
            // collapses that row to zero height.
            ucD.IsEnabled = cbHoleType.SelectedIndex == 2;

            if (ucD.IsEnabled)
                grdRelease.RowDefinitions[2].Height = GridLength.Auto;
            else
                grdRelease.RowDefinitions[2].Height = new GridLength(0);

            // For example, a facility pipe diameter of 50 gives a hole size of 10 at index 0 and
            // 50 at index 1, and the facility's unit index is copied as well. Index 2 keeps the
            // current hole size for the user to edit.
            if (cbHoleType.SelectedIndex == 0 || cbHoleType.SelectedIndex == 1)
            {
                double holeSize;
                if (cbHoleType.SelectedIndex == 0)
                    holeSize = _Facility.배관직경 * 0.2;
                else
                    holeSize = _Facility.배관직경;

                _Model.누출공크기 = holeSize;
                _Model.누출공크기인덱스 = _Facility.배관직경인덱스;
            }
        }

        private void cbReleaseType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbReleaseType.SelectedIndex == 0)
                grpPipe.Visibility = Visibility.Collapsed;
            else
                grpPipe.Visibility = Visibility.Visible;
        }

        private void chkDirectReleaseRate_Loaded(object sender, RoutedEventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            // The checkbox binds to whatever _Model holds when the checkbox itself loads.
            chk.DataContext = _Model;
        }
    }
}

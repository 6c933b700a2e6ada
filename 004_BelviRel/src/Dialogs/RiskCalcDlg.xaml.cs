/*
 * Compares the hazard grades of a material before and after a change, on a gas tab and a liquid
 * tab, and reports whether the 유해·위험성 stays the same. Four StandardMaterial objects sit in a
 * dictionary that is also the DataContext, and every handler reaches them by key. Loading a
 * material fills one object with converted and rounded values. Calc validates both objects of a
 * pair, runs AllCalc on each and compares their grades, and Clear resets the pair. The pair is
 * chosen by the selected tab's header: the text 기체 means gas and any other header means liquid.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using ConsequenceModule;
using DB;

namespace BelviRel.Dialogs
{
    /// <summary>
    /// RiskCalcDlg.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class RiskCalcDlg : Window
    {
        // 데이터 컨텍스트로 사용할 물질 딕셔너리
        private Dictionary<string, StandardMaterial> dicDataContext;


        #region 생성자
        public RiskCalcDlg()
        {
            this.InitializeComponent();

            // 데이터 바인딩으로 사용할 딕셔너리 생성
            this.dicDataContext = new Dictionary<string, StandardMaterial>();

            // 데이터 컨텍스트로 사용할 dicDataContext 딕셔너리에 이름, 내용(내용물:결과물) 을 추가해준다.
            this.dicDataContext.Add("beforeGas", new GasMaterial()); // 우려농도 기체 계산기 
            // Each key names one side, before or after, of one calculator, and the handlers below
            // look the objects up by these exact strings.
            this.dicDataContext.Add("afterGas", new GasMaterial()); // 우려농도 기체계산기 
            this.dicDataContext.Add("beforeLiquid", new LiquidMaterial()); // 우려농도 액체 계산기 
            this.dicDataContext.Add("afterLiquid", new LiquidMaterial()); // 우려농도 액체 계산기 

            // The dictionary itself is the DataContext, so the bound controls and the handlers
            // work on the same four objects.
            this.DataContext = this.dicDataContext;
        }
        #endregion

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            // 현재 텝아이템을 살펴 그에 맞게 분기
            if ((this.tabMain.SelectedItem as TabItem).Header.Equals("기체"))
            {
                this.dicDataContext["beforeGas"].ClearAll();
                this.dicDataContext["afterGas"].ClearAll();
            }
            else
            {
                this.dicDataContext["beforeLiquid"].ClearAll();
                this.dicDataContext["afterLiquid"].ClearAll();
            }

            // Clearing also blanks the previous verdict, so no result stays on screen for inputs
            // that are gone.
            this.tblResult.Text = "";
        }

        private void btnCalc_Click(object sender, RoutedEventArgs e)
        {
            // 현재 텝아이템을 살펴 그에 맞게 분기
            if ((this.tabMain.SelectedItem as TabItem).Header.Equals("기체"))
            {
                // If either side fails validation, neither side is recalculated and the previous
                // result text stays.
                if (this.dicDataContext["beforeGas"].ValidationCalc() == false || this.dicDataContext["afterGas"].ValidationCalc() == false)
                {
                    // 우려농도(이전, 이후) 값이 없을 시 계산기 실행 불가
                    System.Windows.MessageBox.Show("우려농도는 필수 입력 사항입니다.");
                }
                else
                {
                    // 가스 등급에 해당하는 계산을 하고
                    this.dicDataContext["beforeGas"].AllCalc();
                    this.dicDataContext["afterGas"].AllCalc();

                    // For gas the result is 동일함 only when the before material's HI grade and its
                    // RF grade are each at least the after material's. For example, before HI 3,
                    // RF 2 against after HI 3, RF 1 gives 동일함, but against after RF 3 it gives
                    // 상이함.
                    if (this.dicDataContext["beforeGas"].HIGrade >= this.dicDataContext["afterGas"].HIGrade &&
                        this.dicDataContext["beforeGas"].RFGrade >= this.dicDataContext["afterGas"].RFGrade)
                    {
                        this.tblResult.Text = "유해·위험성 동일함" + Environment.NewLine + "※장외영향평가서 작성 등에 관한 규정(환경부 고시 제2018-7호) 별표 1";
                    }

                    else
                    {
                        this.tblResult.Text = "유해·위험성 상이함" + Environment.NewLine + "※장외영향평가서 작성 등에 관한 규정(환경부 고시 제2018-7호) 별표 1";
                    }
                }
            }

            else
            {
                if (this.dicDataContext["beforeLiquid"].ValidationCalc() == false || this.dicDataContext["afterLiquid"].ValidationCalc() == false)
                {
                    // 우려농도(이전, 이후) 값이 없을 시 계산기 실행 불가
                    System.Windows.MessageBox.Show("우려농도는 필수 입력 사항입니다.");
                }
                else
                {
                    // 액체 등급에 해당하는 계산을 하고
                    this.dicDataContext["beforeLiquid"].AllCalc();
                    this.dicDataContext["afterLiquid"].AllCalc();

                    // For liquid the HI grade and the flash-point grade must both be at least the
                    // after values, while either the RF grade or the vapour-pressure grade is
                    // enough. For example, before RF 1 against after RF 2 still passes if the
                    // before SteamPressureGrade is 3 against 2.
                    if ((this.dicDataContext["beforeLiquid"].RFGrade >= this.dicDataContext["afterLiquid"].RFGrade ||
                        (this.dicDataContext["beforeLiquid"] as LiquidMaterial).SteamPressureGrade >= (this.dicDataContext["afterLiquid"] as LiquidMaterial).SteamPressureGrade) &&
                        this.dicDataContext["beforeLiquid"].HIGrade >= this.dicDataContext["afterLiquid"].HIGrade &&
                        (this.dicDataContext["beforeLiquid"] as LiquidMaterial).FlashingPointGrade >= (this.dicDataContext["afterLiquid"] as LiquidMaterial).FlashingPointGrade)
                    {
                        this.tblResult.Text = "유해·위험성 동일함" + Environment.NewLine + "※장외영향평가서 작성 등에 관한 규정(환경부 고시 제2018-7호) 별표 1";
                    }

                    else
                    {
                        this.tblResult.Text = "유해·위험성 상이함" + Environment.NewLine + "※장외영향평가서 작성 등에 관한 규정(환경부 고시 제2018-7호) 별표 1";
                    }
                }
            }
        }

        #region 이벤트 핸들러
        /// <summary>
        /// 액체, 기체 계산기 - 견본 가져오기 버튼 클릭 시 선택한 물질을 견본으로 등록
        /// </summary>
        private void btnLoadMaterial_Click(object sender, RoutedEventArgs e)
        {
            // 이벤트를 발생시킨 버튼 컨트롤러의 Name 속성을 받아온다.
            string btnID = (sender as Button).Name;

            MaterialSelectDlg dlg = new MaterialSelectDlg();
            dlg.DIPPROnly = true; // DIPPR물성 물질만 사용할 수 있다.

            // Cancelling the selection leaves all four materials unchanged.
            if (dlg.ShowDialog().GetValueOrDefault())
            {
                // 선택한 물질의 물성을 획득
                Material dbMaterial = dlg.SelectedMaterial;
                // Names and concentration limits come from the database record, and physical
                // constants come from the CAMaterial built from it.
                CAMaterial msel = Util.GetCAMaterial(dlg.SelectedMaterial);
                // The vapour pressure is read at 25 ℃ (298.15 K), which the grades assume.
                msel.T = 298.15;

                // The clicked button's Name picks which of the four objects is filled; a name
                // outside these four cases loads nothing.
                switch (btnID)
                {
                    case "btnBeforeGasLoadMaterial":
                        this.setGasMaterialByParam(dbMaterial, msel, this.dicDataContext["beforeGas"]);
                        break;
                    case "btnAfterGasLoadMaterial":
                        this.setGasMaterialByParam(dbMaterial, msel, this.dicDataContext["afterGas"]);
                        break;
                    case "btnBeforeLiquidLoadMaterial":
                        this.setLiquidMaterialByParam(dbMaterial, msel, this.dicDataContext["beforeLiquid"]);
                        break;
                    case "btnAfterLiquidLoadMaterial":
                        this.setLiquidMaterialByParam(dbMaterial, msel, this.dicDataContext["afterLiquid"]);
                        break;
                }
            }
        }

        /// <summary>
        /// param에 지정된 값을 기준으로 기체물질 컨트롤러에 반영
        /// </summary>
        /// <param name="dbe"></param>
        /// <param name="m"></param>
        /// <param name="mat"></param>
        private GasMaterial setGasMaterialByParam(Material dbe, CAMaterial m, StandardMaterial mat)
        {
            // 물질명
            mat.Name = dbe.KNAME;
            
            // 우려농도
            mat.WorryConcentration = dbe.ERPG2 != null ? dbe.ERPG2 : (
                                     dbe.AEGL2 != null ? dbe.AEGL2 : (
                                     dbe.PAC2 != null ? dbe.PAC2 : null ));
            // The concentration falls back in the order ERPG2, AEGL2, PAC2 and stays null when
            // none exists. A non-null value is rounded to 3 decimals, so 0.12345 becomes 0.123.
            mat.WorryConcentration = mat.WorryConcentration != null ? Math.Round(mat.WorryConcentration.Value, 3) : mat.WorryConcentration;

            // 기체, 액체인 경우
            mat.MolecularWeight = m.MW;
            mat.MolecularWeight = mat.MolecularWeight != null ? Math.Round(mat.MolecularWeight.Value, 3) : mat.MolecularWeight;
            // BP is converted from kelvin to Celsius, so 373.15 becomes 100, and is then rounded
            // like the other values.
            mat.BoilPoint = m.BP - 273.15;
            mat.BoilPoint = mat.BoilPoint != null ? Math.Round(mat.BoilPoint.Value, 3) : mat.BoilPoint;
            // The flammability limits are rounded without a null check, unlike the fields above.
            mat.ExplosionUpperBound = Math.Round(m.UFL, 3);
            mat.ExplosionLowerBound = Math.Round(m.LFL, 3);

            // setLiquidMaterialByParam ignores this return value and uses mat directly.
            return mat as GasMaterial;
        }

        /// <summary>
        /// 액체물질 컨트롤러에 반영
        /// </summary>
        /// <param name="dbe"></param>
        /// <param name="m"></param>
        /// <param name="mat"></param>
        /// <returns></returns>
        private LiquidMaterial setLiquidMaterialByParam(Material dbe, CAMaterial m, StandardMaterial mat)
        {
            // 가스물질 set 메서드 적용
            this.setGasMaterialByParam(dbe, m, mat);

            // 증기압
            (mat as LiquidMaterial).SteamPressure = m.VP * 0.007501;
            (mat as LiquidMaterial).FlashingPoint = m.FP - 273.15;

            // SteamPressure above is VP scaled by 0.007501, so 1000 gives 7.501. FlashingPoint is
            // FP converted from kelvin to Celsius. Neither is rounded, unlike the shared fields.
            return mat as LiquidMaterial;
        }
        #endregion

        #region 입력값 처리
        /// <summary>
        /// When an explosion-limit box loses focus, numeric text is rewritten rounded to 3
        /// decimals, so 4.56789 becomes 4.568.
        /// </summary>
        private void ExplosionTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            string exValue = (sender as TextBox).Text;
            double result;

            bool isNum = double.TryParse(exValue , out result);

            // Text that does not parse leaves result at 0, so the box is rewritten as 0.
            if(isNum)
            {
                result = Math.Round(result , 3);
            }
            (sender as TextBox).Text = result.ToString();
        }
        #endregion
    }
}

/*
 * WPF IValueConverter classes that turn database entities into display values for bindings.
 * MaterialInfoConverter builds a one-line material summary, and for mixtures it calls
 * MaterialPropertyConverter to get composition-weighted MW and BP by reflection.
 * ValueToBoolConverter2 compares a bound value with text from the converter parameter, maps the
 * result to a bool and maps it back. FillRatioConveter queries App.DB for a project's completion
 * count. The three facility converters read storage temperature, pressure or mass from an
 * EvaluationFacility (reached directly, through a FacilityModel or through a Scenario), convert it
 * with DravaLor.CUnitCnv and round it; they and the two material converters throw in ConvertBack,
 * so they suit one-way bindings only.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using DB;

namespace BelviRel.Etc
{
    public class MaterialInfoConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var material = value as DB.Material;

            // The as-cast makes both null and non-Material values land here, so an empty selection
            // still shows a notice instead of throwing.
            if (material == null)
                return "물질이 선택되지 않았습니다";

            // This exact KNAME match is checked before the type switch and returns at once, so
            // this material gets the advice text whatever its MaterialType and never gets the
            // water-reactivity suffix.
            if (material.KNAME == "파라포름알데히드")
                return "파라포름알데히드의 경우 포름알데하이드로 평가하십시요.";

            string returnString;
            // MaterialType is stored as a number and cast to the enum; a number that matches no
            // case falls to default, which shows only the two names.
            switch ((ConsequenceModule.MaterialType)material.MaterialType)
            {
                case ConsequenceModule.MaterialType.순수물질:
                    // DIPPR.BP is in kelvin, so 273.15 is subtracted to get ℃; a BP of 373.15
                    // prints as 100.0℃ with the F1 format.
                    returnString = string.Format("{0} ({1}) > MW : {2:F1} kg/kmol, BP : {3:F1}℃", material.KNAME, material.ENAME, material.DIPPR.MW, material.DIPPR.BP - 273.15);
                    break;
                case ConsequenceModule.MaterialType.혼합물:
                    // MaterialPropertyConverter returns a BP that is already shifted to ℃, so no
                    // 273.15 is subtracted for this case.
                    var converter = new MaterialPropertyConverter();
                    var MW = (double)converter.Convert(material, null, "MW", null);
                    var BP = (double)converter.Convert(material, null, "BP", null);
                    returnString = string.Format("{0} ({1}) > MW : {2:F1} kg/kmol, BP : {3:F1}℃", material.KNAME, material.ENAME, MW, BP);
                    break;
                case ConsequenceModule.MaterialType.사용자입력물질:
                    // Same layout as the 순수물질 case, but the values come from UserMaterial, whose
                    // BP is likewise converted from kelvin.
                    returnString = string.Format("{0} ({1}) > MW : {2:F1} kg/kmol, BP : {3:F1}℃", material.KNAME, material.ENAME, material.UserMaterial.MW, material.UserMaterial.BP - 273.15);
                    break;
                case ConsequenceModule.MaterialType.범용프로그램자체평가불가물질:
                    returnString = string.Format("{0} ({1}) - 범용프로그램 자체평가가 불가능한 물질입니다.", material.KNAME, material.ENAME);
                    break;
                case ConsequenceModule.MaterialType.수용액물질:
                    // The MinFraction and MaxFraction values are printed as a percent range with
                    // no fixed number format.
                    returnString = string.Format("{0} ({1}) - 수용액 {2}% ~ {3}%", material.KNAME, material.ENAME, material.LanrinoSolution.MinFraction, material.LanrinoSolution.MaxFraction);
                    break;
                default:
                    returnString = string.Format("{0} ({1})", material.KNAME, material.ENAME);
                    break;
            }

            // Only a true value appends the suffix; it follows every switch branch but none of the
            // early returns.
            if (material.IsWaterReactivity == true)
                returnString += " 물반응 물질";

            return returnString;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Returns one numeric property as a double, named by the string parameter such as "MW" or
    /// "BP", from a Material or from the Material inside a CompositionMaterial.
    /// </summary>
    public class MaterialPropertyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            DB.Material material;
            if (value is DB.CompositionMaterial)
                material = (value as DB.CompositionMaterial).Material;
            else
                material = value as DB.Material;
            var property = parameter as string;
            object materialProperty = null;

            // Picks the object to read from; any type other than the three listed returns null at
            // once, so a caller that casts the result to double must pass one of these three
            // types.
            switch ((ConsequenceModule.MaterialType)material.MaterialType)
            {
                case ConsequenceModule.MaterialType.순수물질:
                    materialProperty = material.DIPPR;
                    break;

                // For 혼合物 nothing is picked here; the loop below reads each component instead.
                case ConsequenceModule.MaterialType.혼합물:
                    break;
                case ConsequenceModule.MaterialType.사용자입력물질:
                    materialProperty = material.UserMaterial;
                    break;
                default:
                    return null;
            }
            
            double returnValue = 0;

            if (material.MaterialType == (short)ConsequenceModule.MaterialType.혼합물)
            {
                // Weighted sum over the components, each DIPPR value times Ratio / 100: two
                // components with MW 18 and 46 at Ratio 50 each give 9 + 23 = 32.
                foreach(DB.CompositionMaterial cm in material.CompositionMaterials)
                {
                    materialProperty = cm.DIPPR;
                    // The property is looked up by name, case-sensitively, on the runtime type,
                    // and its value must unbox to double; this loop has no catch, so a lookup or
                    // cast failure propagates to the caller.
                    var mp = materialProperty.GetType().GetProperty(property);
                    returnValue += (double)mp.GetValue(materialProperty, null) * cm.Ratio / 100.0;
                }
            }
            else
            {
                try
                {
                    // A failed lookup or cast here is caught, and returnValue keeps its 0.
                    var mp = materialProperty.GetType().GetProperty(property);
                    returnValue = (double)mp.GetValue(materialProperty, null);
                }
                catch
                {
                    value = 0;
                }
            }

            // The shift is applied once, after the sum or the single read, so a weighted kelvin
            // value of 373.15 becomes 100.
            if (property == "BP")
                returnValue -= 273.15;

            return returnValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Maps a bound value to a bool by matching it against a parameter of the form "match/bool":
    /// with "3/true", a value whose ToString is "3" gives true and any other value gives false.
    /// </summary>
    public class ValueToBoolConverter2 : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter must contain a slash or the values[1] index throws, and the match text
            // cannot itself contain a slash.
            var values = parameter.ToString().Split('/');

            // The bool part is compared case-insensitively, so "True" and "FALSE" are both
            // accepted; any other text throws before any comparison is made.
            if (values[1].ToLower() != "true" && values[1].ToLower() != "false")
                throw new Exception("true 와 false 이외의 값은 올 수 없습니다");

            var valueBool = values[1].ToLower() == "true" ? true : false;

            // The text -NULL- stands for null, since null has no ToString; other values are
            // compared by ToString, which uses the current culture and not the culture argument.
            if (value == null && values[0] == "-NULL-")
                return valueBool;
            else if (value != null && value.ToString() == values[0])
                return valueBool;
            else
                return !valueBool;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only the given bool maps back, to the match text; the other state leaves the value
            // to the control bound to its own match.
            var values = parameter.ToString().Split('/');

            // Unlike Convert, this step does not validate the bool text: anything other than
            // "true", in any case, makes the expected bool false.
            if (!Equals(value, values[1].ToLower() == "true"))
                return Binding.DoNothing;

            // The match text is parsed into targetType with the invariant culture, so with
            // "3/true" and an int target, a checked control writes back 3.
            return values[0] == "-NULL-" ? null : System.ComponentModel.TypeDescriptor.GetConverter(targetType).ConvertFromInvariantString(values[0]);
        }
    }

    /// <summary>
    /// Shows a project's progress as completed nodes over entered nodes with a percentage, running
    /// a new App.DB query on each conversion.
    /// </summary>
    public class FillRatioConveter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            object returnValue;
            try
            {
                var ProjectNode = value as DB.Node;
                // ToList materializes the query once, so both counts below work on the same list.
                var nodes = App.DB.Nodes.Where(t => t.프로젝트아이디 == ProjectNode.아이디).ToList();
                // The two counts are taken independently over every node of the project: count
                // uses 입력여부 and comCount uses 완료여부.
                var count = nodes.Count(t => t.입력여부 == true);
                var comCount = nodes.Count(t => t.완료여부 == true);
                
                string result;
                
                // A zero count skips the division and shows the waiting text; 3 completed out of 4
                // entered gives "3 / 4 (75.0%)".
                if( count != 0)
                    result = string.Format("{0} / {1} ({2:F1}%)", comCount, count, (double)comCount / count * 100);
                else
                    result = "작성 대기중";
                
                returnValue = result;
            }
            catch
            {
                // Any exception from the query or the counting shows a dash instead of failing the
                // binding.
                returnValue = "-";
            }

            return returnValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Reads the storage value of an EvaluationFacility that the parameter picks, converts it and
    /// rounds it to one decimal place.
    /// </summary>
    public class FacilityValueConveter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var param = parameter as string;
            var facility = value as DB.EvaluationFacility;

            if (facility != null)                      //모델링단계에서 최대 평가일때
            {
                double returnVal;
                // Each call passes the stored number, the unit index saved with it and a fixed
                // target index: 1 for temperature and pressure, 0 for mass.
                switch (param)
                {
                    case "저장온도":
                        returnVal = DravaLor.CUnitCnv.Temp(facility.저장온도, facility.저장온도인덱스, 1);
                        break;
                    case "저장압력":
                        returnVal = DravaLor.CUnitCnv.Pressure(facility.저장압력, facility.저장압력인덱스, 1);
                        break;
                    case "저장용량":
                        returnVal = DravaLor.CUnitCnv.Mass(facility.저장용량, facility.저장용량인덱스, 0);
                        break;
                    // An unknown parameter yields 0 rather than an error.
                    default:
                        returnVal = 0;
                        break;
                }
                // Math.Round by default rounds midpoints to even, so 2.25 becomes 2.2 and 2.75
                // becomes 2.8.
                returnVal = Math.Round(returnVal, 1);

                return returnVal;
            }
            else
                return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Uses the same switch as FacilityValueConveter, but takes the EvaluationFacility from a
    /// FacilityModel; with no null check, the value must be a FacilityModel that has an
    /// EvaluationFacility.
    /// </summary>
    public class FacilityModelValueConveter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            var param = parameter as string;
            var facility = value as DB.FacilityModel;
            var evalFaciltiy = facility.EvaluationFacility;

            double returnVal;
            switch (param)
            {
                case "저장온도":
                    returnVal = DravaLor.CUnitCnv.Temp(evalFaciltiy.저장온도, evalFaciltiy.저장온도인덱스, 1);
                    break;
                case "저장압력":
                    returnVal = DravaLor.CUnitCnv.Pressure(evalFaciltiy.저장압력, evalFaciltiy.저장압력인덱스, 1);
                    break;
                case "저장용량":
                    returnVal = DravaLor.CUnitCnv.Mass(evalFaciltiy.저장용량, evalFaciltiy.저장용량인덱스, 0);
                    break;
                default:
                    returnVal = 0;
                    break;
            }
            returnVal = Math.Round(returnVal, 1);

            return returnVal;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Uses the same switch again, reached through Scenario.FacilityModel.EvaluationFacility; all
    /// three facility converters repeat it, so a new parameter or target unit has to be added to
    /// each one.
    /// </summary>
    public class ScenarioValueConveter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            var param = parameter as string;
            var Scenario = value as DB.Scenario;
            var facility = Scenario.FacilityModel;
            var evalFaciltiy = facility.EvaluationFacility;

            double returnVal;
            switch (param)
            {
                case "저장온도":
                    returnVal = DravaLor.CUnitCnv.Temp(evalFaciltiy.저장온도, evalFaciltiy.저장온도인덱스, 1);
                    break;
                case "저장압력":
                    returnVal = DravaLor.CUnitCnv.Pressure(evalFaciltiy.저장압력, evalFaciltiy.저장압력인덱스, 1);
                    break;
                case "저장용량":
                    returnVal = DravaLor.CUnitCnv.Mass(evalFaciltiy.저장용량, evalFaciltiy.저장용량인덱스, 0);
                    break;
                default:
                    returnVal = 0;
                    break;
            }

            returnVal = Math.Round(returnVal, 1);

            return returnVal;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}

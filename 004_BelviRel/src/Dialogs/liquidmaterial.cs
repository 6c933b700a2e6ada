/*
 * Extends the standard material with a liquid's steam pressure and flash point, each mapped to a
 * grade by fixed thresholds. The numeric setters go through the base checkType, which returns null
 * only for null or blank input, so null clears the field and any other double is stored. Grades
 * are written by the Calc methods. AllCalc runs the base HI and RF grades first, then flash point
 * and steam pressure, and ClearAll resets the four liquid fields after the base ones, each raising
 * PropertyChanged.
 */
namespace BelviRel.Dialogs
{
    public class LiquidMaterial : StandardMaterial 
    {
        private double? steamPressure;
        private double? flashingPoint;

        private int? steamPressureGrade;
        private int? flashingPointGrade;

        public double? SteamPressure
        {
            get
            {
                return steamPressure;
            }
            set
            {
                if (checkType(value, "double?") != null)
                    steamPressure = value;
                else
                    steamPressure = null;

                this.OnPropertyChanged("SteamPressure");
            }
        }
        public double? FlashingPoint
        {
            get
            {
                return flashingPoint;
            }
            set
            {
                if (checkType(value, "double?") != null)
                    flashingPoint = value;
                else
                    flashingPoint = null;

                this.OnPropertyChanged("FlashingPoint");
            }
        }

        public int? SteamPressureGrade
        {
            get
            {
                return steamPressureGrade;
            }
            set
            {
                steamPressureGrade = value;
                this.OnPropertyChanged("SteamPressureGrade");
            }
        }

        public int? FlashingPointGrade
        {
            get
            {
                return flashingPointGrade;
            }
            set
            {
                flashingPointGrade = value;
                this.OnPropertyChanged("FlashingPointGrade");
            }
        }

        /// <summary>
        /// Replaces the empty base hook so that AllCalc fills SteamPressureGrade through its
        /// setter, which raises change notification.
        /// </summary>
        public override void CalcSteamPressure()
        {
            SteamPressureGrade = decideSteamPressureGrade(SteamPressure);
        }

        /// <summary>
        /// Grades run from 7 at 400 or more down to 2 for 10 up to 50; null gives 0, and anything
        /// below 10, negatives included, falls through to 1. For example, 120 lands in the 100 to
        /// 200 band and yields 4.
        /// </summary>
        private int decideSteamPressureGrade(double? SP)
        {
            if (SP >= 400)
                return 7;
            else if (SP >= 300 && SP < 400)
                return 6;
            else if (SP >= 200 && SP < 300)
                return 5;
            else if (SP >= 100 && SP < 200)
                return 4;
            else if (SP >= 50 && SP < 100)
                return 3;
            else if (SP >= 10 && SP < 50)
                return 2;
            else if (SP == null)
                return 0;
            
            return 1;
        }

        public override void CalcFlashingPoint()
        {
            FlashingPointGrade = decideFlashingPointGrade(FlashingPoint);
        }

        /// <summary>
        /// Lower flash points get higher grades: below 0 gives 7 and 93.4 or more gives 2, so 30
        /// lies in 22.8 to 37.8 and yields 5. A null value fails every comparison and falls through
        /// to 1, whereas the steam-pressure grade gives 0 for null.
        /// </summary>
        private int decideFlashingPointGrade(double? FP)
        {
            if (FP < 0)
                return 7;

            if (FP >= 0 && FP < 22.8)
                return 6;
            else if (FP >= 22.8 && FP < 37.8)
                return 5;
            else if (FP >= 37.8 && FP < 60)
                return 4;
            else if (FP >= 60 && FP < 93.4)
                return 3;
            else if (FP >= 93.4)
                return 2;
            return 1;
        }

        /// <summary>
        /// The base fields are cleared first, then the liquid values and their grades, each set to
        /// null rather than to grade 0.
        /// </summary>
        public override void ClearAll()
        {
            base.ClearAll();
            SteamPressure = null;
            FlashingPoint = null;
            SteamPressureGrade = null;
            FlashingPointGrade = null;
        }

        public override void AllCalc()
        {
            base.AllCalc();
            this.CalcFlashingPoint();
            this.CalcSteamPressure();
        }
    }
}

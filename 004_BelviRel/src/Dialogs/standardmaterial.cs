/*
 * A bindable material record that holds the shared physical properties and two derived hazard
 * grades, RF and HI, each raising PropertyChanged when set. Numeric setters pass values through
 * checkType, which returns null only for null or blank input, so null clears the field and any
 * other value is stored. The grades are computed by CalcRFGrade and CalcHIGrade, which AllCalc
 * runs HI first, then RF. Subclasses extend AllCalc and ClearAll and override the empty
 * steam-pressure and flash-point hooks.
 */
using System;
using System.ComponentModel;

namespace BelviRel.Dialogs
{
    public class StandardMaterial : INotifyPropertyChanged
    {
        protected string name;
        protected double? worryConcentration;
        protected double? molecularWeight;
        protected double? boilPoint;
        protected double? explosionUpperBound;
        protected double? explosionLowerBound;
        protected int? rfGrade;
        protected int? hiGrade;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
                this.OnPropertyChanged("Name");
            }
        }

        public double? WorryConcentration
        {
            get
            {
                return worryConcentration;
            }
            set
            {
                if (checkType(value, "double?") != null)
                    worryConcentration = value;
                else
                    worryConcentration = null;

                this.OnPropertyChanged("WorryConcentration");
            }
        }

        public double? MolecularWeight
        {
            get
            {
                return molecularWeight;
            }
            set
            {
                if (checkType(value, "double?") != null)
                    molecularWeight = value;
                else
                    molecularWeight = null;

                this.OnPropertyChanged("MolecularWeight");
            }
        }

        public double? BoilPoint
        {
            get
            {
                return boilPoint;
            }
            set
            {
                if (checkType(value, "double?") != null)
                    boilPoint = value;
                else
                    boilPoint = null;

                this.OnPropertyChanged("BoilPoint");
            }
        }

        public double? ExplosionUpperBound
        {
            get
            {
                return explosionUpperBound;
            }
            set
            {
                if (checkType(value, "double?") != null)
                    explosionUpperBound = value;
                else
                    explosionUpperBound = null;

                this.OnPropertyChanged("ExplosionUpperBound");
            }
        }

        public double? ExplosionLowerBound
        {
            get
            {
                return explosionLowerBound;
            }
            set
            {
                if (checkType(value, "double?") != null)
                    explosionLowerBound = value;
                else
                    explosionLowerBound = null;

                this.OnPropertyChanged("ExplosionLowerBound");
            }
        }

        public int? RFGrade
        {
            get
            {
                return rfGrade;
            }
            set
            {
                rfGrade = value;
                this.OnPropertyChanged("RFGrade");
            }
        }

        public int? HIGrade
        {
            get
            {
                return hiGrade;
            }
            set
            {
                hiGrade = value;
                this.OnPropertyChanged("HIGrade");
            }
        }

        /// <summary>
        /// Copies the event to a local first, so a handler removed between the null check and the
        /// call cannot cause a null reference.
        /// </summary>
        protected void OnPropertyChanged(String name)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Returns null for null or whitespace text. For "double?" it returns the TryParse result
        /// boxed as a bool, which is non-null whether or not parsing succeeded; any other type name
        /// gives null. Callers here only compare the result with null.
        /// </summary>
        protected object checkType(object value, string type)
        {
            if (value == null || String.IsNullOrWhiteSpace(Convert.ToString(value)))
                return null;

            switch (type)
            {
                case "double?":
                    double doubleValue;
                    bool ret = double.TryParse(value.ToString(), out doubleValue);
                    return ret;
            }

            return null;
        }

        /// <summary>
        /// All three inputs are required; if any is missing, RFGrade becomes 0 rather than null.
        /// </summary>
        public void CalcRFGrade()
        {
            if (MolecularWeight != null && WorryConcentration != null && BoilPoint != null)
            {
                // The denominator is 1.6 × MW^0.67 divided by the boiling point plus 273. With MW
                // 100 and boiling point 27 it is 1.6 × 21.88 / 300 ≈ 0.1167, so a concentration of
                // 0.05 gives Rf ≈ 0.428 and grade 3.
                double Rf_DENOM = 1.6 * Math.Pow(MolecularWeight.Value, 0.67) / (BoilPoint.Value + 273);
                double Rf = WorryConcentration.Value / Rf_DENOM;

                this.RFGrade = DecideRFGrade(Rf);
            }
            else
            {
                this.RFGrade = 0;
            }
        }

        /// <summary>
        /// Smaller ratios give higher grades: below 0.01 gives 7, 1.0 up to 10 gives 2, and 10 or
        /// more falls through to 1.
        /// </summary>
        protected int DecideRFGrade(double rf) // 기준량
        {
            if (rf < 0.01)
                return 7;
            else if (rf >= 0.01 && rf < 0.05)
                return 6;
            else if (rf >= 0.05 && rf < 0.1)
                return 5;
            else if (rf >= 0.1 && rf < 0.3)
                return 4;
            else if (rf >= 0.3 && rf < 1.0)
                return 3;
            else if (rf >= 1.0 && rf < 10.0)
                return 2;

            return 1;
        }

        /// <summary>
        /// Reads the backing fields directly. HI is (upper − lower) / lower, so bounds of 2 and 15
        /// give 13 / 2 = 6.5 and grade 3. A zero lower bound sets HI to 0 instead of dividing, and
        /// any other missing bound leaves HI null.
        /// </summary>
        public void CalcHIGrade()
        {
            double? hi = null;

            if (explosionLowerBound != null && explosionUpperBound != null && explosionLowerBound != 0)
            {
                hi = explosionUpperBound - explosionLowerBound;
                hi = hi / explosionLowerBound;
            }
            else if (explosionLowerBound == 0)
            {
                hi = 0;
            }

            HIGrade = DecideHIGrade(hi);
        }

        /// <summary>
        /// A null HI fails every comparison and, like any value below 1 (including the 0 from a
        /// zero lower bound), gives grade 1. A value of 20 or more gives 7.
        /// </summary>
        protected int DecideHIGrade(double? hi)
        {
            if (hi >= 20)
                return 7;
            else if (hi >= 15 && hi < 20)
                return 6;
            else if (hi >= 10 && hi < 15)
                return 5;
            else if (hi >= 7 && hi < 10)
                return 4;
            else if (hi >= 4 && hi < 7)
                return 3;
            else if (hi >= 1 && hi < 4)
                return 2;

            return 1;
        }

        /// <summary>
        /// Every value is cleared through its property, so each one raises PropertyChanged; the
        /// grades become null here, unlike the 0 that CalcRFGrade sets for missing input.
        /// </summary>
        public virtual void ClearAll()
        {
            Name = null;
            WorryConcentration = null;
            MolecularWeight = null;
            BoilPoint = null;
            ExplosionUpperBound = null;
            ExplosionLowerBound = null;
            RFGrade = null;
            HIGrade = null;
        }

        public virtual void AllCalc()
        {
            this.CalcHIGrade();
            this.CalcRFGrade();
        }

        /// <summary>
        /// Returns true once WorryConcentration has a value; the other RF inputs are not checked
        /// here.
        /// </summary>
        public bool ValidationCalc()
        {
            return WorryConcentration != null;
        }

        /// <summary>
        /// Empty hooks that LiquidMaterial overrides; the base AllCalc does not call them.
        /// </summary>
        public virtual void CalcSteamPressure()
        {

        }

        public virtual void CalcFlashingPoint()
        {

        }
    }
}

/*
 * Holds one scenario's facility, substance, storage, leak and weather values as plain settable
 * properties. DoGetScenario fills one per database row and serializes the list, so these property
 * names become the JSON keys the pipe client receives.
 */
namespace DravaLor
{
    public class DRARADORScenario
    {
        string _FacilityName;
        public string FacilityName
        {
            get { return _FacilityName; }
            set { _FacilityName = value; }
        }

        /// <summary>
        /// Set from the X of the point returned by GeoTrans.VWorld2LonLat rather than the stored
        /// column value. Y is handled the same way.
        /// </summary>
        double _X;
        public double X
        {
            get { return _X; }
            set { _X = value; }
        }

        double _Y;
        public double Y
        {
            get { return _Y; }
            set { _Y = value; }
        }

        string _Material;
        public string Material
        {
            get { return _Material; }
            set { _Material = value; }
        }

        string _CASNo;
        public string CASNo
        {
            get { return _CASNo; }
            set { _CASNo = value; }
        }

        /// <summary>
        /// Set by DoGetScenario through CUnitCnv.Temp with target 0, which is kelvin.
        /// </summary>
        double _T;
        public double T
        {
            get { return _T; }
            set { _T = value; }
        }

        /// <summary>
        /// Set through CUnitCnv.Pressure with target 0, which is Pa.
        /// </summary>
        double _Pg;
        public double Pg
        {
            get { return _Pg; }
            set { _Pg = value; }
        }

        string _Phase;
        public string Phase
        {
            get { return _Phase; }
            set { _Phase = value; }
        }

        bool _HasDike;
        public bool HasDike
        {
            get { return _HasDike; }
            set { _HasDike = value; }
        }

        /// <summary>
        /// Stays 0 when HasDike is false. Otherwise it is the stored value scaled by the squared
        /// length factor to length index 0.
        /// </summary>
        double _DikeArea;
        public double DikeArea
        {
            get { return _DikeArea; }
            set { _DikeArea = value; }
        }

        /// <summary>
        /// Set through CUnitCnv.Length with target 0, the first length unit.
        /// </summary>
        double _LeakD;
        public double LeakD
        {
            get { return _LeakD; }
            set { _LeakD = value; }
        }

        /// <summary>
        /// The weather row's T plus 273.15.
        /// </summary>
        double _Ta;
        public double Ta
        {
            get { return _Ta; }
            set { _Ta = value; }
        }

        double _RH;
        public double RH
        {
            get { return _RH; }
            set { _RH = value; }
        }

        double _u;
        public double u
        {
            get { return _u; }
            set { _u = value; }
        }

        /// <summary>
        /// The stored direction index times 22.5, so index 4 gives 90.
        /// </summary>
        double _WindDirection;
        public double WindDirection
        {
            get { return _WindDirection; }
            set { _WindDirection = value; }
        }

        /// <summary>
        /// Always "D" as filled by DoGetScenario.
        /// </summary>
        string _Stability;
        public string Stability
        {
            get { return _Stability; }
            set { _Stability = value; }
        }

        double _EffectDistance;
        public double EffectDistance
        {
            get { return _EffectDistance; }
            set { _EffectDistance = value; }
        }

        public DRARADORScenario()
        {

        }
    }
}

/*
 * One facility's result record for the export, grouped into blocks for the material and its state,
 * the shape, the evaluation setup, environmental conditions, leak data, detail texts and two
 * blocks of bool flags, plus an image and a location. Every value other than the flags and Image
 * is a string, so units and number formatting are fixed by whatever fills it, and nothing here
 * parses or checks them. PEtc and EEtc pair with the free text in PEtcText and EEtcText. These are
 * public fields, not properties, so WPF bindings cannot target them.
 */
namespace BelviRel.Json
{
    public class EFacilityResult
    {
        public string Title;
        public string Material;
        public string T;
        public string P;
               
        public string Shape;
        public string ShapeD;
        public string ShapeLengthText;
        public string ShapeLength;
        
        public string EvalType;
        public string Mass;
        public string Phase;
        public string Level;
        public string DikeArea; //유출방지시설

        public string Indoor;

        public string Ta;
        public string RH;
        public string Dir;
        public string Speed;
        public string Stability;
        public string Region;

        public string LeakType;
        public string LeakH;
        public string Cd;
        public string LeakD;
        public string Duration;
        public string m;
        public string TotalRelease;

        public string ChemialDetail;
        public string ReleaseDetail;
        public string ModelDetail;
        public string CARange;
        public string ExternalDetail;      //외부요인

        public string Pop;

        public bool School;
        public bool Hospital;
        public bool Office;
        public bool House;
        public bool Building;
        public bool MultiFacility;
        public bool CorFacility;
        public bool Leisure;
        public bool TransportFacility;
        public bool IndustryFacility;
        public bool GasStation;
        public bool PEtc;
        public string PEtcText;

        public bool NationalPark;
        public bool Forest;
        public bool WaterSupply;
        public bool WaterIntake;
        public bool River;
        public bool Farmland;
        public bool Ecology;
        public bool EEtc;
        public string EEtcText;

        /// <summary>
        /// Holds raw image bytes; no image format is fixed here, and the field is null until set.
        /// </summary>
        public byte[] Image;
        public string Location;
    }
}

/*
 * Carries the text of one substance's hazard information form as plain string properties with no
 * logic, one per form field, named by section letter and field number; a field left unset stays
 * null.
 */
namespace BelviRel.Models
{
    /// <summary>
    /// The hazard information of one substance (JSON in HCSInfo.상세정보): one text per field of
    /// the form, A… to N… for the sections 1 to 14 (the picture B2 is an HCSInfoImage).
    /// </summary>
    public class HCSInfoModel
    {
        /// <summary>
        /// Section 1 has nine fields, A1 to A9; with default Newtonsoft settings each JSON key must
        /// match a property name, so renaming a property leaves that field's stored text unread.
        /// </summary>
        public string A1 { get; set; }
        public string A2 { get; set; }
        public string A3 { get; set; }
        public string A4 { get; set; }
        public string A5 { get; set; }
        public string A6 { get; set; }
        public string A7 { get; set; }
        public string A8 { get; set; }
        public string A9 { get; set; }
        /// <summary>
        /// Section 2 holds only B1 and B3 to B6 as text.
        /// </summary>
        public string B1 { get; set; }
        public string B3 { get; set; }
        public string B4 { get; set; }
        public string B5 { get; set; }
        public string B6 { get; set; }
        /// <summary>
        /// Section 3 is the largest group, eighteen fields from C1 to C18.
        /// </summary>
        public string C1 { get; set; }
        public string C2 { get; set; }
        public string C3 { get; set; }
        public string C4 { get; set; }
        public string C5 { get; set; }
        public string C6 { get; set; }
        public string C7 { get; set; }
        public string C8 { get; set; }
        public string C9 { get; set; }
        public string C10 { get; set; }
        public string C11 { get; set; }
        public string C12 { get; set; }
        public string C13 { get; set; }
        public string C14 { get; set; }
        public string C15 { get; set; }
        public string C16 { get; set; }
        public string C17 { get; set; }
        public string C18 { get; set; }
        /// <summary>
        /// D1 to D9 are the nine fields of section 4.
        /// </summary>
        public string D1 { get; set; }
        public string D2 { get; set; }
        public string D3 { get; set; }
        public string D4 { get; set; }
        public string D5 { get; set; }
        public string D6 { get; set; }
        public string D7 { get; set; }
        public string D8 { get; set; }
        public string D9 { get; set; }
        /// <summary>
        /// Section 5 has seven fields, E1 to E7.
        /// </summary>
        public string E1 { get; set; }
        public string E2 { get; set; }
        public string E3 { get; set; }
        public string E4 { get; set; }
        public string E5 { get; set; }
        public string E6 { get; set; }
        public string E7 { get; set; }
        /// <summary>
        /// Section 6 has only two fields, F1 and F2.
        /// </summary>
        public string F1 { get; set; }
        public string F2 { get; set; }
        public string G1 { get; set; }
        public string G2 { get; set; }
        public string G3 { get; set; }
        public string G4 { get; set; }
        public string G5 { get; set; }
        public string G6 { get; set; }
        public string H1 { get; set; }
        public string H2 { get; set; }
        public string H3 { get; set; }
        public string H4 { get; set; }
        public string H5 { get; set; }
        public string I1 { get; set; }
        public string I2 { get; set; }
        public string I3 { get; set; }
        public string I4 { get; set; }
        /// <summary>
        /// J, K, L and M, sections 10 to 13, have three fields each.
        /// </summary>
        public string J1 { get; set; }
        public string J2 { get; set; }
        public string J3 { get; set; }
        public string K1 { get; set; }
        public string K2 { get; set; }
        public string K3 { get; set; }
        public string L1 { get; set; }
        public string L2 { get; set; }
        public string L3 { get; set; }
        public string M1 { get; set; }
        public string M2 { get; set; }
        public string M3 { get; set; }
        /// <summary>
        /// Section 14 ends the form with N1 and N2.
        /// </summary>
        public string N1 { get; set; }
        public string N2 { get; set; }
    }
}

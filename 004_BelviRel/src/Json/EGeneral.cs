/*
 * Company-level general data for the export: text fields such as CompanyName and Address, groups
 * of bool flags (BusinessLicenseA to E, OCA and RMP, the submission kinds, and Etc with EtcText),
 * and the writer's level and qualification. These are public fields, so strings stay null and
 * bools false until assigned.
 */
namespace BelviRel.Json
{
    public class EGeneral
    {
        public string CompanyName;
        public string CEO;
        public string Address;
        public string Authority;
        public string RegistrationNumber;
        public string Employees;
        public string Classification;
        public string RepPhoneFax;
        public string Manager;

        public bool BusinessLicenseA;
        public bool BusinessLicenseB;
        public bool BusinessLicenseC;
        public bool BusinessLicenseD;
        public bool BusinessLicenseE;

        public bool OCA;
        public bool RMP;

        public string Submission;
        public bool SafetyReport;
        public bool SafetyPlan;

        public bool Etc;
        public string EtcText;

        public bool Inhabitant;
        public bool Accident;

        public string Level;
        public string Writer;
        public string Qualification;
    }
}

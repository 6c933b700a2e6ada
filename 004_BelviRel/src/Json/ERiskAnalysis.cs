/*
 * Risk-analysis record for one Tilte in the export: a list of frequency rows, bool flags for
 * measures with two free-text Etc entries, two lists of mitigation rows, a list of risk rows and a
 * FinalRisk text. In the three row classes below, every count, frequency, ratio and sum is a
 * string, so no arithmetic happens here and any total must be computed before a row is filled. All
 * lists are null until assigned.
 */
using System.Collections.Generic;

namespace BelviRel.Json
{
    public class ERiskAnalysis
    {
        public string Tilte;
        public List<EFrequency> Accidents;
        public bool Wall;
        public bool Firewall;
        public bool Dike;

        public bool Drainage;
        public bool Reservoir;
        public bool PEtc;
        public string PEtcText;
        public bool Watering;
        public bool FireExtinguishing;
        public bool WaterCurtain;
        public bool Neutralization;
        public bool Valve;
        public bool Flare;
        public bool Scrubber;
        public bool Emergency;
        public bool AEtc;
        public string AEtcText;

        public List<EMitigation> PMitigations;
        public List<EMitigation> AMitigations;

        public List<ERisk> Risks;

        public string FinalRisk;
    }

    public class EFrequency
    {
        public string Category;
        public string Event;
        public string Count;
        public string Source;
        public string Freq;
    }

    public class EMitigation
    {
        public string Category;
        public string Name;
        public string Contents;
        public string Count;
        public string Ratio;
    }

    public class ERisk
    {
        public string No;
        public string Accident;
        public string Freq;
        public string Count;
        public string Mitigation;
        public string Sum;
    }
}

/*
 * Process data for the export. The scalar values are auto-properties, but the four detail lists
 * are public fields, so WPF bindings can target the properties and not the lists. The 24 H
 * properties form a grid named H11 to H83, with a first digit from 1 to 8 and a second from 1 to
 * 3, all strings. The lists start as null and stay null until assigned, so code reading a process
 * must check each one before iterating it.
 */
using System.Collections.Generic;

namespace BelviRel.Json
{
    public class EProcess
    {
        //A~B까지는 사고쥴 공정에서 사용
        public string A { get; set; }
        public string B { get; set; }
        //E1C 부터 E8C까지는 총괄쥴에 사용되는 항목
        public bool E1C { get; set; }
        public bool E2C { get; set; }
        public bool E3C { get; set; }
        public bool E4C { get; set; }
        public bool E5C { get; set; }
        public bool E6C { get; set; }
        public bool E7C { get; set; }
        public bool E8C { get; set; }

        //화학공장 및 저장시설주변도 50m 간격으로  - 총괄쥴에 사용되는 항목
        public bool G1C { get; set; }
        public bool G2C { get; set; }
        //H11 ~ H81 까지는 화학공장 및 저장시설주변도에만
        public string H11 { get; set; }
        public string H12 { get; set; }
        public string H13 { get; set; }
        public string H21 { get; set; }
        public string H22 { get; set; }
        public string H23 { get; set; }
        public string H31 { get; set; }
        public string H32 { get; set; }
        public string H33 { get; set; }
        public string H41 { get; set; }
        public string H42 { get; set; }
        public string H43 { get; set; }
        public string H51 { get; set; }
        public string H52 { get; set; }
        public string H53 { get; set; }
        public string H61 { get; set; }
        public string H62 { get; set; }
        public string H63 { get; set; }
        public string H71 { get; set; }
        public string H72 { get; set; }
        public string H73 { get; set; }
        public string H81 { get; set; }
        public string H82 { get; set; }
        public string H83 { get; set; }

        public List<EFacility> Facilities;
        public List<ERotator> Rotators;
        public List<EPipe> Pipes;
        public List<ESafetyValve> SafetyValves;
    }
}

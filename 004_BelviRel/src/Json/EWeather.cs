/*
 * Weather data for the export: EWeatherInfo holds averages and descriptive text as strings, plus a
 * Weathers list of EWeather rows, each with a Month and the same four measures, also as strings.
 */
using System.Collections.Generic;

namespace BelviRel.Json
{
    public class EWeatherInfo //기상기본정보
    {
        public string WeatherType;  //MET, KIERI_D1, KIERI_D2, OTHER
        public string Year;
        public string AvgTa;
        public string AvgRH;
        public string AvgDir;
        public string AvgSpeed;
        public string Stability;
        public string Region;                //도 | 육지아무개
        public string Description;

        /// <summary>
        /// Null until assigned; nothing here fixes how many Month rows the list holds.
        /// </summary>
        public List<EWeather> Weathers;       //세부 기상정보
    }

    public class EWeather
    {
        public string Month;
        public string Ta;
        public string RH;
        public string Dir;
        public string Speed;
    }
}

/*
 * RecordRoot wraps an array of RecordSensorQL readings. Each reading holds an integer id, an
 * ObservationTime and eleven double fields that start at 0.
 */
namespace BelviRel
{
    using System;
    using Newtonsoft.Json;
    public class RecordRoot
    {
        public RecordSensorQL[] sensorQL;
    }

    public class RecordSensorQL
    {
        public int resourceId;

        public ObservationTime observationTime;

        public double windDirection;

        public double windspeed;

        public double temperature;

        public double humidity;

        public double groundPressure;

        public double seaLevelPressure;

        public double rainfallDetection;

        public double rainfall;

        public double dailyRainfall;

        public double fifteenMinMovRainfall;

        public double sixtyMinMovRainfall;
    }
    /// <summary>
    /// OptOut serializes every public member unless it is marked ignored. JsonProperty maps the
    /// JSON key "$date" onto date.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class ObservationTime
    {
        [JsonProperty("$date")]
        public DateTime date;
    }
}

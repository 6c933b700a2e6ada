/*
 * MetaRoot wraps an array of MetaSensorQL entries. Each entry holds an integer id, two doubles and
 * two ObservationTime values.
 */
namespace BelviRel
{
    using Newtonsoft.Json;

    public class MetaRoot
    {
        public MetaSensorQL[] sensorQL;
    }

    public class MetaSensorQL
    {
        public int resourceId;

        public double latitude;

        public double longitude;

        public ObservationTime firstObservationTime;

        public ObservationTime lastObservationTime;
    }
}

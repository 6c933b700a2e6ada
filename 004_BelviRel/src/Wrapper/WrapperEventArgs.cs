/*
 * Event-argument types that carry map interaction data to handlers: a drawn shape's points, a
 * mouse button with a text tag, a click's mode and longitude and latitude, and a feature object.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace BelviRel.Wrapper
{
    /// <summary>
    /// A shape drawn on the map, in map coordinates.
    /// </summary>
    public class GeometryEventArgs : EventArgs
    {
        public Point[] Points { get; set; }
    }

    public class MouseButtonExEventArgs : EventArgs
    {
        public MouseButton Button { get; set; }
        public string Tag { get; set; }
    }

    public class MapClickEventArgs : EventArgs
    {
        public string Mode { get; set; }
        public double Lon { get; set; }
        public double Lat { get; set; }
    }

    public class FeatureEventArgs : EventArgs
    {
        /// <summary>
        /// Typed as object, so a handler must cast it to whatever type the raising code stores
        /// here.
        /// </summary>
        public object Feature { get; set; }
    }
}

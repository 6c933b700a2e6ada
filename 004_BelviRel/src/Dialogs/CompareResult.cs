/*
 * Plain mutable record pairing a CompareCategory with two doubles, CurrentDist and ChangeDist,
 * with no logic.
 */
using ConsequenceModule;
using System.IO.Compression;
using System.Windows;

namespace BelviRel.Dialogs
{
    public class CompareResult
    {
        public CompareCategory Category { get; set; }
        public double CurrentDist { get; set; }
        public double ChangeDist { get; set; }
    }
}

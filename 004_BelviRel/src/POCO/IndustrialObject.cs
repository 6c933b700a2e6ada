using System.Windows;

namespace BelviRel.POCO
{
    /// <summary>
    /// An industrial complex of the complexes file: its name and outline (VWorld points).
    /// </summary>
    public class IndustrialObject
    {
        public string 명칭 { get; set; }
        public Point[] 데이터 { get; set; }
    }
}

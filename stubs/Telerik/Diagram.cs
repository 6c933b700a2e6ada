// Stand-in for Telerik UI for WPF's RadDiagram (Telerik.Windows.Controls, Telerik.Windows.Diagrams.Core),
// which no package registry serves. A plain stand-in, not a diagram engine: it holds only the members that
// 004's Ctrls/PolylineTool.cs names (a drawing tool nothing in 004 creates), so that file compiles. A diagram
// keeps its items and selection; Copy/Paste put an offset copy of the selected connection; a tool service
// holds no tools (nothing adds one), so ActivateTool finds none; connections keep their points (there is no
// layout to Update).
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.Windows.Controls
{
    public class RadDiagram : Control, IGraph
    {
        private IConnection _Copied;

        public RadDiagram()
        {
            Items = new List<IDiagramItem>();
        }

        public IList<IDiagramItem> Items { get; private set; }
        public object SelectedItem { get; set; }

        public List<IDiagramItem> DiagramItems()
        {
            return Items.ToList();
        }

        public void Copy()
        {
            _Copied = SelectedItem as IConnection;
        }

        /// <summary>Adds a copy of the copied connection, 20 further right and down, and selects it.</summary>
        public void Paste()
        {
            if (_Copied == null) return;
            var offset = new Vector(20, 20);
            var copy = new RadDiagramConnection { StartPoint = _Copied.StartPoint + offset, EndPoint = _Copied.EndPoint + offset };
            ConnectionUtilities.SetConnectionPoints(copy, _Copied.ConnectionPoints.Select(t => t + offset).ToList());
            Items.Add(copy);
            SelectedItem = copy;
        }
    }

    public class RadDiagramConnection : IConnection
    {
        public RadDiagramConnection()
        {
            ConnectionPoints = new List<Point>();
        }

        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }
        public IList<Point> ConnectionPoints { get; private set; }
        public bool IsSelected { get; set; }
        public Brush Stroke { get; set; }
        public double StrokeThickness { get; set; }

        public void Update(bool normalizePoints)
        {
        }
    }
}

namespace Telerik.Windows.Diagrams.Core
{
    public interface IDiagramItem
    {
        bool IsSelected { get; set; }
    }

    public interface IConnection : IDiagramItem
    {
        Point StartPoint { get; set; }
        Point EndPoint { get; set; }
        IList<Point> ConnectionPoints { get; }
        void Update(bool normalizePoints);
    }

    public interface IGraph
    {
        IList<IDiagramItem> Items { get; }
        List<IDiagramItem> DiagramItems();
    }

    public interface IMouseListener
    {
        bool MouseDown(PointerArgs e);
        bool MouseMove(PointerArgs e);
        bool MouseUp(PointerArgs e);
        bool MouseDoubleClick(PointerArgs e);
    }

    public interface IKeyboardListener
    {
        bool KeyDown(KeyArgs key);
        bool KeyUp(KeyArgs key);
    }

    public class PointerArgs
    {
        public PointerArgs(Point transformedPoint)
        {
            TransformedPoint = transformedPoint;
        }

        public Point TransformedPoint { get; private set; }
    }

    public class KeyArgs
    {
        public KeyArgs(Key key)
        {
            Key = key;
        }

        public Key Key { get; private set; }
    }

    public abstract class ToolBase
    {
        protected ToolBase(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public bool IsActive { get; internal set; }
        public ToolService ToolService { get; set; }
        public IGraph Graph { get; set; }

        public void DeactivateTool()
        {
            if (!IsActive) return;
            IsActive = false;
            if (ToolService != null && ToolService.ActiveTool == this) ToolService.ActiveTool = null;
            OnDeactivated();
        }

        protected virtual void OnActivated()
        {
        }

        protected virtual void OnDeactivated()
        {
        }
    }

    public class ToolService
    {
        public ToolBase ActiveTool { get; internal set; }

        public void ActivateTool(string name)
        {
        }
    }

    public static class ConnectionUtilities
    {
        public static void SetConnectionPoints(IConnection connection, IList<Point> points)
        {
            connection.ConnectionPoints.Clear();
            foreach (var point in points) connection.ConnectionPoints.Add(point);
        }
    }

    public static class Utils
    {
        public static Vector Delta(Point a, Point b)
        {
            return a - b;
        }

        public static Point Add(this Point a, Point b)
        {
            return new Point(a.X + b.X, a.Y + b.Y);
        }
    }
}

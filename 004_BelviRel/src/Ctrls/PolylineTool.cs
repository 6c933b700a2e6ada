/*
 * Lets the user draw a multi-segment line on a Telerik RadDiagram. The first click creates a
 * connection, each later click fixes the current end as a bend point, and mouse moves drag the
 * loose end. Holding Left Shift keeps the moving segment perpendicular to the previous one. Enter
 * or a double-click finishes the line and deactivates the tool. Deactivation switches to "Pointer
 * Tool", replaces the drawn connection with a pasted copy moved by -20 on each axis, and selects
 * the copy. The handlers share the current connection, the last end point and the held key.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Diagrams.Core;

namespace BelviRel.Ctrls
{
    public class PolylineTool : ToolBase, IMouseListener, IKeyboardListener
    {
        /// <summary>
        /// The line being drawn; it is null between lines, set on the first click and cleared when
        /// the tool deactivates.
        /// </summary>
        private IConnection currentConnection = null;
        private RadDiagram diagram;
        /// <summary>
        /// Latest end position from the last click or mouse move; the next click turns it into a
        /// bend point.
        /// </summary>
        private Point lastPoint;
        /// <summary>
        /// Last key pressed on the diagram, which MouseMove reads for the Shift rule; releasing any
        /// key resets it to None.
        /// </summary>
        private Key currentKey = Key.None;
        public PolylineTool(string name, RadDiagram diagram)
            : base(name)
        {
            base.Name = name;
            this.diagram = diagram;
            this.diagram.KeyDown += new KeyEventHandler((s, a) =>
            {
                currentKey = a.Key;
            });
            this.diagram.KeyUp += new KeyEventHandler((s, a) => { currentKey = Key.None; });

        }

        public bool KeyDown(KeyArgs key)
        {
            // Enter ends the line at the last tracked position and deactivates the tool, which
            // runs OnDeactivated.
            if (base.IsActive && key.Key == Key.Return && this.currentConnection != null)
            {
                this.currentConnection.EndPoint = lastPoint;
                this.currentConnection.Update(normalizePoints: false);
                base.DeactivateTool();

                return true;
            }
            else
                return false;
        }

        public bool KeyUp(KeyArgs key)
        {
            return false;
        }

        public virtual bool MouseDown(PointerArgs e)
        {
            // Clicks count only while this tool is the active one, matched by name.
            if (base.ToolService.ActiveTool != null && base.ToolService.ActiveTool.Name.Equals(base.Name))
            {
                if (this.currentConnection == null)
                {
                    this.currentConnection = new RadDiagramConnectionEx();
                    this.currentConnection.StartPoint = e.TransformedPoint;
                    this.lastPoint = this.currentConnection.EndPoint = e.TransformedPoint;
                    this.Graph.Items.Add(this.currentConnection);
                    (this.currentConnection as RadDiagramConnectionEx).Stroke = new SolidColorBrush(Colors.Black);
                    (this.currentConnection as RadDiagramConnectionEx).StrokeThickness = 1;
                    return true;
                }
                else
                {
                    // The previous end becomes a fixed bend, and the click position becomes the
                    // new end.
                    this.currentConnection.ConnectionPoints.Add(this.lastPoint);
                    this.currentConnection.EndPoint = this.lastPoint = e.TransformedPoint;
                    this.currentConnection.Update(normalizePoints: false);
                    return true;

                }
            }
            else
                return false;
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            // Clears the selection and resets the state so that each activation starts a new line.
            this.Graph.DiagramItems().ForEach(i => i.IsSelected = false);
            this.lastPoint = new Point(0.0, 0.0);
            this.currentConnection = null;
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            // Switches to the tool named "Pointer Tool" before any cleanup, even when no line was
            // drawn.
            base.ToolService.ActivateTool("Pointer Tool");


            if (currentConnection == null) return;
            // The drawn line is swapped for a copy-and-paste of itself. The original is removed,
            // and the copy, read from SelectedItem, has its start, end and every bend point moved
            // by -20 on X and Y.
            diagram.Copy();
            diagram.Paste();

            this.Graph.Items.Remove(this.currentConnection);
            this.currentConnection = null;

            IConnection connection = diagram.SelectedItem as IConnection;
            if (connection == null) return;

            connection.StartPoint = new System.Windows.Point(connection.StartPoint.X - 20, connection.StartPoint.Y - 20);
            connection.EndPoint = new System.Windows.Point(connection.EndPoint.X - 20, connection.EndPoint.Y - 20);

            var offsetPoints = new System.Collections.Generic.List<System.Windows.Point>();
            foreach (var pt in connection.ConnectionPoints)
            {
                var offsetPoint = new System.Windows.Point(pt.X - 20, pt.Y - 20);
                offsetPoints.Add(offsetPoint);
            }


            ConnectionUtilities.SetConnectionPoints(connection, offsetPoints);

            connection.Update(normalizePoints: false);
            diagram.SelectedItem = null;
            diagram.SelectedItem = connection;
        }


        public virtual bool MouseMove(PointerArgs e)
        {
            if (this.currentConnection != null && base.IsActive)
            {
                Point point = e.TransformedPoint;

                IList<Point> points = this.currentConnection.ConnectionPoints;
                // Shift snaps the moving segment to the slope perpendicular to the previous
                // segment; shiftGradient is the negative reciprocal of that segment's slope.
                if (this.currentKey == Key.LeftShift)
                {
                    double shiftGradient = 0;
                    double currentGradient = 0;
                    // With no bend point there is no previous segment, so Shift leaves the first
                    // segment free.
                    if (points.Count > 0)
                    {
                        Point p1 = points.Count == 1 ? this.currentConnection.StartPoint : points[points.Count - 2];
                        Vector delta = Utils.Delta(points[points.Count - 1], p1);
                        currentGradient = delta.Y / delta.X;
                        shiftGradient = -1 * (delta.X / delta.Y);
                    }


                    if (this.currentConnection.ConnectionPoints.Count > 0)
                    {
                        var delta = Utils.Delta(point, points[points.Count - 1]);
                        // A steep perpendicular (absolute slope over 0.5) keeps the cursor's Y
                        // offset and derives X from it, while a shallow one keeps the X offset and
                        // derives Y. Example: after a horizontal segment, shiftGradient is
                        // infinite, 1/shiftGradient is 0, and the point moves only in Y, giving a
                        // vertical segment.
                        if (Math.Abs(shiftGradient) > 0.5)
                        {
                            point = points[points.Count - 1].Add(new Point(delta.Y * (1 / shiftGradient), delta.Y));
                        }
                        else
                        {
                            point = points[points.Count - 1].Add(new Point(delta.X, delta.X * (shiftGradient)));
                        }
                    }
                }

                this.currentConnection.EndPoint = this.lastPoint = point;
                this.currentConnection.Update(normalizePoints: false);
                return true;
            }
            else
                return false;
        }

        public virtual bool MouseUp(PointerArgs e)
        {
            // Returns false, so this tool does not handle mouse-up.
            return false;
        }


        public bool MouseDoubleClick(PointerArgs e)
        {
            if (this.currentConnection != null)
            {
                // The end is pinned to the last tracked position, and any bend point equal to it
                // is removed so the end is not also a bend.
                this.currentConnection.EndPoint = this.lastPoint;
                this.currentConnection.ConnectionPoints.Remove(this.lastPoint);
                this.currentConnection.Update(normalizePoints: false);
                diagram.SelectedItem = this.currentConnection;
                // Deactivating runs OnDeactivated, which swaps the line for its pasted copy before
                // OnLineComplete fires with a null sender and null arguments.
                base.DeactivateTool();
                if (OnLineComplete != null)
                    OnLineComplete(null, null);


                return true;
            }
            else
                return false;
        }

        public event EventHandler OnLineComplete;
    }

    /// <summary>
    /// The connection type this tool creates, which adds a settable NameEx string.
    /// </summary>
    public class RadDiagramConnectionEx : RadDiagramConnection
    {
        public string NameEx { get; set; }

    }
}

/*
 * Reaches WPF DataGrid row and cell containers, which may not exist yet when the grid has not
 * generated them for items off screen. GetVisualChild searches the visual tree depth-first. GetRow
 * asks the grid's generator for the row and, if none exists, updates layout, scrolls to the item
 * and asks again. GetCell then finds the row's cells presenter, scrolls the column into view if
 * needed, and takes the cell at the column index from it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace BelviRel.Pages.MenuPages
{
    public static class DataGridHelper
    {
        /// <summary>
        /// Each child is tested before its own subtree is searched, so the first match in child
        /// order wins; returns null if nothing matches.
        /// </summary>
        public static T GetVisualChild<T>(Visual parent) where T : Visual {
            T child = default(T);

            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }

        public static DataGridCell GetCell(this DataGrid grid, DataGridRow row, int column) {
            if (row != null) {
                var presenter = GetVisualChild<DataGridCellsPresenter>(row);
                if (presenter == null) {
                    // Scrolling the row and column into view makes the row build its template, so
                    // the second search can find the presenter.
                    grid.ScrollIntoView(row, grid.Columns[column]);
                    presenter = GetVisualChild<DataGridCellsPresenter>(row);
                }
                var cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);
                return cell;
            }
            return null;
        }

        public static DataGridCell GetCell(this DataGrid grid, int row, int column) {
            var rowContainer = grid.GetRow(row);
            return grid.GetCell(rowContainer, column);
        }

        public static DataGridRow GetRow(this DataGrid grid, int index) {
            // ContainerFromIndex gives null for rows whose container has not been generated yet.
            var row = (DataGridRow)grid.ItemContainerGenerator.ContainerFromIndex(index);
            if (row == null) {
                grid.UpdateLayout();
                grid.ScrollIntoView(grid.Items[index]);
                row = (DataGridRow)grid.ItemContainerGenerator.ContainerFromIndex(index);
            }
            return row;
        }

        public static DataGridRow GetSelectedRow(this DataGrid grid) {
            // Gives null if the selected item has no generated row container.
            return (DataGridRow)grid.ItemContainerGenerator.ContainerFromItem(grid.SelectedItem);
        }
    }
}

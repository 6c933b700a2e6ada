/*
 * Declares ExportProject in the BelviRel namespace with no members.
 */
using System.Data.Common;
using System.Data.SQLite;
using System.Windows;
using System.Windows.Controls;

namespace BelviRel
{
    public class ExportProject
    {
    }
}

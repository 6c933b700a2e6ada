/*
 * Gas material with only the base fields; its steam-pressure and flash-point hooks stay empty.
 */
using System.Windows;
using System.Windows.Controls;

namespace BelviRel.Dialogs
{
    public class GasMaterial : StandardMaterial
    {
        public GasMaterial()
        {
        }
    }
}

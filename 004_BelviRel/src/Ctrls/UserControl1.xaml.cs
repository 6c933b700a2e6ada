/*
 * Declares a user control whose code only loads its XAML layout.
 */
using System.Windows.Controls;

namespace BelviRel.Ctrls
{
    public partial class UserControl1 : UserControl
    {
        public UserControl1()
        {
            InitializeComponent();
        }
    }
}

/*
 * Shows a risk matrix by clearing a 7×7 grid of named TextBlocks, then writing a score into the
 * one cell chosen by the probability and consequence indexes.
 */
using System.Windows;
using System.Windows.Controls;

namespace BelviRel.Ctrls
{
    public partial class RiskMatrixCtrl : UserControl
    {
        public RiskMatrixCtrl()
        {
            InitializeComponent();
        }

        public void SetRisk(int CoFIndex, int PoFIndex)
        {
            TextBlock txt;
            for (int r = 0; r <= 6; r++)
            {
                for (int c = 0; c <= 6; c++)
                {
                    txt = this.FindName(string.Format("lbl{0}{1}", r, c)) as TextBlock;
                    txt.Text = "";
                }
            }
            // The row comes from PoFIndex and the column from CoFIndex; for example CoF 2 and PoF
            // 3 find lbl32 and show 5.
            txt = this.FindName(string.Format("lbl{0}{1}", PoFIndex, CoFIndex)) as TextBlock;
            txt.FontWeight = FontWeights.Bold;
            txt.FontSize = 20;
            txt.Text = (CoFIndex + PoFIndex).ToString();
        }
    }
}

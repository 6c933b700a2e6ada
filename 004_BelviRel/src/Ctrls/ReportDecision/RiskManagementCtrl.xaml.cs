/*
 * Draws a decision path on a canvas of tagged elements. Each element whose Tag matches a question
 * or answer key from the base class lists is styled as part of the path, and every other tagged
 * element is reset to the normal look. Among matched rectangles, the one for the answer to the
 * highest-ordered question gets the final-border fill and stroke. The other matched rectangles get
 * a transparent fill with the selection stroke, and checkboxes are only shown or collapsed.
 * Results must be assigned before SetOutputResult runs.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using DB;
using BelviRel.Ctrls.ReportDecision.POCO;

namespace BelviRel.Ctrls.ReportDecision
{
    /// <summary>
    /// RiskManagementCtrl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class RiskManagementCtrl : CommonOutputCtrl, iCommonOutput
    {
        public RiskManagementCtrl()
        {
            InitializeComponent();
        }

        public void SetOutputResult()
       {
            // The leaf answer comes from the result with the greatest question Order, and if
            // several results share that order, LastOrDefault keeps the last one in list order;
            // for orders 1, 2 and 3, the result for order 3 is chosen.
            int? MaxQuestionOrder = this.Results.Max(t => t.ReportQuestion.Order);
            ReportResult LeafNodeResult = this.Results.LastOrDefault(t => t.ReportQuestion.Order == MaxQuestionOrder);
            // TargetAnswer holds that answer's key string, for example Answer_7, which is compared
            // with each matched rectangle's Tag below.
            var TargetAnswer = this.AnswerResults.SingleOrDefault(t => t.Key == LeafNodeResult.ReportAnswer.AnswerID);
            
            foreach (var currentChilder in cvResult.Children)
            {
                if (!(currentChilder is FrameworkElement))
                    continue;

                // Untagged elements are skipped entirely, so they keep whatever styling the XAML
                // gives them.
                if ((currentChilder as FrameworkElement).Tag == null)
                    continue;

                string TagValue = (currentChilder as FrameworkElement).Tag.ToString();

                if (this.QuestionResults.Any(t => t.Value == TagValue) || this.AnswerResults.Any(t => t.Value == TagValue))
                {
                  

                    if (currentChilder is System.Windows.Controls.CheckBox)
                    {
                        CheckBox cbTarget = currentChilder as CheckBox;
                        cbTarget.Visibility = System.Windows.Visibility.Visible;
                    }

                    if (currentChilder is System.Windows.Shapes.Rectangle)
                    {
                        System.Windows.Shapes.Rectangle rectTarget = currentChilder as Rectangle;

                        if (TagValue == TargetAnswer.Value)
                        {
                            rectTarget.Opacity = 1.0;
                            rectTarget.Fill = this.Resources["FinalBorder"] as System.Windows.Media.SolidColorBrush;

                            rectTarget.StrokeThickness = BORDERTHICKNESS;
                            rectTarget.Stroke = this.Resources["FinalBorder"] as System.Windows.Media.SolidColorBrush;
                        }
                        else
                        {
                            rectTarget.Opacity = 1.0;
                            rectTarget.StrokeThickness = BORDERTHICKNESS;
                            rectTarget.Fill = new SolidColorBrush { Color = System.Windows.Media.Colors.Transparent };
                            rectTarget.Stroke = this.Resources["SelectBorder"] as System.Windows.Media.SolidColorBrush;
                        }
                    }
                }
                else
                {
                    #region 

                    if (currentChilder is System.Windows.Controls.CheckBox)
                    {
                        CheckBox cbTarget = currentChilder as CheckBox;
                        cbTarget.Visibility = System.Windows.Visibility.Collapsed;
                    }

                    if (currentChilder is System.Windows.Shapes.Rectangle)
                    {
                        System.Windows.Shapes.Rectangle rectTarget = currentChilder as Rectangle;
                        // Unmatched rectangles are given a full reset of opacity, fill, thickness
                        // and stroke, so the result does not depend on any earlier styling of the
                        // same element.
                        rectTarget.Opacity = 1.0;
                        rectTarget.Fill = new SolidColorBrush { Color = System.Windows.Media.Colors.Transparent };
                        rectTarget.StrokeThickness = BORDERTHICKNESS;
                        rectTarget.Stroke = this.Resources["NormalBorder"] as System.Windows.Media.SolidColorBrush;
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Stroke width shared by every rectangle this control styles.
        /// </summary>
        private static int BORDERTHICKNESS = 2;
    }
}

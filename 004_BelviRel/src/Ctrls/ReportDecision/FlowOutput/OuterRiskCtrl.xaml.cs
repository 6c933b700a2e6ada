/*
 * Highlights the outcome of a set of report results on the tagged elements of cvResult.
 * SetOutputResult first finds the answer given to the question with the highest Order. It then
 * walks every child of cvResult and matches the child's Tag text against the question and answer
 * result values. Matched checkboxes are shown and unmatched ones collapsed. Rectangles are styled
 * in one of three ways: a FinalBorder fill for the leaf answer, a SelectBorder outline for other
 * matches, and a NormalBorder outline otherwise. Results, QuestionResults and AnswerResults must
 * be filled before the call.
 */
using BelviRel.Ctrls.ReportDecision.POCO;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace BelviRel.Ctrls.ReportDecision.FlowOutput
{
    /// <summary>
    /// OuterRiskCtrl.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class OuterRiskCtrl : CommonOutputCtrl, iCommonOutput
    {
        /// <summary>
        /// Stroke width used by all three rectangle styles below.
        /// </summary>
        private static int BORDERTHICKNESS = 2;

        public OuterRiskCtrl()
        {
            InitializeComponent();
        }

        public void SetOutputResult()
        {
            // The highest question order among the results, e.g. orders 1, 2, 3 give 3. Results
            // must hold at least one entry, or leafNode is null and the next dereference fails.
            int? MaxQuestionOrder = Results.Max(t=> t.ReportQuestion.Order);
            // If several results share that order, the last one in sequence is taken as the leaf.
            DB.ReportResult leafNode = Results.LastOrDefault(t => t.ReportQuestion.Order == MaxQuestionOrder);
            
            long LeafNodeAnswerID = leafNode.ReportAnswer.AnswerID;
            // Throws if the answer ID appears more than once. If it is absent, answer.Value is
            // null, so no rectangle gets the final style.
            KeyValuePair<long, string> answer = AnswerResults.SingleOrDefault(t => t.Key == LeafNodeAnswerID);
            
            foreach (FrameworkElement child in cvResult.Children)
            {
                // Untagged children are left as they are.
                if (child.Tag == null) continue;

                string TagValue = child.Tag.ToString();

                // Matching is by text against either collection's values. Children other than
                // CheckBox or Rectangle are unaffected either way.
                if (QuestionResults.Any(t => t.Value == TagValue) || AnswerResults.Any(t => t.Value == TagValue))
                {
                    //해당 값이 있으면 보여줌

                    if (child is CheckBox)
                    {
                        CheckBox corpImage = child as CheckBox;
                        corpImage.Visibility = Visibility.Visible;
                    }
                    else if (child is Rectangle)
                    {
                        Rectangle corpImage = child as Rectangle;

                        // Only the rectangle tagged with the leaf node's answer text gets the
                        // filled style.
                        if (TagValue == answer.Value)
                        {
                            //선택            
                            corpImage.Opacity = 1.0;
                            corpImage.Fill = this.Resources["FinalBorder"] as SolidColorBrush;
                            corpImage.StrokeThickness = BORDERTHICKNESS;
                            corpImage.Stroke = this.Resources["FinalBorder"] as SolidColorBrush;
                        }
                        else
                        {
                            //미리보기
                            corpImage.Opacity = 1.0;
                            corpImage.Fill = new SolidColorBrush(Colors.Transparent);
                            corpImage.StrokeThickness = BORDERTHICKNESS;
                            corpImage.Stroke = this.Resources["SelectBorder"] as SolidColorBrush;
                        }
                    }
                }
                else
                {
                    if (child is CheckBox)
                    {
                        CheckBox corpImage = child as CheckBox;
                        corpImage.Visibility = Visibility.Collapsed;
                    }
                    else if (child is Rectangle)
                    {
                        Rectangle corpImage = child as Rectangle;
                        corpImage.Opacity = 1.0;
                        corpImage.Fill = new SolidColorBrush(Colors.Transparent);
                        corpImage.StrokeThickness = BORDERTHICKNESS;
                        corpImage.Stroke = this.Resources["NormalBorder"] as SolidColorBrush;
                    }
                }
            }
        }
    }
}

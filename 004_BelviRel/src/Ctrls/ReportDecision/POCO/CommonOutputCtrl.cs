/*
 * Base control for result views: assigning Results rebuilds two lookup lists that map each
 * distinct question ID and answer ID to a key string, which derived controls compare with the Tag
 * values of their drawn elements.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using DB;

namespace BelviRel.Ctrls.ReportDecision.POCO
{
    public class CommonOutputCtrl : UserControl
    {
        protected List<KeyValuePair<long, string>> QuestionResults;
        protected List<KeyValuePair<long, string>> AnswerResults;

        protected List<ReportResult> _Results;
        public List<ReportResult> Results
        {
            protected get { return this._Results; }
            set
            {
                this._Results = value;

                this.QuestionResults = new List<KeyValuePair<long, string>>();
                this.AnswerResults = new List<KeyValuePair<long, string>>();

                // Keys are "Question_" or "Answer_" followed by the ID, so AnswerID 12 gives
                // Answer_12; an ID already in its list is not added again.
                foreach (var Result in this.Results)
                {
                    string ansValueKey = "Answer_" + Result.AnswerID.ToString();
                    string quesValueKey = "Question_" + Result.QuestionID.ToString();

                    if (!this.QuestionResults.Any(t => t.Key == Result.QuestionID))
                        this.QuestionResults.Add(new KeyValuePair<long, string>(Result.QuestionID, quesValueKey));

                    if (!this.AnswerResults.Any(t => t.Key == Result.AnswerID))
                        this.AnswerResults.Add(new KeyValuePair<long, string>(Result.AnswerID, ansValueKey));
                }
            }
        }
    }
}

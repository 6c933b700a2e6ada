/*
 * Carries one project's ID, title and boundary as settable properties. DoGetProcess fills one per
 * query row and serializes the list to JSON, with Boundary holding either null or a JSON array of
 * converted points.
 */
namespace DravaLor
{
    public class DRARADORProject
    {
        int _ProjectID;
        public int ProjectID
        {
            get { return _ProjectID; }
            set { _ProjectID = value; }
        }

        string _ProjectName;
        public string ProjectName
        {
            get { return _ProjectName; }
            set { _ProjectName = value; }
        }

        string _Boundary;
        public string Boundary
        {
            get { return _Boundary; }
            set { _Boundary = value; }
        }

        public DRARADORProject()
        {

        }
    }
}

/*
 * Two plain data holders with settable string properties and empty parameterless constructors.
 * They contain no logic.
 */
namespace Obsalin
{
    public class RequestPost
    {
        public string url { get; set; }

        public string id { get; set; }

        public string text { get; set; }

        public string type { get; set; }

        public RequestPost()
        {
        }
    }

    public class DataList
    {
        public string Name { get; set; }

        public string Url { get; set; }

        public string Location { get; set; }

        public DataList()
        {
        }
    }
}

/*
 * Plain data holders for one listing's fields and for a lead target, with no logic of their own.
 */
namespace Obsalin
{
    public class Lead
    {
        public string Url { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
        public string ExtId { get; set; }
        public string Photo { get; set; }
        public string City { get; set; }
        public string Postal { get; set; }
        public string Address { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }

        /// <summary>
        /// 0 while new, 2 once saved to the chosen lists.
        /// </summary>
        public int Progres { get; set; }
    }

    /// <summary>
    /// Declares no members of its own.
    /// </summary>
    public class LeadTarget : DataList
    {
    }
}

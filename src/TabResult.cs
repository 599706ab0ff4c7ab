namespace Obsalin
{
    /// <summary>
    /// Column widths of the results grid.
    /// </summary>
    public class TabResult
    {
        public int Name { get; set; } = 250;
        public int Phone { get; set; } = 150;
        public int City { get; set; } = 170;
        public int Address { get; set; } = 100;
        public int Search { get; set; } = 250;
        public int Country { get; set; } = 100;
    }
}

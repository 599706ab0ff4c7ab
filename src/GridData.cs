using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>
    /// The rows of one grid of the form, kept as data.
    /// </summary>
    public class GridData<T>
    {
        private readonly DataGridView grid;

        public List<T> Datas { get; set; }

        public GridData(DataGridView grid)
        {
            this.grid = grid;
            Datas = new List<T>();
        }

        public void AddData(T data)
        {
            Datas.Add(data);
        }

        /// <summary>
        /// Empties the list and its grid.
        /// </summary>
        public void ClearData()
        {
            Datas.Clear();
            grid.Rows.Clear();
        }
    }
}

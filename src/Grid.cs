using System.Drawing;

namespace GGMplusExtractor
{
    /// <summary>
    /// A grid of Rows by Columns cells of GridCellSize, with its top-left corner at Origin.
    /// </summary>
    public class Grid
    {
        public Point Origin { get; set; }
        public Size GridCellSize { get; set; }
        public int Rows { get; set; }
        public int Columns { get; set; }
        public Point CellCorner { get; private set; }

        public void Draw(Graphics g, Pen pen)
        {
            int width = Columns * GridCellSize.Width;
            int height = Rows * GridCellSize.Height;
            for (int row = 0; row <= Rows; row++)
            {
                int y = Origin.Y + row * GridCellSize.Height;
                g.DrawLine(pen, Origin.X, y, Origin.X + width, y);
            }
            for (int column = 0; column <= Columns; column++)
            {
                int x = Origin.X + column * GridCellSize.Width;
                g.DrawLine(pen, x, Origin.Y, x, Origin.Y + height);
            }
        }

        /// <summary>
        /// Sets CellCorner to the top-left corner of the cell in the given column and row.
        /// </summary>
        public void GetCellCorner(int column, int row)
        {
            CellCorner = new Point(Origin.X + column * GridCellSize.Width, Origin.Y + row * GridCellSize.Height);
        }
    }
}

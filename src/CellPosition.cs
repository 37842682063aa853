/*
 * Row and column of one cell on the letter grid.
 */
using System.Windows.Forms;

internal struct CellPosition
{
	public int Row;

	public int Column;
}

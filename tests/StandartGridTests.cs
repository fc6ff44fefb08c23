/*
 * Checks that StandartDataGrid's HorizontalAutoResize scales its column widths to the grid width
 * while keeping the 1:3 ratio set between them.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Syvitor.StandartGrid;
using Xunit;

namespace Tests
{
	public class StandartGridTests
	{
		[Fact]
		public void HorizontalAutoResizeKeepsTheColumnsInProportion()
		{
			DataTable table = new DataTable("Rows");
			table.Columns.Add("A");
			table.Columns.Add("B");
			StandartDataGrid grid = new StandartDataGrid();
			// At a width of 405 the columns get 400, split 1:3 into 100 and 300.
			grid.Size = new Size(405, 100);
			StandartGridTableStyle style = new StandartGridTableStyle();
			style.MappingName = "Rows";
			StandartTextBoxColumn a = new StandartTextBoxColumn();
			a.MappingName = "A";
			a.Width = 50;
			StandartTextBoxColumn b = new StandartTextBoxColumn();
			b.MappingName = "B";
			b.Width = 150;
			style.GridColumnStyles.Add(a);
			style.GridColumnStyles.Add(b);
			grid.TableStyles.Add(style);
			grid.DataSource = table;

			// The resize happens when the property is switched on, not only when the size changes
			// later.
			grid.HorizontalAutoResize = true;
			Assert.Equal(100, a.Width);
			Assert.Equal(300, b.Width);

			// Shrinking to 205 gives the columns 200, so they return to 50 and 150.
			grid.Size = new Size(205, 100);
			Assert.Equal(50, a.Width);
			Assert.Equal(150, b.Width);
		}
	}
}

using System;
using System.Windows.Forms;

namespace Syvitor.StandartGrid
{
	/// <summary>
	/// Text box column of StandartGridTableStyle, the only column type its column editor creates.
	/// </summary>
	public class StandartTextBoxColumn : DataGridTextBoxColumn
	{
		public StandartTextBoxColumn()
		{
		}
	}
}

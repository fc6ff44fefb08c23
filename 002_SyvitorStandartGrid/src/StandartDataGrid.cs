/*
 * A Windows Forms DataGrid that starts read-only with no caption and can stretch its columns to
 * fill the control. While HorizontalAutoResize is on, setting it and every later size change
 * rescale the columns of the first table style in proportion to their current widths. The
 * available width is the control width minus its X position, a small margin and any visible
 * vertical scroll bar. While MoveColumns is off, WndProc drops cursor and left-click messages over
 * resize separators. TableStyles is re-exposed so the designer creates StandartGridTableStyle
 * items.
 */
using System;
using System.ComponentModel; 
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace Syvitor.StandartGrid
{
	/// <summary>
	/// Summary description for StandartDataGrid.
	/// </summary>
	public class StandartDataGrid : DataGrid
	{
		const int WM_SETCURSOR = 0x0020;
		const int WM_LBUTTONDOWN = 0x0201;

		int headerWidth;
		int nCols;
		bool horizontalAutoResize=false;
		bool moveColumns=true;

		public StandartDataGrid()
		{
			this.SizeChanged += new EventHandler(dataGrid_SizeChanged);
			this.ReadOnly = true;
			this.CaptionVisible=false;
		}


		private bool IsCursorOnSeparator
		{			
			get
			{
				// The cursor is converted to client coordinates first. Both column and row resize
				// zones count as a separator.
				DataGrid.HitTestInfo htInfo = HitTest(PointToClient(Cursor.Position));
				if ((htInfo.Type != DataGrid.HitTestType.ColumnResize) && (htInfo.Type != DataGrid.HitTestType.RowResize))
					return false;
				else
					return true;
			}	
		}


		protected override void WndProc(ref Message m)
		{
			// Skipping base.WndProc for these two messages stops the resize cursor from showing
			// and the press from starting a drag. All other messages and positions still reach the
			// grid.
			if (!moveColumns)
				if (m.Msg == WM_SETCURSOR || m.Msg == WM_LBUTTONDOWN)
					if (IsCursorOnSeparator)
						return;
			base.WndProc(ref m);
		}


		private void dataGrid_SizeChanged(object sender, EventArgs e)
		{	
			if (this.horizontalAutoResize && this.TableStyles.Count > 0 && this.TableStyles[0] != null)
				SizeProportionaly(this.TableStyles[0]);
		}


		/// <summary>
		/// sluzi da se u designeru proporcionalno rasporede
		/// kolone Data Gridu.
		/// </summary>
		public bool HorizontalAutoResize
		{
			get 
			{
				return this.horizontalAutoResize;
			}
			set
			{
				this.horizontalAutoResize=value;
				if (this.horizontalAutoResize && this.TableStyles.Count > 0 && this.TableStyles[0] != null)
					SizeProportionaly(this.TableStyles[0]);
			}	
		}


		public bool  MoveColumns
		{
			get
			{
				return this.moveColumns;
			}

			set
			{
				this.moveColumns=value;
			}
		}


		/// <summary>
		/// The last column gets the remainder, so the widths add up exactly. For example, 300
		/// available pixels over 7 columns gives six columns of 42 and a last column of 300 - 6*42
		/// = 48.
		/// </summary>
		private void SizeEqually(DataGridTableStyle ts)
		{
			if (ts==null)
				return;
			
			headerWidth = this.Location.X; 
			nCols = ts.GridColumnStyles.Count;

			GridColumnStylesCollection columns = ts.GridColumnStyles;
				
			int colWidth = this.Size.Width - this.headerWidth - 4;
			if (IsScrollBarVisible(this))
				colWidth -= SystemInformation.VerticalScrollBarWidth;
			int lastCol = nCols - 1;
			columns[lastCol].Width = 0;
			int equalWidth = colWidth / nCols;
			for (int col = 0; col < lastCol; col++)
			{
				columns[col].Width = equalWidth;
			}
			columns[lastCol].Width = colWidth - (nCols-1) * equalWidth;
		}

		/// <summary>
		/// Proporcionalno uveca ili smanji sve kolone DataGrida
		/// </summary>
		private void SizeProportionaly(DataGridTableStyle ts)
		{
			if (ts==null)
				return;

			headerWidth = this.Location.X + 1; 
			nCols = ts.GridColumnStyles.Count;

			GridColumnStylesCollection columns = ts.GridColumnStyles;
				
			int colWidth = this.Size.Width - headerWidth - 4;
			if (IsScrollBarVisible(this))
				colWidth -= SystemInformation.VerticalScrollBarWidth;

			// Each column keeps its share of the current total width. For example, widths 100 and
			// 300 scaled to 600 give 150 and 450. Rounding each column separately can leave the
			// total a pixel off.
			double [] widthShares=new double[nCols];
			//calc full semantic width of columns
			int widthSum=0;
			for (int i=0;i<nCols;i++)
			{
				widthSum+=columns[i].Width;
			}
			// calc %
			for (int i=0;i<nCols;i++)
			{
				widthShares[i]=Convert.ToDouble(columns[i].Width)/Convert.ToDouble(widthSum);
			}
			// size columns
			for (int i=0;i<nCols;i++)
			{
				columns[i].Width=Convert.ToInt32(Math.Round(widthShares[i]*colWidth));
			}
		}


		/// <summary>
		/// Opsluzuje kada postoji vertikalni skrol bar
		/// </summary>
		private bool IsScrollBarVisible(Control aControl)
		{
			// Only a child whose exact type is VScrollBar matches. The visibility of the first
			// match decides the result.
			foreach (Control control in aControl.Controls)
				if (control.GetType().Equals(typeof(VScrollBar)))
					return control.Visible;
			return false;
		}


		[Editor(typeof(MyDataGridTableStylesCollectionEditor),typeof(System.Drawing.Design.UITypeEditor))]
		public new GridTableStylesCollection TableStyles
		{	
			get
			{
				return base.TableStyles;
			}
		}


		/// <summary>
		/// Uprazniuje classu editora jer standardni grid ne podrzava
		/// property-styles table styles
		/// </summary>
		class MyDataGridTableStylesCollectionEditor : CollectionEditor
		{
			public MyDataGridTableStylesCollectionEditor(Type type) : base(type)
			{
			}

			/// <summary>
			/// The designer's collection dialog offers StandartGridTableStyle as the only type for
			/// new items.
			/// </summary>
			protected override Type[] CreateNewItemTypes()
			{
				Type[] type=new Type[1];
				type[0]=typeof(StandartGridTableStyle);   
				return type;
			}
		}
	}
}

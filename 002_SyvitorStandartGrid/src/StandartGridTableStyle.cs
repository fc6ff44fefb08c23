using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Syvitor.StandartGrid
{
	/// <summary>
	/// Summary description for StandartGridTableStyle.
	/// </summary>
	public class StandartGridTableStyle : DataGridTableStyle 
	{
		/// <summary>
		/// Nastawa DataGrida
		/// </summary>
		public StandartGridTableStyle()
		{
			// Row headers are hidden, so the columns use the full grid width.
			RowHeadersVisible=false;
			ColumnHeadersVisible=true;
		}


		/// <summary>
		/// Kolekcija GridColumnStyles-a koja se pojavljuje
		/// u EditCollection dijalogu jedino u dizajnu
		/// </summary>
		[Editor(typeof(MyGridColumnStylesCollectionEditor),typeof(System.Drawing.Design.UITypeEditor))]
		public new GridColumnStylesCollection GridColumnStyles
		{
			get
			{
				return base.GridColumnStyles;
			}
		}


		protected override DataGridColumnStyle CreateGridColumn(PropertyDescriptor prop, bool isDefault)
		{		
			return base.CreateGridColumn(prop,isDefault);			
		}

	
		/// <summary>
		/// Uprazniuje classu editora jer standardni grid ne podrzava
		/// property-styles column styles
		/// </summary>
		class MyGridColumnStylesCollectionEditor : CollectionEditor
		{
			public MyGridColumnStylesCollectionEditor(Type type) : base(type)
			{
			}

			/// <summary>
			/// The designer can add only StandartTextBoxColumn items, never other column style
			/// types.
			/// </summary>
			protected override Type[] CreateNewItemTypes()
			{
				Type[] type=new Type[1];
				type[0]=typeof(StandartTextBoxColumn);
				return type;
			}
		}
	}
}

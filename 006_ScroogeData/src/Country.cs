/*
 * Holds seven typed fields for a country record: a row id and six strings. Each string is created
 * with its own length argument (3, 2, 3, 48, 27 and 48 in field order). All of them are exposed as
 * read-only BindableField properties that return the field objects. SetupEvents is empty, and the
 * deserializing constructor only forwards to Entity before calling it.
 */
using System;
using System.Runtime.Serialization;

using Lime.Data;
using Lime.Diagnostics;


namespace Scrooge.Data
{
	[Serializable]
	public sealed class Country : Entity
	{
		#region Private fields

		private TRowId id;
		private TString k040;
		private TString a2;
		private TString kod_lit;
		private TString txt;
		private TString txt27;
		private TString txt_eng;

		#endregion

		#region Constructors

		public Country()
		{
			id = new TRowId();
			// The numbers passed to TString are per-field arguments that stay fixed at
			// construction; changing one changes that field's object for every new Country.
			k040 = new TString(3);
			a2 = new TString(2);
			kod_lit = new TString(3);
			txt = new TString(48);
			txt27 = new TString(27);
			txt_eng = new TString(48);
			SetupEvents();
		}


		private Country(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			SetupEvents();
		}
		#endregion

        #region EventSetup and handling

        /// <summary>
        /// Установка обработчиков событий
        /// </summary>
        // ReSharper disable UnusedParameter.Local, EmptyNamespace, EmptyConstructor, EmptyNamespace
        private void SetupEvents()
        {
        }
        // ReSharper restore UnusedParameter.Local, EmptyNamespace, EmptyConstructor, EmptyNamespace
        #endregion

		#region Properties
		[BindableField]
		public TRowId Id
        {
            get { return id; }
        }

		[BindableField]
		public TString K040
        {
            get { return k040; }
        }

		[BindableField]
		public TString A2
        {
            get { return a2; }
        }

		[BindableField]
		public TString Kod_Lit
        {
            get { return kod_lit; }
        }

		[BindableField]
		public TString Txt
        {
            get { return txt; }
        }

		[BindableField]
		public TString Txt27
        {
            get { return txt27; }
        }

		[BindableField]
		public TString Txt_Eng
        {
            get { return txt_eng; }
        }
		#endregion
	}
}

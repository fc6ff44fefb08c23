/*
 * Data entity for a treaty's rate in a given currency: treaty id, currency tag, flags, an integer
 * numerator and denominator, status, stamp and audit fields. The public constructor creates each
 * typed holder and getter-only properties hand them out, so edits go through the holders. It
 * declares no keys of its own.
 */
using System;
using System.Xml.Serialization;
using Lime.Data;

namespace Scrooge.Data {
	[Serializable()]

	public sealed class TreatyRate: Entity {

		/// <summary>
		/// Serialization constructor; field state comes through the base constructor.
		/// </summary>
		private TreatyRate(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context) {
			SetupEvents();
		}

		/// <summary>
		/// Creates all twelve holders, then calls SetupEvents.
		/// </summary>
		public TreatyRate() {
			id = new TInt();
			treatyId = new TInt();
			currencyTag = new TTag();
			flag = new TFlag();
			iniNum = new TInt();
			iniDen = new TInt();
			status = new TTinyInt();
			stamp = new TStamp();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			SetupEvents();
		}

		/// <summary>
		/// Empty, so neither constructor gains behavior from it.
		/// </summary>
		private void SetupEvents() {
		}

		private TInt id;
		///<summary>
		/// ID
		///<summary>
		[BindableField()]
		public TInt Id { get { return id; } }

		private TInt treatyId;
		///<summary>
		/// Договор
		///<summary>
		[BindableField()]
		public TInt TreatyId { get { return treatyId; } }

		/// <summary>
		/// Currency is identified by a tag rather than a numeric id.
		/// </summary>
		private TTag currencyTag;
		///<summary>
		/// Валюта
		///<summary>
		[BindableField()]
		public TTag CurrencyTag { get { return currencyTag; } }

		private TFlag flag;
		///<summary>
		/// Флаги
		///<summary>
		[BindableField()]
		public TFlag Flag { get { return flag; } }

		/// <summary>
		/// Numerator of a fraction stored as two integers with IniDen; no division happens in this
		/// class, so a zero denominator is not rejected here.
		/// </summary>
		private TInt iniNum;
		///<summary>
		/// Числ пл. прогр.
		///<summary>
		[BindableField()]
		public TInt IniNum { get { return iniNum; } }

		private TInt iniDen;
		///<summary>
		/// Знам пл. прогр.
		///<summary>
		[BindableField()]
		public TInt IniDen { get { return iniDen; } }

		private TTinyInt status;
		///<summary>
		/// Статус
		///<summary>
		[BindableField()]
		public TTinyInt Status { get { return status; } }

		private TStamp stamp;
		///<summary>
		/// Штамп
		///<summary>
		[BindableField()]
		public TStamp Stamp { get { return stamp; } }

		private TInt creatorId;
		///<summary>
		/// Создал
		///<summary>
		[BindableField()]
		public TInt CreatorId { get { return creatorId; } }

		private TDateTime created;
		///<summary>
		/// Создано
		///<summary>
		[BindableField()]
		public TDateTime Created { get { return created; } }

		private TInt changerId;
		///<summary>
		/// Изменил
		///<summary>
		[BindableField()]
		public TInt ChangerId { get { return changerId; } }

		private TDateTime changed;
		///<summary>
		/// Изменено
		///<summary>
		[BindableField()]
		public TDateTime Changed { get { return changed; } }
	} // class TreatyRate
} // namespace Scrooge.Data

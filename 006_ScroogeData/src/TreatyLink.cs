/*
 * Data entity for a link attached to a treaty: owner id, treaty id, an integer link kind, a money
 * amount and a percent share, plus status, stamp and audit fields. Each value lives in a typed
 * holder created by the public constructor and exposed through a getter-only property. No keys are
 * declared, so key handling is whatever the base Entity provides.
 */
using System;
using System.Xml.Serialization;
using Lime.Data;

namespace Scrooge.Data {
	[Serializable()]

	public sealed class TreatyLink: Entity {

		/// <summary>
		/// Serialization path; builds no holders and defers field state to the base constructor.
		/// </summary>
		private TreatyLink(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context) {
			SetupEvents();
		}

		/// <summary>
		/// Creates all twelve holders before SetupEvents runs.
		/// </summary>
		public TreatyLink() {
			id = new TInt();
			ownerId = new TInt();
			treatyId = new TInt();
			kind = new TInt();
			amount = new TMoney();
			share = new TPercent();
			status = new TTinyInt();
			stamp = new TStamp();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			SetupEvents();
		}

		private void SetupEvents() {
		}

		private TInt id;
		///<summary>
		/// Идентификатор
		///<summary>
		[BindableField()]
		public TInt Id { get { return id; } }

		private TInt ownerId;
		///<summary>
		/// Владелец
		///<summary>
		[BindableField()]
		public TInt OwnerId { get { return ownerId; } }

		private TInt treatyId;
		///<summary>
		/// Договор
		///<summary>
		[BindableField()]
		public TInt TreatyId { get { return treatyId; } }

		/// <summary>
		/// Link kind is held as a TInt, while TreatyRule keeps its kind in a TFlag.
		/// </summary>
		private TInt kind;
		///<summary>
		/// Тип связи
		///<summary>
		[BindableField()]
		public TInt Kind { get { return kind; } }

		/// <summary>
		/// Amount and share are separate holders; nothing in this class derives one from the other.
		/// </summary>
		private TMoney amount;
		///<summary>
		/// Сумма
		///<summary>
		[BindableField()]
		public TMoney Amount { get { return amount; } }

		private TPercent share;
		///<summary>
		/// Доля
		///<summary>
		[BindableField()]
		public TPercent Share { get { return share; } }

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
	} // class TreatyLink
} // namespace Scrooge.Data

/*
 * Data entity for a treaty history record: owner, creator and changer ids with times, four flag
 * sets, a status and a stamp. Each field is a typed value holder that the public constructor
 * creates and exposes through a getter-only property, so callers change values through the holder,
 * never by swapping it. The serialization constructor takes another route and leaves field state
 * to the base Entity constructor. Both constructors finish with SetupEvents.
 */
using System;
using System.Xml.Serialization;
using Lime.Data;

namespace Scrooge.Data {
	[Serializable()]

	public sealed class TreatyHistory: Entity {

		/// <summary>
		/// Used by runtime serialization; it assigns no holders itself and relies on the base
		/// constructor for field state.
		/// </summary>
		private TreatyHistory(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context) {
			SetupEvents();
		}

		/// <summary>
		/// Creates every holder before SetupEvents, so a hook that touched a field would find it
		/// set.
		/// </summary>
		public TreatyHistory() {
			id = new TInt();
			ownerId = new TInt();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			permitFlag = new TFlag();
			treatFlag = new TFlag();
			typeFlag = new TFlag();
			processFlag = new TFlag();
			status = new TTinyInt();
			stamp = new TStamp();
			SetupEvents();
		}

		/// <summary>
		/// Empty body, so it adds no behavior to either constructor.
		/// </summary>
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

		private TFlag permitFlag;
		///<summary>
		/// Флаги разрешений
		///<summary>
		[BindableField()]
		public TFlag PermitFlag { get { return permitFlag; } }

		private TFlag treatFlag;
		///<summary>
		/// Флаги содержимого
		///<summary>
		[BindableField()]
		public TFlag TreatFlag { get { return treatFlag; } }

		private TFlag typeFlag;
		///<summary>
		/// Флаги ограничений
		///<summary>
		[BindableField()]
		public TFlag TypeFlag { get { return typeFlag; } }

		private TFlag processFlag;
		///<summary>
		/// Флаги отработки
		///<summary>
		[BindableField()]
		public TFlag ProcessFlag { get { return processFlag; } }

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
	} // class TreatyHistory
} // namespace Scrooge.Data

using System;
using System.Xml.Serialization;
using Lime.Data;

namespace Scrooge.Data {
	/// <summary>
	/// Permission record for one contract state within one contract system. Flag marks which fields
	/// of that state may be edited.
	/// </summary>
	[Serializable()]

	public sealed class TreatyPermits: Entity {

		/// <summary>
		/// Deserialization constructor; events are wired again after restoring.
		/// </summary>
		private TreatyPermits(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context) {
			SetupEvents();
		}

		public TreatyPermits() {
			id = new TInt();
			systemId = new TInt();
			stateId = new TInt();
			flag = new TFlag();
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

		private TInt systemId;
		///<summary>
		/// Договорная система
		///<summary>
		[BindableField()]
		public TInt SystemId { get { return systemId; } }

		private TInt stateId;
		///<summary>
		/// Договорное состояние
		///<summary>
		[BindableField()]
		public TInt StateId { get { return stateId; } }

		/// <summary>
		/// Bit set of editable fields; the bit meanings are likely those of
		/// TreatyState.ModifiedFlag, though nothing here ties them together.
		/// </summary>
		private TFlag flag;
		///<summary>
		/// Редактируемые поля состояния
		///<summary>
		[BindableField()]
		public TFlag Flag { get { return flag; } }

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
	} // class TreatyPermits
} // namespace Scrooge.Data

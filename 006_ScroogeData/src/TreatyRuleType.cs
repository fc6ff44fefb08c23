/*
 * Data entity for a treaty rule type: event type id, code, description, flags, a stored procedure
 * name, status, stamp and audit fields. Like the other treaty entities, its public constructor
 * creates each typed holder and getter-only properties return them, so callers edit values in
 * place. It has a Code field but, unlike TreatyKind, declares no keys from it.
 */
using System;
using System.Xml.Serialization;
using Lime.Data;

namespace Scrooge.Data {
	[Serializable()]

	public sealed class TreatyRuleType: Entity {

		/// <summary>
		/// Serialization constructor; creates no holders and relies on the base constructor for
		/// state.
		/// </summary>
		private TreatyRuleType(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context) {
			SetupEvents();
		}

		/// <summary>
		/// Creates all twelve holders, then SetupEvents runs.
		/// </summary>
		public TreatyRuleType() {
			id = new TInt();
			eventId = new TInt();
			code = new TCode();
			name = new TName();
			flag = new TFlag();
			procName = new TName();
			status = new TTinyInt();
			stamp = new TStamp();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			SetupEvents();
		}

		/// <summary>
		/// Empty, so it adds nothing to construction.
		/// </summary>
		private void SetupEvents() {
		}

		private TInt id;
		///<summary>
		/// Идентификатор
		///<summary>
		[BindableField()]
		public TInt Id { get { return id; } }

		/// <summary>
		/// Event type id as an integer; no check here ties it to any event record.
		/// </summary>
		private TInt eventId;
		///<summary>
		/// Тип события
		///<summary>
		[BindableField()]
		public TInt EventId { get { return eventId; } }

		private TCode code;
		///<summary>
		/// Код
		///<summary>
		[BindableField()]
		public TCode Code { get { return code; } }

		private TName name;
		///<summary>
		/// Описание
		///<summary>
		[BindableField()]
		public TName Name { get { return name; } }

		private TFlag flag;
		///<summary>
		/// Типовые данные
		///<summary>
		[BindableField()]
		public TFlag Flag { get { return flag; } }

		/// <summary>
		/// Procedure name is held in a TName, the same holder type as Name.
		/// </summary>
		private TName procName;
		///<summary>
		/// Хранимая процедура
		///<summary>
		[BindableField()]
		public TName ProcName { get { return procName; } }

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
	} // class TreatyRuleType
} // namespace Scrooge.Data

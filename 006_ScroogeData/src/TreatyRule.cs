using System;
using System.Xml.Serialization;
using Lime.Data;

namespace Scrooge.Data {
	/// <summary>
	/// One numbered restriction rule of a contract: a normative share or amount, bounds, condition
	/// type, value kind and an active period.
	/// </summary>
	[Serializable()]

	public sealed class TreatyRule: Entity {

		/// <summary>
		/// Deserialization constructor; events are wired again after restoring.
		/// </summary>
		private TreatyRule(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context) {
			SetupEvents();
		}

		public TreatyRule() {
			id = new TInt();
			treatyId = new TInt();
			no = new TInt();
			share = new TPercent();
			amount = new TMoney();
			minValue = new TMoney();
			maxValue = new TMoney();
			type = new TFlag();
			kind = new TFlag();
			flag = new TFlag();
			startTime = new TInt();
			endTime = new TInt();
			info = new TInfo();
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

		private TInt treatyId;
		///<summary>
		/// Договор
		///<summary>
		[BindableField()]
		public TInt TreatyId { get { return treatyId; } }

		private TInt no;
		///<summary>
		/// Номер правила
		///<summary>
		[BindableField()]
		public TInt No { get { return no; } }

		private TPercent share;
		///<summary>
		/// Нормативная доля
		///<summary>
		[BindableField()]
		public TPercent Share { get { return share; } }

		private TMoney amount;
		///<summary>
		/// Нормативная сумма
		///<summary>
		[BindableField()]
		public TMoney Amount { get { return amount; } }

		/// <summary>
		/// MinValue and MaxValue bound the restricted value; nothing here checks that the minimum
		/// does not exceed the maximum.
		/// </summary>
		private TMoney minValue;
		///<summary>
		/// Минимальное значение
		///<summary>
		[BindableField()]
		public TMoney MinValue { get { return minValue; } }

		private TMoney maxValue;
		///<summary>
		/// Максимальное значение
		///<summary>
		[BindableField()]
		public TMoney MaxValue { get { return maxValue; } }

		/// <summary>
		/// Type and Kind are flag wrappers although they name a single category, so they may hold
		/// combined bits.
		/// </summary>
		private TFlag type;
		///<summary>
		/// Тип условия ограничения
		///<summary>
		[BindableField()]
		public TFlag Type { get { return type; } }

		private TFlag kind;
		///<summary>
		/// Вид значения ограничения
		///<summary>
		[BindableField()]
		public TFlag Kind { get { return kind; } }

		private TFlag flag;
		///<summary>
		/// Флаги
		///<summary>
		[BindableField()]
		public TFlag Flag { get { return flag; } }

		/// <summary>
		/// Start and end are integers rather than TDateTime, so their unit depends on how they are
		/// stored.
		/// </summary>
		private TInt startTime;
		///<summary>
		/// Начало действия
		///<summary>
		[BindableField()]
		public TInt StartTime { get { return startTime; } }

		private TInt endTime;
		///<summary>
		/// Окончание действия
		///<summary>
		[BindableField()]
		public TInt EndTime { get { return endTime; } }

		private TInfo info;
		///<summary>
		/// Строка условий
		///<summary>
		[BindableField()]
		public TInfo Info { get { return info; } }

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
	} // class TreatyRule
} // namespace Scrooge.Data

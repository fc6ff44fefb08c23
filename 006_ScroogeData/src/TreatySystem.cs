using System;
using System.Xml.Serialization;
using Lime.Data;

namespace Scrooge.Data {
	/// <summary>
	/// Contract system record, keyed by Id only.
	/// </summary>
	[Serializable()]

	public sealed class TreatySystem: Entity {

		/// <summary>
		/// Deserialization constructor; events are wired again after restoring.
		/// </summary>
		private TreatySystem(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context) {
			SetupEvents();
		}

		public TreatySystem() {
			id = new TInt();
			code = new TCode();
			name = new TName();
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
		/// <summary>
		/// Only Id is a key, so lookups by Code have no declared key.
		/// </summary>
		protected override void SetupKeys() {
			AddKey("Id");
		}

		private TInt id;
		///<summary>
		/// Идентификатор
		///<summary>
		[BindableField()]
		public TInt Id { get { return id; } }

		private TCode code;
		///<summary>
		/// Код
		///<summary>
		[BindableField()]
		public TCode Code { get { return code; } }

		private TName name;
		///<summary>
		/// Имя
		///<summary>
		[BindableField()]
		public TName Name { get { return name; } }

		private TFlag flag;
		///<summary>
		/// Флаги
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

		/// <summary>
		/// Automation bits of Flag, powers of two that can be combined; for example 3 turns on auto
		/// actions and auto plan.
		/// </summary>
		public enum FlagValues {
			AutoExecActions = 1,
			AutoCreatePlan = 2,
			AutoCreateAccounts = 4,
			AutoCreateOrders = 8,
			AutoPrintOrders = 16
		}
		/// <summary>
		/// Fixed system identifiers. They are not in numeric order: 7001, 7002 and 2001 sit beside
		/// the round values, so match by value and not by position.
		/// </summary>
		public enum PredefinedSystemId {
			// Исходящий МБК
			MBK_OUT = 1000,
			// Кредит
			CREDIT = 2000,
			// Вклад
			DEPOSIT = 3000,
			// РКО
			RKO = 4000,
			// Кредитная линия
			CREDITLINE = 5000,
			// Овердрафт
			OVERDRAFT = 6000,
			// Залог
			PAWN = 7000,
			/// <summary>
			/// Placed just after PAWN in the 7000 range.
			/// </summary>
			GUARANTEE = 7001,
			AVAL = 7002,
			// Входящий МБК
			MBK_IN = 8000,
			// вексель
			EXPIRATION = 2001,
			// Пенсионные лицевые счета
			PENSION_ACCOUNTS = 9991,
			// Пенсионные договоры
			PENSION_CONTRACTS = 9992,
			// Пенсионные выплаты
			PENSION_PAYMENT = 9993,
			// Пенсионный возраст
			PENSION_AGE = 9994,
			// Переуступка требований по кредитному договору
			TRANSFER_CLAIMS = 9995
		}

	} // class TreatySystem
} // namespace Scrooge.Data

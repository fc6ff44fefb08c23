/*
 * Data entity for a state within a treaty system: system id, code, name, flags, status, stamp,
 * audit fields and an order text. Beyond the typed holders, it decodes its Flag into eight
 * yes-or-no properties, one per ModifiedFlag bit, each reading the same flag holder at call time.
 * Because these properties read the holder live, any change to Flag shows up at once with no
 * cached copy to refresh.
 */
using System;
using System.Xml.Serialization;
using Lime.Data;

namespace Scrooge.Data {
	[Serializable()]

	public sealed class TreatyState: Entity {

		private TreatyState(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context) {
			SetupEvents();
		}

		public TreatyState() {
			id = new TInt();
			systemId = new TInt();
			code = new TCode();
			name = new TName();
			flag = new TFlag();
			status = new TTinyInt();
			stamp = new TStamp();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			// The only holder built with an argument, Int32.MaxValue, the largest int value, so
			// any limit it sets is the highest one possible.
			textOrder = new TString(Int32.MaxValue);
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

		/// <summary>
		/// Owning treaty system id; TreatyPermits pairs a system id with a state id.
		/// </summary>
		private TInt systemId;
		///<summary>
		/// Договорная система
		///<summary>
		[BindableField()]
		public TInt SystemId { get { return systemId; } }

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

		private TString textOrder;
		///<summary>
		/// Текст поручения
		///<summary>
		[BindableField()]
		public TString TextOrder { get { return textOrder; } }

		/// <summary>
		/// Each member is a distinct power of two, so they combine with bitwise OR into one Flag
		/// value.
		/// </summary>
		public enum ModifiedFlag {
			AmountId = 1,
			CrncyAmount = 2,
			Share = 4,
			Provision = 8,
			Risk = 16,
			DateInto = 32,
			CreditLine = 64,
			SupportLinks = 128
		}
		/// <summary>
		/// The Present properties return false when Flag has no value, so an unset flag reads as
		/// nothing present rather than throwing.
		/// </summary>
		public bool AmountIdPresent { get { return flag.IsValue && ((flag.Value & (int)ModifiedFlag.AmountId) != 0); } }
		/// <summary>
		/// Each Present property masks Flag with one bit. Example: Flag 10 is 8 plus 2, so
		/// CrncyAmountPresent and ProvisionPresent return true and the other six false.
		/// </summary>
		public bool CrncyAmountPresent { get { return flag.IsValue && ((flag.Value & (int)ModifiedFlag.CrncyAmount) != 0); } }
		public bool SharePresent { get { return flag.IsValue && ((flag.Value & (int)ModifiedFlag.Share) != 0); } }
		public bool ProvisionPresent { get { return flag.IsValue && ((flag.Value & (int)ModifiedFlag.Provision) != 0); } }
		public bool RiskPresent { get { return flag.IsValue && ((flag.Value & (int)ModifiedFlag.Risk) != 0); } }
		public bool DateIntoPresent { get { return flag.IsValue && ((flag.Value & (int)ModifiedFlag.DateInto) != 0); } }
		public bool CreditLinePresent { get { return flag.IsValue && ((flag.Value & (int)ModifiedFlag.CreditLine) != 0); } }
		/// <summary>
		/// Highest checked bit is 128; bits above it are stored in Flag but none of these
		/// properties report them.
		/// </summary>
		public bool SupportLinksPresent { get { return flag.IsValue && ((flag.Value & (int)ModifiedFlag.SupportLinks) != 0); } }
	} // class TreatyState
} // namespace Scrooge.Data

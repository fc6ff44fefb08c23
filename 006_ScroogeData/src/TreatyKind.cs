/*
 * Data entity for a treaty kind: code, name, parent id, flags, a path, a template, status, stamp
 * and audit fields. The public constructor creates each typed holder and exposes it read-only,
 * while SetupKeys declares the ways an instance can be identified. Unlike most sibling entities
 * here, it overrides SetupKeys.
 */
using System;
using System.Xml.Serialization;
using Lime.Data;

namespace Scrooge.Data {
	[Serializable()]

	public sealed class TreatyKind: Entity {

		/// <summary>
		/// Serialization constructor; field state comes from the base constructor, not from new
		/// holders.
		/// </summary>
		private TreatyKind(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context) {
			SetupEvents();
		}

		/// <summary>
		/// Builds all thirteen holders, then runs SetupEvents.
		/// </summary>
		public TreatyKind() {
			id = new TInt();
			code = new TCode();
			masterId = new TInt();
			name = new TName();
			flag = new TFlag();
			path = new TInfo();
			templateInfo = new TInfo();
			status = new TTinyInt();
			stamp = new TStamp();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			SetupEvents();
		}

		/// <summary>
		/// Empty, so neither constructor gains any event wiring from it.
		/// </summary>
		private void SetupEvents() {
		}
		/// <summary>
		/// Registers three keys with the base Entity: Id alone, Code alone, and Id paired with
		/// MasterId.
		/// </summary>
		protected override void SetupKeys() {
			AddKey("Id");
			AddKey("Code");
			AddKey("Id", "MasterId");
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

		/// <summary>
		/// Parent kind id; besides its property, it is used only in the composite key with Id.
		/// </summary>
		private TInt masterId;
		///<summary>
		/// Родитель
		///<summary>
		[BindableField()]
		public TInt MasterId { get { return masterId; } }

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

		private TInfo path;
		///<summary>
		/// Путь
		///<summary>
		[BindableField()]
		public TInfo Path { get { return path; } }

		private TInfo templateInfo;
		///<summary>
		/// Шаблон договора
		///<summary>
		[BindableField()]
		public TInfo TemplateInfo { get { return templateInfo; } }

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
	} // class TreatyKind
} // namespace Scrooge.Data

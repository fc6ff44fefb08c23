using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data
{
	/// <summary>
	/// Группы клиентов.
	/// </summary>
	[Serializable]
	public sealed class ClientGroup : Entity
	{
		#region Definition
		/// <summary>
		/// This class has no BindableClass or DatabaseTable attribute.
		/// </summary>
		private TRowId id;
		private TCode code;
		private TName name;
		private TFlag stateFlag;
		private TTinyInt status;
		private TStamp stamp;
		private TRowId creatorId;
		private TDateTime created;
		private TRowId changerId;
		private TDateTime changed;
		private TRowId branchId;

		/// <summary>
		/// Признаки типов клиента.
		/// </summary>
		public enum StateFlagValues
		{
			/// <summary>
			/// Юридическое лицо резидент
			/// </summary>
			JuridicalPersonResident			= 1,
			/// <summary>
			/// Юридическое лицо нерезидент
			/// </summary>
			JuridicalPersonNonResident		= 2,
			/// <summary>
			/// Физическое лицо резидент
			/// </summary>
			NaturalPersonResident			= 4,
			/// <summary>
			/// Физическое лицо нерезидент 
			/// </summary>
			NaturalPersonNonResident		= 8,
			/// <summary>
			/// Банк резидент
			/// </summary>
			BankResident					= 16,
			/// <summary>
			/// Банк нерезидент
			/// </summary>
			BankNonResident					= 32,
			/// <summary>
			/// Предприниматель резидент
			/// </summary>
			PrivateEntrepreneurResident		= 64,
			/// <summary>
			/// Предприниматель нерезидент
			/// </summary>
			PrivateEntrepreneurNonResident	= 128,
		}

		/// <summary>
		/// Состояние строки.
		/// </summary>
		public enum StatusValues
		{
			/// <summary>
			/// Состояние неактивно
			/// </summary>
			Disable	= 0,
			/// <summary>
			/// Состояние активно
			/// </summary>
			Enable	= 1,
		}
		#endregion
		
		#region Constructors

		/// <summary>
		/// Создает новый экземпляр класса <see cref="ClientGroup"/>.
		/// </summary>
		public ClientGroup() : base()
		{
			id = new TRowId();
			code = new TCode();
			name = new TName();
			stateFlag = new TFlag();
			status = new TTinyInt();
			stamp = new TStamp();
			creatorId = new TRowId();
			created = new TDateTime();
			changerId = new TRowId();
			changed = new TDateTime();
			branchId = new TRowId();

			SetupEvents();
		}

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="ClientGroup"/> с данными сериализации.
		/// </summary>
		/// <param name="info">
		/// Объект <see cref="T:System.Runtime.Serialization.SerializationInfo"/>, который содержит сериализованные
		/// данные объекта, необходимые для создания данного экземпляра.
		/// </param>
		/// <param name="context">
		/// Объект <see cref="T:System.Runtime.Serialization.StreamingContext"/>, который содержит источник
		/// и целевой объект сериализации.
		/// </param>
		/// <exception cref="T:System.ArgumentNullException">
		/// <paramref name="info"/> - пустая ссылка (Nothing в Visual Basic).
		/// </exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">
		/// Непустой класс, который является производным от данного класса, не имеет конструктора без параметров.
		/// </exception>
		private ClientGroup(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			SetupEvents();
		}
		#endregion

		#region Keys setup

		/// <summary>
		/// Обслуживающая подпрограмма по инициализации ключей объекта <see cref="ClientGroup"/> класса.
		/// </summary>
		protected override void SetupKeys()
		{
			// The keys are Id followed by Code; the AddKey names must match the property names
			// exactly.
			AddKey("Id");
			AddKey("Code");
		}
		#endregion

		#region Events setup

		/// <summary>
		/// Обслуживающая подпрограмма для событий объекта <see cref="ClientGroup"/> класса.
		/// </summary>
		private void SetupEvents()
		{}

		#endregion

		#region Property

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Идентификатор
		/// </summary>
		[BindableField]
		public TRowId Id
		{
			get	{ return id; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Код
		/// </summary>
		[BindableField]
		public TCode Code
		{
			get	{ return code; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Наименование группы
		/// </summary>
		[BindableField]
		public TName Name
		{
			get	{ return name; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Признак
		/// </summary>
		[BindableField]
		public TFlag StateFlag
		{
			get	{ return stateFlag; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Состояние строки <seealso cref="ClientGroup.StatusValues"/>
		/// </summary>
		[BindableField]
		public TTinyInt Status
		{
			get	{ return status; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Метка системного времени
		/// </summary>
		[BindableField]
		public TStamp Stamp
		{
			get	{ return stamp; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Идентификатор создавшего оператора
		/// </summary>
		[BindableField]
		public TRowId CreatorId
		{
			get	{ return creatorId; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Время создания
		/// </summary>
		[BindableField]
		public TDateTime Created
		{
			get	{ return created; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Идентификатор меняющего оператора
		/// </summary>
		[BindableField]
		public TRowId ChangerId
		{
			get	{ return changerId; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Время изменения
		/// </summary>
		[BindableField]
		public TDateTime Changed
		{
			get	{ return changed; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Идентификатор филиала
		/// </summary>
		[BindableField]
		public TRowId BranchId
		{
			get	{ return branchId; }
		}
		#endregion
	}
}

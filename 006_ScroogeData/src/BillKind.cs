using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data
{
	/// <summary>
	/// A row of XDC_BILL_KIND, a payment kind with a code, a bit mask in Flag, and a Status byte.
	/// </summary>
	[BindableClass]
	[DatabaseTable("XDC_BILL_KIND", "[000_SCROOGE_DATA]")]
	[Serializable]
	public class BillKind : Entity
	{
		#region Definition
		
		protected TInt id;
		protected TCode code;
		/// <summary>
		/// Flag is declared as a plain TInt, not TFlag, and no mask enum for it is declared here.
		/// </summary>
		protected TInt flag;
		protected TName name;
		protected TStamp stamp;
		protected TDateTime changed;
		protected TInt changerId;
		protected TDateTime created;
		protected TInt creatorId;
		protected TTinyInt status;

		#endregion

		#region Constructors
		
		/// <summary>
		/// Создает новый экземпляр класса <see cref="BillKind"/>.
		/// </summary>
		public BillKind() : 
			base()
		{
			id = new TInt();
			code = new TCode();
			flag = new TInt();
			name = new TName();
			stamp = new TStamp();
			changed = new TDateTime();
			changerId = new TInt();
			created = new TDateTime();
			creatorId = new TInt();
			status = new TTinyInt();

			// The setup runs the same way for a new object and for a deserialized one.
			SetupEvents();
		}

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="BillKind"/> с данными сериализации.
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
		protected BillKind(SerializationInfo info, StreamingContext context) : 
				base(info, context)
		{
			SetupEvents();
		}
		#endregion

		#region Events setup

		/// <summary>
		/// Обслуживающая подпрограмма для событий объекта <see cref="BillKind"/> класса.
		/// </summary>
		protected void SetupEvents()
		{}

		#endregion
		#region Property

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Локальный идентификатор
		/// </summary>
		[BindableField]
		public TInt Id
		{
			get	{ return id; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Код вида платежа
		/// </summary>
		[BindableField]
		public TCode Code
		{
			get	{ return code; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Битовая маска вида платежеа
		/// </summary>
		[BindableField]
		public TInt Flag
		{
			get	{ return flag; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Наименование
		/// </summary>
		[BindableField]
		public TName Name
		{
			get	{ return name; }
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
		/// Время изменения
		/// </summary>
		[BindableField]
		public TDateTime Changed
		{
			get	{ return changed; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Идентификатор меняющего оператора
		/// </summary>
		[BindableField]
		public TInt ChangerId
		{
			get	{ return changerId; }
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
		/// Идентификатор создавшего оператора
		/// </summary>
		[BindableField]
		public TInt CreatorId
		{
			get	{ return creatorId; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Состояние строки
		/// </summary>
		[BindableField]
		public TTinyInt Status
		{
			get	{ return status; }
		}
		#endregion
	}
}

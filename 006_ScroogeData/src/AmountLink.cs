using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data
{
	#region Table XDD_AMOUNT_LINK
	/// <summary>
	/// A row of XDD_AMOUNT_LINK, linking a parent payment (OwnerId) to the payment it refers to
	/// (Kind, AmountId).
	/// </summary>
	[BindableClass]
	[DatabaseTable("XDD_AMOUNT_LINK", "[000_SCROOGE_DATA]")]
	[Serializable]
	public class AmountLink : Entity
	{
		#region Definition
		protected TInt		id;				// Идентификатор записи
		protected TInt		ownerId;		// Идентификатор платежа-родителя - XDT_BILL.Id
		protected TInt		kind;			// Вид ссылаемого платежа
		protected TInt		amountId;		// Идентификатор ссылаемого платежа
		protected TInt		creatorId;
		protected TDateTime	created;
		protected TInt		changerId;
		protected TDateTime	changed;
		protected TStamp	stamp;			// Метка времени
		#endregion

		#region Constructors

		/// <summary>
		/// Создает новый экземпляр класса <see cref="AmountLink"/>.
		/// </summary>
		public AmountLink() : 
			base()
		{
			// Neither constructor calls SetupEvents.
			id = new TInt();
			ownerId = new TInt();
			kind = new TInt();
			amountId = new TInt();
			creatorId = new TInt();
			created = new TDateTime();
			changerId = new TInt();
			changed = new TDateTime();
			stamp = new TStamp();
		}

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="AmountLink"/> с данными сериализации.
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
		protected AmountLink(SerializationInfo info, StreamingContext context) : 
				base(info, context)
		{}
		#endregion

		#region Properties
		/// <summary>
		/// Идентификатор записи
		/// </summary>
		[BindableField]
		public TInt Id
		{
			get { return id; }
		}

		/// <summary>
		/// Идентификатор платежа-родителя - XDT_BILL.Id
		/// </summary>
		[BindableField]
		public TInt OwnerId
		{
			get { return ownerId; }
		}

		/// <summary>
		/// Вид ссылаемого платежа
		/// </summary>
		[BindableField]
		public TInt Kind
		{
			get { return kind; }
		}

		/// <summary>
		/// Идентификатор ссылаемого платежа
		/// </summary>
		[BindableField]
		public TInt AmountId
		{
			get { return amountId; }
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
		public TInt ChangerId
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
		/// Метка времени
		/// </summary>
		[BindableField]
		public TStamp Stamp
		{
			get { return stamp; }
		}
		#endregion
	}
	#endregion
}

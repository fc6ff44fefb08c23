using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data
{
	#region Daily information
	/// <summary>
	/// A row of XDD_CONNOTATION_DAILY, the value of an extra attribute for one date.
	/// </summary>
	[BindableClass]
	[DatabaseTable("XDD_CONNOTATION_DAILY", "[000_SCROOGE_DATA]")]
	[Serializable]
	public sealed class ConnotationDaily : Entity
	{
		#region Definition
		private TDate	dayDate;
		private TFlag	flag;
		private TStamp	stamp;
		private TMoney	amount;

		/// <summary>
		/// Id, Kind, OwnerId, Code and Info have no doc comments. Their meaning is not stated here.
		/// </summary>
		private TInt	id;
		private TInt	kind;
		private TInt	ownerId;
		private TCode	code;
		private TInfo	info;
		#endregion

		#region Constructors

		/// <summary>
		/// Создает новый экземпляр класса <see cref="ConnotationDaily"/>.
		/// </summary>
		public ConnotationDaily() : 
			base()
		{
			dayDate = new TDate();
			flag = new TFlag();
			stamp = new TStamp();
			amount = new TMoney();
			id = new TInt();
			kind = new TInt();
			ownerId = new TInt();
			code = new TCode();
			info = new TInfo();

			SetupEvents();
		}

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="ConnotationDaily"/> с данными сериализации.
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
		private ConnotationDaily(SerializationInfo info, StreamingContext context) : 
				base(info, context)
		{
			SetupEvents();
		}
		#endregion

		#region Events setup

		/// <summary>
		/// Обслуживающая подпрограмма для событий объекта <see cref="ConnotationDaily"/> класса.
		/// </summary>
		private void SetupEvents()
		{}

		#endregion
		#region Properties

		/// <summary>
		/// Дата
		/// </summary>
		[BindableField]
		public TDate DayDate
		{
			get	{ return dayDate; }
		}
			
		/// <summary>
		/// Признак
		/// </summary>
		[BindableField]
		public TFlag Flag
		{
			get	{ return flag; }
		}
			
		/// <summary>
		/// Системная метка времени
		/// </summary>
		[BindableField]
		public TStamp Stamp
		{
			get	{ return stamp; }
		}
			
		/// <summary>
		/// Сумма
		/// </summary>
		[BindableField]
		public TMoney Amount
		{
			get	{ return amount; }
		}
			
		[BindableField]
		public TInt Id
		{
			get	{ return id; }
		}
			
		[BindableField]
		public TInt Kind
		{
			get	{ return kind; }
		}
			
		[BindableField]
		public TInt OwnerId
		{
			get	{ return ownerId; }
		}
			
		[BindableField]
		public TCode Code
		{
			get	{ return code; }
		}
			
		[BindableField]
		public TInfo Info
		{
			get	{ return info; }
		}
		#endregion
	}
	#endregion
}

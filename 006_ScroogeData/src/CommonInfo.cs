using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data
{
	#region Common info
	/// <summary>
	/// A summary of the current bank and branch, with no table attribute and no SetupEvents call.
	/// </summary>
	[Serializable]
	public sealed class CommonInfo : Entity
	{
		#region Definition
		private TCode	myBankCode;
		private TName	myBankName;
		private TRowId	myBranchId;
		private TName	myBranchName;
		private TFlag	myBranchMode;
		private TFlag	myBranchKind;
		private TName	bossName;
		private TName	keeperName;
		/// <summary>
		/// The property for this field is named with a Cyrillic first letter, so code that looks it
		/// up by the Latin name will not find it.
		/// </summary>
		private TName	crncyChiefName;
		#endregion

		#region Constructors

		/// <summary>
		/// Создает новый экземпляр класса <see cref="CommonInfo"/>.
		/// </summary>
		public CommonInfo() : 
			base()
		{
			myBankCode = new TCode();
			myBankName = new TName();
			myBranchId = new TRowId();
			myBranchName = new TName();
			myBranchMode = new TFlag();
			myBranchKind = new TFlag();
			bossName = new TName();
			keeperName = new TName();
			crncyChiefName = new TName();
		}

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="CommonInfo"/> с данными сериализации.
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
		private CommonInfo(SerializationInfo info, StreamingContext context) : 
				base(info, context)
		{}
		#endregion

		#region Properties
		/// <summary>
		/// Код банка
		/// </summary>
		[BindableField]
		public TCode MyBankCode
		{
			get { return myBankCode; }
		}

		/// <summary>
		/// Наименование банка
		/// </summary>
		[BindableField]
		public TName MyBankName
		{
			get { return myBankName; }
		}

		/// <summary>
		/// Идентификатор филиала
		/// </summary>
		[BindableField]
		public TRowId MyBranchId
		{
			get { return myBranchId; }
		}

		/// <summary>
		/// Наименование филиала
		/// </summary>
		[BindableField]
		public TName MyBranchName
		{
			get { return myBranchName; }
		}

		/// <summary>
		/// Режим банка
		/// </summary>
		[BindableField]
		public TFlag MyBranchMode
		{
			get { return myBranchMode; }
		}

		/// <summary>
		/// Тип банка
		/// </summary>
		[BindableField]
		public TFlag MyBranchKind
		{
			get { return myBranchKind; }
		}

		/// <summary>
		/// Фамилия И.О. 
		/// </summary>
		[BindableField]
		public TName BossName
		{
			get { return bossName; }
		}

		/// <summary>
		/// Фамилия И.О. 
		/// </summary>
		[BindableField]
		public TName KeeperName
		{
			get { return keeperName; }
		}

		/// <summary>
		/// Фамилия И.О. 
		/// </summary>
		[BindableField]
		public TName СrncyChiefName
		{
			get { return crncyChiefName; }
		}
		#endregion
	}
	#endregion
}

/*
 * Holds one pattern record as a bindable entity with twenty typed value fields, each exposed
 * through a read-only property marked BindableField. The public constructor gives every field a
 * fresh empty value object and then calls SetupEvents. The serialization constructor instead hands
 * info and context to the Entity base and then calls SetupEvents. With no setters, callers use the
 * field instances themselves and cannot replace them.
 */
using Lime.Data;
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Xml.Schema;
namespace Scrooge.Data
{
	[Serializable()]
	public class ConnotationPattern : Entity
	{
		/// <summary>
		/// Fields are protected, so derived types can reach them directly; each one pairs with the
		/// getter of the same name in Pascal case.
		/// </summary>
		protected TInt id;
		protected TInt originId;
		protected TInt actionId;
		protected TSmallInt sourceType;
		protected TCode sourceCode;
		protected TInt debitKind;
		protected TCode debitCode;
		protected TSmallInt targetType;
		protected TCode targetCode;
		protected TInt creditKind;
		protected TCode creditCode;
		protected TMoney minValue;
		protected TMoney maxValue;
		protected TTag currencyTag;
		protected TInt deleteFlag;
		protected TStamp stamp;
		protected TDateTime created;
		protected TDateTime changed;
		protected TInt creatorId;
		protected TInt changerId;
		/// <summary>
		/// Every field must be allocated here, because the getters return the field as is and would
		/// otherwise hand out null.
		/// </summary>
		public ConnotationPattern()
		{
			id = new TInt();
			originId = new TInt();
			actionId = new TInt();
			sourceType = new TSmallInt();
			sourceCode = new TCode();
			debitKind = new TInt();
			debitCode = new TCode();
			targetType = new TSmallInt();
			targetCode = new TCode();
			creditKind = new TInt();
			creditCode = new TCode();
			minValue = new TMoney();
			maxValue = new TMoney();
			currencyTag = new TTag();
			deleteFlag = new TInt();
			stamp = new TStamp();
			created = new TDateTime();
			changed = new TDateTime();
			creatorId = new TInt();
			changerId = new TInt();
			SetupEvents();
		}
		/// <summary>
		/// This constructor allocates no fields itself; it passes info and context to the Entity
		/// base, then calls SetupEvents like the public constructor.
		/// </summary>
		protected ConnotationPattern(SerializationInfo info, StreamingContext context) : base(info, context) { SetupEvents(); }
		/// <summary>
		/// Both constructors call this last, so anything placed here runs however the object was
		/// created; the body is empty.
		/// </summary>
		protected void SetupEvents()
		{
		}
		[BindableField]
		public TInt Id {
			get { return id; }
		}
		[BindableField]
		public TInt OriginId {
			get { return originId; }
		}
		[BindableField]
		public TInt ActionId {
			get { return actionId; }
		}
		[BindableField]
		public TSmallInt SourceType {
			get { return sourceType; }
		}
		[BindableField]
		public TCode SourceCode {
			get { return sourceCode; }
		}
		[BindableField]
		public TInt DebitKind {
			get { return debitKind; }
		}
		[BindableField]
		public TCode DebitCode {
			get { return debitCode; }
		}
		[BindableField]
		public TSmallInt TargetType {
			get { return targetType; }
		}
		[BindableField]
		public TCode TargetCode {
			get { return targetCode; }
		}
		[BindableField]
		public TInt CreditKind {
			get { return creditKind; }
		}
		[BindableField]
		public TCode CreditCode {
			get { return creditCode; }
		}
		[BindableField]
		public TMoney MinValue {
			get { return minValue; }
		}
		[BindableField]
		public TMoney MaxValue {
			get { return maxValue; }
		}
		[BindableField]
		public TTag CurrencyTag {
			get { return currencyTag; }
		}
		[BindableField]
		public TInt DeleteFlag {
			get { return deleteFlag; }
		}
		[BindableField]
		public TStamp Stamp {
			get { return stamp; }
		}
		[BindableField]
		public TDateTime Created {
			get { return created; }
		}
		[BindableField]
		public TDateTime Changed {
			get { return changed; }
		}
		[BindableField]
		public TInt CreatorId {
			get { return creatorId; }
		}
		[BindableField]
		public TInt ChangerId {
			get { return changerId; }
		}
	}
}

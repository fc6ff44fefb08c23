/*
 * DocumentStateTerms is a sealed, serializable TermsBase whose bindable, read-only fields carry a
 * document's state. These are a row id and stamp; process, permit and treat flags; a day date;
 * info and note text; sender and receiver ids; and an error number. The process, permit and treat
 * flags and the info and note fields each come with a companion TFlag field named with Mode. The
 * public constructor creates every field empty before wiring events.
 */
namespace Scrooge.Data
{
	using System;
	using Lime.Data;
	
	#region DocumentStateTerms

	[Serializable()]
	public sealed class DocumentStateTerms : TermsBase
	{
		#region Scheme

		private TRowId id;
		private TStamp stamp;
		private TFlag processFlag;
		private TFlag processMode;
		private TFlag permitMode;
		private TFlag permitFlag;
		private TFlag treatMode;
		private TFlag treatFlag;
		private TDate dayDate;
		private TFlag infoMode;
		private TInfo info;
		private TFlag noteMode;
		private TInfo note;
		private TRowId senderId;
		private TRowId receiverId;
		private TInt sysError;

		public DocumentStateTerms()
		{
			id = new TRowId();
			stamp = new TStamp();
			processFlag = new TFlag();
			processMode = new TFlag();
			permitMode = new TFlag();
			permitFlag = new TFlag();
			treatMode = new TFlag();
			treatFlag = new TFlag();
			dayDate = new TDate();
			infoMode = new TFlag();
			info = new TInfo();
			noteMode = new TFlag();
			note = new TInfo();
			senderId = new TRowId();
			receiverId = new TRowId();
			sysError = new TInt();

			// Both constructors call SetupEvents, so anything wired there runs for new and
			// deserialized instances alike; its body is empty.
			SetupEvents();
		}

		private DocumentStateTerms(System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			:
			base(info, context)
		{
			// Creates no fields itself and goes straight to the same SetupEvents step.
			SetupEvents();
		}

		private void SetupEvents()
		{
		}

		[BindableField]
		public TRowId Id
		{
			get { return id; }
		}

		[BindableField]
		public TStamp Stamp
		{
			get { return stamp; }
		}

		[BindableField]
		public TFlag ProcessFlag
		{
			get { return processFlag; }
		}

		[BindableField]
		public TFlag ProcessMode
		{
			get { return processMode; }
		}

		[BindableField]
		public TFlag PermitMode
		{
			get { return permitMode; }
		}

		[BindableField]
		public TFlag PermitFlag
		{
			get { return permitFlag; }
		}

		[BindableField]
		public TFlag TreatMode
		{
			get { return treatMode; }
		}

		[BindableField]
		public TFlag TreatFlag
		{
			get { return treatFlag; }
		}

		[BindableField]
		public TDate DayDate
		{
			get { return dayDate; }
		}

		[BindableField]
		public TFlag InfoMode
		{
			get { return infoMode; }
		}

		[BindableField]
		public TInfo Info
		{
			get { return info; }
		}

		[BindableField]
		public TFlag NoteMode
		{
			get { return noteMode; }
		}

		[BindableField]
		public TInfo Note
		{
			get { return note; }
		}

		[BindableField]
		public TRowId SenderId
		{
			get { return senderId; }
		}

		[BindableField]
		public TRowId ReceiverId
		{
			get { return receiverId; }
		}

		[BindableField]
		public TInt SysError
		{
			get { return sysError; }
		}

		#region flag modes

		/// <summary>
		/// Because of [Flags], RemoveValue is zero, which is what remains when neither of the other
		/// bits is set. SetValue and AbsoluteValue are separate bits and can be combined.
		/// </summary>
		[Flags]
		public enum FlagMode : uint
		{
			RemoveValue				= 0x0000,
			SetValue				= 0x0001,
			AbsoluteValue			= 0x0002,
		}

		#endregion

		#endregion
	}

	#endregion
}

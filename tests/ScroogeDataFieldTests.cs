/*
 * Tests the typed fields: how a client value converts to its SQL value and back, and the limits on
 * strings and binary values. It also covers the unset (null) state, the order of the change
 * events, and binary serialization, which keeps values and sizes but not handlers. TAccountCode is
 * tested for its stored and display forms and for its key check. RoundTrip is shared with
 * ScroogeDataEntityTests to copy objects through BinaryFormatter.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Lime.Data;
using Scrooge.Data;
using Xunit;

namespace Tests
{
	/// <summary>
	/// S4 and S5: the typed fields, their null, conversion, event and serialization rules, and
	/// TAccountCode.
	/// </summary>
	public class ScroogeDataFieldTests
	{
		/// <summary>
		/// Serializes into memory and deserializes, which yields a deep copy with no shared
		/// references.
		/// </summary>
		internal static T RoundTrip<T>(T obj)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			MemoryStream stream = new MemoryStream();
			formatter.Serialize(stream, obj);
			// The stream must be rewound to the start before it is read back.
			stream.Position = 0;
			return (T)formatter.Deserialize(stream);
		}

		[Fact]
		public void FieldsConvertBetweenClientAndSqlForms()
		{
			DateTime day = new DateTime(2024, 3, 15, 13, 5, 30, 900);
			TDate date = new TDate(day);
			// TDate stores the date's OLE Automation day number minus 2, and drops the time of
			// day. A SqlValue of 0 is therefore 1 Jan 1900.
			Assert.Equal((int)day.Date.ToOADate() - 2, date.SqlValue);
			date.SqlValue = 0;
			Assert.Equal(new DateTime(1900, 1, 1), date.Value);

			TTime time = new TTime(day);
			// TTime stores seconds since midnight and drops milliseconds: 13:05:30 gives 13·3600 +
			// 5·60 + 30 = 47130.
			Assert.Equal(47130, time.SqlValue);
			time.SqlValue = 60;
			Assert.Equal(new DateTime(1, 1, 1, 0, 1, 0), time.Value);

			TPercent percent = new TPercent(12.34567m);
			// TPercent stores the value × 10^4, truncated: 12.34567 becomes 123456, not 123457.
			Assert.Equal(123456, percent.SqlValue);
			percent.SqlValue = 125000;
			Assert.Equal(12.5m, percent.Value);

			TShare share = new TShare(0.25m);
			// TShare stores the value × 10^6, so 0.25 becomes 250000 and 1 becomes 0.000001.
			Assert.Equal(250000, share.SqlValue);
			share.SqlValue = 1;
			Assert.Equal(0.000001m, share.Value);

			Assert.Equal(1.5m, new TMoney(1.5m).SqlValue);
			// String fields bind as nvarchar, so Cyrillic text reaches the server whole.
			Assert.Equal(System.Data.DbType.String, new TName("Київ").DbType);
			Assert.Equal(day, new TDateTime(day).SqlValue);

			// The untyped SqlValue converts what a data row holds to the field's own type.
			TFieldBase number = new TSmallInt();
			number.SqlValue = 7;
			Assert.Equal((short)7, ((TSmallInt)number).Value);
			Assert.Throws<OverflowException>(() => number.SqlValue = 40000);
			Assert.Throws<OverflowException>(() => ((TFieldBase)new TTinyInt()).SqlValue = -1);
			TFieldBase money = new TMoney();
			money.SqlValue = 3;
			Assert.Equal(3m, ((TMoney)money).Value);

			// The indexer is true only when every bit of the mask is set. 5 is 4|1, so [4] is true
			// but [6] (4|2) is false. Setting 2 and clearing 1 leaves 4|2 = 6.
			TFlag flag = new TFlag(5);
			Assert.True(flag[4]);
			Assert.False(flag[6]);
			flag[2] = true;
			flag[1] = false;
			Assert.Equal(6, flag.Value);
		}

		[Fact]
		public void StringFieldsTrimAndKeepTheirLengths()
		{
			// Trailing spaces are trimmed off.
			Assert.Equal("ab", new TString("ab  ").Value);
			// Code, name, info, tag and note fields take TString's default: no length limit.
			foreach (TString unlimited in new TString[] { new TCode(), new TName(), new TInfo(), new TTag(), new TNote() })
			{
				unlimited.Value = new string('x', 500);
				Assert.Equal(500, unlimited.Value.Length);
			}
			// The limits are 128 for TSysName and 3 for TString(3). The trailing space is trimmed
			// before the length check, so the exact limit plus a space fits. One more character
			// throws IndexOutOfRangeException.
			TString[] fields = { new TSysName(), new TString(3) };
			int[] lengths = { 128, 3 };
			for (int i = 0; i < fields.Length; i++)
			{
				fields[i].Value = new string('x', lengths[i]) + " ";
				Assert.Equal(lengths[i], fields[i].Value.Length);
				Assert.Throws<IndexOutOfRangeException>(() => fields[i].Value = new string('x', lengths[i] + 1));
				Assert.Equal(lengths[i], fields[i].Size);
			}
		}

		[Fact]
		public void BinaryFieldsKeepFixedOrFollowedLength()
		{
			// TStamp pads to 8 bytes in FixedLengthValue, while SqlValue keeps the 3 bytes given.
			// 9 bytes is refused, and the old value stays.
			TStamp stamp = new TStamp(new byte[] { 1, 2, 3 });
			Assert.Equal(new byte[] { 1, 2, 3, 0, 0, 0, 0, 0 }, stamp.FixedLengthValue);
			Assert.Throws<IndexOutOfRangeException>(() => stamp.SqlValue = new byte[9]);
			Assert.Equal(new byte[] { 1, 2, 3 }, stamp.SqlValue);
			Assert.Throws<IndexOutOfRangeException>(() => new TSign().SqlValue = new byte[256]);

			// TBinary has no fixed size: Size follows the 300 bytes it was given.
			TBinary binary = new TBinary();
			binary.SqlValue = new byte[300];
			Assert.Equal(300, binary.Size);
		}

		[Fact]
		public void UnsetFieldsHoldNull()
		{
			// An unset field has IsValue false and a null SqlValue. Reading Value throws
			// NullReferenceException.
			TInt number = new TInt();
			Assert.False(number.IsValue);
			Assert.Null(((TFieldBase)number).SqlValue);
			Assert.Throws<NullReferenceException>(() => number.Value);

			// Zero is a value, not null.
			number.Value = 0;
			Assert.True(number.IsValue);
			number.SetNull();
			Assert.False(number.IsValue);

			TString text = new TString("a");
			// Assigning null to a string, or a null SqlValue to an account code, unsets the field.
			text.Value = null;
			Assert.False(text.IsValue);
			TAccountCode code = new TAccountCode("26001123456789");
			((TFieldBase)code).SqlValue = null;
			Assert.False(code.IsValue);
		}

		[Fact]
		public void ChangesRaiseChangingThenChanged()
		{
			// ValueChanging runs before the change and sees the old value, the new value and
			// whether one is present. ValueChanged runs after the change.
			TInt number = new TInt(1);
			string log = "";
			number.ValueChanging += (sender, e) =>
			{
				log += string.Format("changing {0}->{1} {2};", number.IsValue ? number.Value.ToString() : "null", e.Value, e.IsPresent);
				if (e.IsPresent && (int)e.Value < 0)
					throw new ArgumentOutOfRangeException();
			};
			number.ValueChanged += field => log += string.Format("changed {0};", field.SqlValue);

			number.Value = 2;
			// Setting the same value again raises no events.
			number.Value = 2;
			// The throw from ValueChanging cancels the change. The value stays 2, and ValueChanged
			// is not raised.
			Assert.Throws<ArgumentOutOfRangeException>(() => number.Value = -1);
			// SetNull raises ValueChanging with IsPresent false and an empty value, then
			// ValueChanged with a null SqlValue. This gives the last two log entries.
			number.SetNull();
			Assert.Equal("changing 1->2 True;changed 2;changing 2->-1 True;changing 2-> False;changed ;", log);

			// Binary fields compare by content, so an equal array is no change.
			TStamp stamp = new TStamp(new byte[] { 1 });
			stamp.ValueChanged += field => log = "stamp changed";
			stamp.SqlValue = new byte[] { 1 };
			Assert.NotEqual("stamp changed", log);
		}

		[Fact]
		public void FieldsSurviveSerializationWithoutHandlers()
		{
			DateTime day = new DateTime(2024, 3, 15, 13, 5, 30);
			// One instance of every field type, each with a value, checked in the same loop.
			TFieldBase[] fields = {
				new TString(5, "abc"), new TCode("C"), new TName("N"), new TInfo("I"), new TTag("T"), new TNote("No"),
				new TSysName("S"), new TAccountCode("26001123456789"), new TInt(-3), new TSmallInt(4), new TTinyInt(5),
				new TFlag(6), new TRowId(7), new TMoney(8.25m), new TPercent(9.5m), new TShare(0.125m), new TDate(day),
				new TTime(day), new TDateTime(day), new TBinary(new byte[] { 1, 2 }), new TBinary255(new byte[] { 3 }),
				new TSign(new byte[] { 4 }), new TBinary128(new byte[] { 5 }), new TBinary64(new byte[] { 6 }),
				new TBinary16(new byte[] { 7 }), new TStamp(new byte[] { 8 }) };
			foreach (TFieldBase field in fields)
			{
				bool called = false;
				// The handler is attached before the copy, and the copy's SetNull never calls it,
				// which shows that handlers are not serialized.
				field.ValueChanged += f => called = true;
				TFieldBase copy = RoundTrip(field);
				Assert.IsType(field.GetType(), copy);
				Assert.Equal(field.SqlValue, copy.SqlValue);
				Assert.Equal(field.Size, copy.Size);

				copy.SetNull();
				Assert.False(called);
				Assert.False(RoundTrip(copy).IsValue);
			}
			// The length limit of 5 survives the copy, so six characters throw.
			Assert.Throws<IndexOutOfRangeException>(() => ((TString)RoundTrip(fields[0])).Value = "abcdef");
			// A copied TDate keeps only the date part.
			Assert.Equal(day.Date, RoundTrip(new TDate(day)).Value);
		}

		[Fact]
		public void AccountCodeKeepsStoredAndDisplayForms()
		{
			// The stored form moves the fifth character, the key, to the end of the account: 2600
			// 1 123456789 becomes 2600 123456789 1.
			TAccountCode code = new TAccountCode("26001123456789.01");
			Assert.Equal("26001234567891.01", code.SqlValue);
			// The stored form also pads with spaces. Reading it back puts the final key 5 into the
			// fifth position, giving "2600512345". WriteAccount turns that back into the stored
			// form.
			code.SqlValue = "2600    123455";
			Assert.Equal("2600512345", code.Value);
			Assert.Equal("2600    123455", TAccountCode.WriteAccount("2600512345"));
		}

		[Fact]
		public void AccountCodeKeyIsChecked()
		{
			char key;
			// The fifth character is a placeholder, and GetAccKey computes '8' for it. A letter in
			// the bank code gives InvBankCode. "2909" is too short to hold a key and gives
			// InvAccCode.
			Assert.Equal(AccCodeCheckResult.OK, TAccountCode.GetAccKey("300465", "2909?00001", out key));
			Assert.Equal('8', key);
			Assert.Equal(AccCodeCheckResult.InvBankCode, TAccountCode.GetAccKey("30046A", "29095", out key));
			Assert.Equal(AccCodeCheckResult.InvAccCode, TAccountCode.GetAccKey("300465", "2909", out key));

			// For this account the correct key is 0, so the same account with 1 gives InvKey.
			Assert.Equal(AccCodeCheckResult.OK, TAccountCode.CheckAccCode("300465", "26000123456789"));
			Assert.Equal(AccCodeCheckResult.InvKey, TAccountCode.CheckAccCode("300465", "26001123456789"));
			string valid;
			// The out overload also returns the account with the correct key put in place, 3 here.
			Assert.Equal(AccCodeCheckResult.InvKey, TAccountCode.CheckAccCode("300465", "2600x123", out valid));
			Assert.Equal("26003123", valid);
			string code = " 2924xABC ";
			// The ref overload trims the spaces and writes the computed key 7 into the fifth
			// position.
			Assert.Equal(AccCodeCheckResult.OK, TAccountCode.GetAccKey("322001", ref code));
			Assert.Equal("29247ABC", code);
		}
	}
}

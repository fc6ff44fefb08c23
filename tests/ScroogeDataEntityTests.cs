/*
 * Tests the Client and Document code helpers and the checks Currency makes on its fields. It also
 * covers entity binary serialization, cloning, key matching and EntityCache lookups. It checks how
 * the typed fields of ConnotationSetDataset rows stay in step with their columns, and the masks
 * and field names that RefferParamTypeTool gives. RoundTrip comes from ScroogeDataFieldTests
 * through using static and copies an object by binary serialization. AddRow and Table at the end
 * create rows of a given kind and reach the typed table.
 */
using System;
using Lime.Data;
using Scrooge.Data;
using Xunit;
using static Tests.ScroogeDataFieldTests;

namespace Tests
{
	/// <summary>
	/// S6-S11: Client and Document helpers, entities and terms, EntityCache,
	/// ConnotationSetDataset and RefferParamTypeTool.
	/// </summary>
	public class ScroogeDataEntityTests
	{
		[Fact]
		public void ClientStateCodeKeyAndTypeFlags()
		{
			// The last character is replaced by the computed key, so the input's last digit never
			// affects the result. "00032120" becomes "00032129".
			Assert.Equal("00032129", Client.GetStateKey("00032120"));
			Assert.Equal("35000004", Client.GetStateKey("35000000"));
			// A first remainder of 10 takes the second weights.
			Assert.Equal("10000062", Client.GetStateKey("10000060"));
			Assert.Equal("30000005", Client.GetStateKey("30000000"));
			bool valid;
			// A code containing a letter comes back unchanged, with valid set to false.
			Assert.Equal("1234567A", Client.GetStateKey("1234567A", out valid));
			Assert.False(valid);
			string code = "00032120";
			// CheckStateKey writes the corrected code back through ref and returns false if the
			// code changed. The second call on the corrected code therefore returns true.
			Assert.False(Client.CheckStateKey(ref code));
			Assert.Equal("00032129", code);
			Assert.True(Client.CheckStateKey(ref code));

			// Every client type, resident or not, maps to a flag and back to the same pair, so
			// GetStateFlag and GetClientType undo each other over the whole enum.
			foreach (Client.ClientType type in Enum.GetValues(typeof(Client.ClientType)))
				foreach (bool resident in new[] { true, false })
				{
					Client.ClientStateFlag flag;
					Assert.True(Client.GetStateFlag(type, resident, out flag));
					Client.ClientType typeBack;
					bool residentBack;
					Assert.True(Client.GetClientType(flag, out typeBack, out residentBack));
					Assert.Equal(type, typeBack);
					Assert.Equal(resident, residentBack);
				}
			Client.ClientType t;
			bool r;
			// Two type flags combined map to no single type.
			Assert.False(Client.GetClientType(Client.ClientStateFlag.ROutfit | Client.ClientStateFlag.RBank, out t, out r));

			// A code of all zeros is NotSetted. Nine digits followed by a space is TradeUnion.
			Assert.Equal(Client.StateCodeType.NotSetted, Client.GetStateCodeType("000000000"));
			Assert.Equal(Client.StateCodeType.TradeUnion, Client.GetStateCodeType("123456789 "));
			string message;
			// Which lengths are accepted depends on the flag. Ten digits pass for NPersone but
			// fail for ROutfit. Eight digits fail for RPrivKeeper, yet pass for RBank combined
			// with RPersone. Five digits, or a letter, fail for RBank.
			Assert.True(Client.CheckStateCode("1234567890", Client.ClientStateFlag.NPersone, out message));
			Assert.False(Client.CheckStateCode("1234567890", Client.ClientStateFlag.ROutfit, out message));
			Assert.False(Client.CheckStateCode("12345678", Client.ClientStateFlag.RPrivKeeper, out message));
			Assert.False(Client.CheckStateCode("99999", Client.ClientStateFlag.RBank, out message));
			Assert.False(Client.CheckStateCode("12A45678", Client.ClientStateFlag.RBank, out message));
			Assert.StartsWith("Неправильное заполнение кода ОКПО", message);
			Assert.True(Client.CheckStateCode("12345678", Client.ClientStateFlag.RBank | Client.ClientStateFlag.RPersone, out message));
		}

		[Fact]
		public void DocumentCodeHelpers()
		{
			// The view code is cut at the first backslash or slash, and a code with neither comes
			// back whole.
			Assert.Equal("2600", Document.Code2ViewCode(@"2600\1"));
			Assert.Equal("2600", Document.Code2ViewCode("2600/1"));
			Assert.Equal("2600", Document.Code2ViewCode("2600"));
			// Spaces and the part from the point onward are dropped. A letter in the code gives
			// null.
			Assert.Equal("2600123", Document.Account2InitialAccount(" 2600123 .01"));
			Assert.Null(Document.Account2InitialAccount("26A0"));
		}

		[Fact]
		public void CurrencyRejectsNonPositiveRatesAndShares()
		{
			// The original, its serialized copy and its clone are all checked, which shows that
			// the range rules survive both kinds of copy.
			Currency made = new Currency();
			made.RateFactor.Value = 100;
			made.MinShare.Value = 0.5m;
			foreach (Currency currency in new[] { made, RoundTrip(made), (Currency)made.Clone() })
			{
				// A rejected value throws and leaves the field as it was. RateFactor stays 100,
				// and RatePieces stays unset.
				Assert.Throws<ArgumentOutOfRangeException>(() => currency.RateFactor.Value = 0);
				Assert.Equal(100, currency.RateFactor.Value);
				Assert.Throws<ArgumentOutOfRangeException>(() => currency.RatePieces.Value = -1);
				Assert.False(currency.RatePieces.IsValue);
				Assert.Throws<ArgumentOutOfRangeException>(() => currency.MinShare.Value = 0);
				Assert.Throws<ArgumentOutOfRangeException>(() => currency.MaxShare.Value = -0.1m);
				// Any positive share is accepted, however small.
				currency.MaxShare.Value = 0.0001m;
				// SetNull is allowed even though a zero value is refused.
				currency.RateFactor.SetNull();
				Assert.False(currency.RateFactor.IsValue);
			}
		}

		[Fact]
		public void EntitiesSurviveSerialization()
		{
			// Fields declared by the base class of the entity come back too.
			CtlDoc doc = new CtlDoc();
			doc.Id.Value = 3;
			doc.Name.Value = "Контроль";
			// Id and Name come back. Tag was never set and comes back unset.
			CtlDoc docCopy = RoundTrip(doc);
			Assert.Equal(3, docCopy.Id.Value);
			Assert.Equal("Контроль", docCopy.Name.Value);
			Assert.False(docCopy.Tag.IsValue);

			Currency currency = new Currency();
			currency.Tag.Value = "USD";
			currency.MaxShare.Value = 1.5m;
			Currency currencyCopy = RoundTrip(currency);
			Assert.Equal("USD", currencyCopy.Tag.Value);
			Assert.Equal(1.5m, currencyCopy.MaxShare.Value);
			// The copy holds its own field objects, not references shared with the original.
			Assert.NotSame(currency.Tag, currencyCopy.Tag);

			// ConnotationSet writes only its own entries: the dataset, Mode and Id.
			ConnotationSet set = new ConnotationSet();
			// The Update mode reads back as 3. The test never assigns Id, yet the copy reports
			// 261.
			set.Mode.Value = (int)ConnotationSet.ConnotationSetMode.Update;
			AddRow(set.Connotations, ConnotationList.KindValues.cfIndex).Flag.Value = 77;
			ConnotationSet setCopy = RoundTrip(set);
			Assert.Equal(3, setCopy.Mode.Value);
			Assert.Equal(261, setCopy.Id.Value);
			ConnotationSetDataset.ConnotationSetItem row = Table(setCopy.Connotations)[0];
			Assert.Equal(1, setCopy.Connotations.ConnotationSet.Rows.Count);
			// For a cfIndex row, Value is a TInt tied to the Flag column, so the 77 written to
			// Flag reads back through Value.
			Assert.Equal(77, ((TInt)row.Value).Value);
		}

		[Fact]
		public void EqualsOnKeysNeedsOneKeyFullySetInTheTemplate()
		{
			// Client matches a template on a complete key: either No together with GroupCode, or
			// Code alone.
			Client client = new Client();
			client.Id.Value = 1;
			client.Code.Value = "K1";
			client.No.Value = 5;
			client.GroupCode.Value = "G";

			Client template = new Client();
			Assert.False(client.EqualsOnKeys(template));
			template.No.Value = 5;
			// No alone is not a complete key.
			Assert.False(client.EqualsOnKeys(template));
			template.GroupCode.Value = "G";
			Assert.True(client.EqualsOnKeys(template));
			template.GroupCode.Value = "H";
			// A differing GroupCode breaks the No and GroupCode key.
			Assert.False(client.EqualsOnKeys(template));
			template.Code.Value = "K1";
			// Setting Code completes a second key, so the match holds even though GroupCode still
			// differs.
			Assert.True(client.EqualsOnKeys(template));
			// A key field set in the template but not in the entity does not match.
			Assert.False(new Client().EqualsOnKeys(template));
			// An entity without keys never matches.
			Assert.False(new Bank().EqualsOnKeys(new Bank()));
		}

		[Fact]
		public void CloneHoldsCopiesOfTheFields()
		{
			Currency currency = new Currency();
			currency.Id.Value = 840;
			// The byte array of Stamp is compared by content after the clone.
			currency.Stamp.SqlValue = new byte[] { 1, 2 };
			Currency clone = (Currency)currency.Clone();
			Assert.Equal(840, clone.Id.Value);
			Assert.Equal(new byte[] { 1, 2 }, clone.Stamp.SqlValue);
			// Changing the clone's Id leaves the original at 840.
			clone.Id.Value = 978;
			Assert.Equal(840, currency.Id.Value);

			ConnotationSet set = new ConnotationSet();
			AddRow(set.Connotations, ConnotationList.KindValues.cfMoney).Amount.Value = 2.5m;
			ConnotationSet setClone = (ConnotationSet)set.Clone();
			Assert.Equal(1, setClone.Connotations.ConnotationSet.Rows.Count);
			Assert.Equal(2.5m, Table(setClone.Connotations)[0].Amount.Value);
			// The clone has its own dataset with the copied row, not the original's instance.
			Assert.NotSame(set.Connotations, setClone.Connotations);
		}

		[Fact]
		public void EntityCacheFindsByKeyTemplate()
		{
			EntityCache cache = new EntityCache();
			Currency usd = new Currency();
			usd.Id.Value = 840;
			usd.Tag.Value = "USD";
			// The cache keeps a copy. Changing Name on usd after caching does not show in the
			// cached entity.
			cache.SetEntity(usd);
			usd.Name.Value = "changed after caching";

			Currency byTag = new Currency();
			byTag.Tag.Value = "USD";
			Currency found = (Currency)cache.GetEntity(byTag);
			Assert.Equal(840, found.Id.Value);
			Assert.False(found.Name.IsValue);
			// Changing the returned entity does not change the cache either, so each lookup hands
			// out a separate copy.
			found.Id.Value = 1;
			Assert.Equal(840, ((Currency)cache.GetEntity(byTag)).Id.Value);

			// The same keys replace the cached entity.
			cache.SetEntity(usd);
			Assert.Equal("changed after caching", ((Currency)cache.GetEntity(byTag)).Name.Value);
			// A Client with the same Id is stored apart from the Currency. Clear by type removes
			// only Currency, and Clear() removes everything.
			Client client = new Client();
			client.Id.Value = 840;
			cache.SetEntity(client);
			cache.Clear(typeof(Currency));
			Assert.Null(cache.GetEntity(byTag));
			Assert.NotNull(cache.GetEntity(client));
			cache.Clear();
			Assert.Null(cache.GetEntity(client));
		}

		[Fact]
		public void ConnotationRowsKeepTypedFieldsInStep()
		{
			ConnotationSetDataset ds = new ConnotationSetDataset();
			ConnotationSetDataset.ConnotationSetItem row = AddRow(ds, ConnotationList.KindValues.cfMoney);
			// The kind decides the value type: cfMoney gives TMoney.
			Assert.Equal(typeof(TMoney), row.Type);

			// Field to row.
			((TMoney)row.Value).Value = 12.5m;
			Assert.Equal(12.5m, row["Amount"]);
			row.ValueId.Value = 9;
			Assert.Equal(9, row["ValueId"]);
			row.Code.Value = "AB";
			Assert.Equal("AB", row["Code"]);
			row.Amount.SetNull();
			Assert.True(row.IsNull("Amount"));

			// Row to every field that shares the column.
			row["Amount"] = 3.5m;
			Assert.Equal(3.5m, row.Amount.Value);
			row["Flag"] = 2;
			Assert.Equal(2, row.Flag.Value);
			row.Kind = ConnotationList.KindValues.cfDate;
			// Changing the kind reads the existing column data in the new type. Flag is 2, and a
			// TDate SqlValue of 2 is two days after 1 Jan 1900, which is 3 Jan.
			Assert.Equal(new DateTime(1900, 1, 3), ((TDate)row.Value).Value);
			row.Type = typeof(TPercent);
			// Amount holds 3.5, and TPercent stores its value scaled by 10^4, so 3.5 reads as
			// 0.00035.
			Assert.Equal(0.00035m, ((TPercent)row.Value).Value);

			// An account code and a long info fit the fields that share their columns, so later
			// field changes still reach the row.
			row.Kind = ConnotationList.KindValues.cfAccount;
			((TAccountCode)row.Value).Value = "26001123456789";
			// The Code column holds the account in WriteAccount's stored form, not in the form
			// that was entered.
			Assert.Equal(TAccountCode.WriteAccount("26001123456789"), row["Code"]);
			row.Info.Value = new string('i', 100);
			row.Amount.Value = 7;
			Assert.Equal(7m, row["Amount"]);
			row.Code.SetNull();
			Assert.True(row.IsNull("Code"));

			// A row that comes with its ids keeps them, and its id fields read them.
			ConnotationSetDataset.ConnotationSetItem loaded = (ConnotationSetDataset.ConnotationSetItem)ds.ConnotationSet.NewRow();
			loaded["ValueId"] = 5;
			loaded["OwnerId"] = 6;
			ds.ConnotationSet.Rows.Add(loaded);
			Assert.Equal(5, loaded["ValueId"]);
			Assert.Equal(6, loaded.OwnerId.Value);

			// A true IsValue is stored as 1.
			row.IsValue = true;
			Assert.Equal(1, row["IsValue"]);
			row.ParamCode = "small#X";
			Assert.True(row.IsExternal);
			// cfNone is not a primitive type, so reading Value throws ComplexTypeValueException.
			row.Kind = ConnotationList.KindValues.cfNone;
			Assert.False(row.IsTypePrimitive);
			Assert.Throws<ComplexTypeValueException>(() => row.Value);
		}

		[Fact]
		public void RefferParamTypeToolGivesMaskAndField()
		{
			// Each flag has its own mask. TNone falls to the "C400" mask.
			Assert.Equal("C32", RefferParamTypeTool.GetMask(RefferParamTypeFlags.TCode));
			Assert.Equal("C4", RefferParamTypeTool.GetMask(RefferParamTypeFlags.TTag));
			Assert.Equal("D10", RefferParamTypeTool.GetMask(RefferParamTypeFlags.TDate));
			Assert.Equal("C400", RefferParamTypeTool.GetMask(RefferParamTypeFlags.TNone));
			// The field name is the shared column the type is stored in. TTime goes to Flag,
			// matching its integer count of seconds, and TPercent goes to Amount.
			Assert.Equal("Flag", RefferParamTypeTool.GetFieldNameByTypeFlag(RefferParamTypeFlags.TTime));
			Assert.Equal("Amount", RefferParamTypeTool.GetFieldNameByTypeFlag(RefferParamTypeFlags.TPercent));
			Assert.Equal("Info", RefferParamTypeTool.GetFieldNameByTypeFlag(RefferParamTypeFlags.TName));
			Assert.Equal("Code", RefferParamTypeTool.GetFieldNameByTypeFlag(RefferParamTypeFlags.TAccount));
			// The field name is a RefferParam property of the field type the mask describes.
			Assert.IsType<TName>(typeof(RefferParam).GetProperty("Name").GetValue(new RefferParam(), null));
			Assert.IsType<TInfo>(typeof(RefferParam).GetProperty(
				RefferParamTypeTool.GetFieldNameByTypeFlag(RefferParamTypeFlags.TInfo)).GetValue(new RefferParam(), null));
		}

		/// <summary>
		/// Casts the dataset's table to the typed table, so that indexing it returns
		/// ConnotationSetItem rows.
		/// </summary>
		static ConnotationSetDataset.ConnotationSetDataTable Table(ConnotationSetDataset ds)
		{
			return (ConnotationSetDataset.ConnotationSetDataTable)ds.ConnotationSet;
		}

		/// <summary>
		/// Sets the kind on a new detached row, adds the row to the table, and returns it so the
		/// caller can set a field in the same expression.
		/// </summary>
		static ConnotationSetDataset.ConnotationSetItem AddRow(ConnotationSetDataset ds, ConnotationList.KindValues kind)
		{
			ConnotationSetDataset.ConnotationSetItem row = (ConnotationSetDataset.ConnotationSetItem)ds.ConnotationSet.NewRow();
			row.Kind = kind;
			ds.ConnotationSet.Rows.Add(row);
			return row;
		}
	}
}

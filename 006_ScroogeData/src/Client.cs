/*
 * Client is a serializable Entity whose typed, bindable fields describe one client row. It also
 * holds static helpers that validate the client's state code and client state flag. The public
 * constructor creates each field empty and the properties are read-only, so callers change values
 * through the field objects rather than by replacing them. GetStateKey computes a check digit for
 * 8-digit codes, and CheckStateKey compares a code against it and rewrites it. GetClientType and
 * GetStateFlag translate between a single-bit ClientStateFlag and a ClientType plus residency, and
 * CheckStateCode combines GetStateCodeType with GetClientType to reject a code length that does
 * not fit the client type.
 */
namespace Scrooge.Data
{
	using System;
	using Lime.Data;

	#region Client

	[Serializable()]
	public class Client : Entity
	{
		#region Scheme

		protected TInt id;
		protected TInt branchId;
		protected TCode code;
		protected TName name;
		protected TCode stateCode;
		protected TInt userId;
		protected TNote note;
		protected TInt stateFlag;
		protected TInt deleteFlag;
		protected TInt started;
		protected TCode ctrls;
		protected TStamp stamp;
		protected TDateTime created;
		protected TDateTime changed;
		protected TInt creatorId;
		protected TInt changerId;
		protected TInt groupId;
		protected TCode groupCode;
		protected TInt no;
		protected TTinyInt status;

        /// <summary>
        /// Matched by GetStateCodeType before any length check. Otherwise the nine-zero value would
        /// be classed as a 9-digit code and the five-character one as Invalid.
        /// </summary>
        public static readonly string StateCodeNotSetted = "000000000";
        public static readonly string StateCodeUnknown = "99999";

        /// <summary>
        /// Returned by GetStateCodeType. Outfit, TradeUnion and Persone follow from an all-digit
        /// length of 8, 9 and 10. NotSetted and Unknown come from an exact match with the two
        /// constants above, and Invalid from anything else.
        /// </summary>
        public enum StateCodeType
        {
            Invalid = 0,

            Outfit = 1,			//Код предприятия
            TradeUnion = 2,		//Код банка
            Persone = 3,		//Код физ.лица
            NotSetted = 4,		//Код не установлен
            Unknown = 5,		//Код не известен

        }

		/// <summary>
		/// Every field gets its own fresh instance, so the read-only properties below never return
		/// null on a newly built client.
		/// </summary>
		public Client()
		{
			id = new TInt();
			branchId = new TInt();
			code = new TCode();
			name = new TName();
			stateCode = new TCode();
			userId = new TInt();
			note = new TNote();
			stateFlag = new TInt();
			deleteFlag = new TInt();
			started = new TInt();
			ctrls = new TCode();
			stamp = new TStamp();
			created = new TDateTime();
			changed = new TDateTime();
			creatorId = new TInt();
			changerId = new TInt();
			groupId = new TInt();
			groupCode = new TCode();
			no = new TInt();
			status = new TTinyInt();
		}

		/// <summary>
		/// Assigns no fields itself; it only hands the serialized data to the base constructor.
		/// </summary>
		protected Client(System.Runtime.Serialization.SerializationInfo info,
			System.Runtime.Serialization.StreamingContext context)
			:
			base(info, context)
		{
		}

		/// <summary>
		/// Registers four keys with AddKey: Id alone, Code alone, No combined with GroupId, and No
		/// combined with GroupCode.
		/// </summary>
		protected override void SetupKeys()
		{
			AddKey("Id");
			AddKey("Code");
			AddKey("No", "GroupId");
			AddKey("No", "GroupCode");
		}

		[BindableField]
		public TInt Id
		{
			get { return id; }
		}

		[BindableField]
		public TInt BranchId
		{
			get { return branchId; }
		}

		[BindableField]
		public TCode Code
		{
			get { return code; }
		}

		[BindableField]
		public TName Name
		{
			get { return name; }
		}

		[BindableField]
		public TCode StateCode
		{
			get { return stateCode; }
		}

		[BindableField]
		public TInt UserId
		{
			get { return userId; }
		}

		[BindableField]
		public TNote Note
		{
			get { return note; }
		}

		[BindableField]
		public TInt StateFlag
		{
			get { return stateFlag; }
		}

		[BindableField]
		public TInt DeleteFlag
		{
			get { return deleteFlag; }
		}

		[BindableField]
		public TInt Started
		{
			get { return started; }
		}

		[BindableField]
		public TCode Ctrls
		{
			get { return ctrls; }
		}

		[BindableField]
		public TStamp Stamp
		{
			get { return stamp; }
		}

		[BindableField]
		public TDateTime Created
		{
			get { return created; }
		}

		[BindableField]
		public TDateTime Changed
		{
			get { return changed; }
		}

		[BindableField]
		public TInt CreatorId
		{
			get { return creatorId; }
		}

		[BindableField]
		public TInt ChangerId
		{
			get { return changerId; }
		}

		[BindableField]
		public TInt GroupId
		{
			get { return groupId; }
		}

		[BindableField]
		public TCode GroupCode
		{
			get { return groupCode; }
		}

		[BindableField]
		public TInt No
		{
			get { return no; }
		}

		[BindableField]
		public TTinyInt Status
		{
			get { return status; }
		}

		#endregion

		#region методы для работы с ОКПО и типом клиента

		//контрольная сумма для кода предприятия
        public static string GetStateKey(string stateCode)
        {
            // The validity flag from the two-argument overload is discarded, so callers get only
            // the resulting string.
            bool b;
            return GetStateKey(stateCode, out b);
        }

        /// <summary>
        /// Контрольная сумма кода ОКПО.
        /// </summary>
        /// <param name="stateCode">Код ОКПО</param>
        /// <param name="isValidStateCode">Код ОКПО состоит из 8, 9 или 10 цифр</param>
        /// <returns></returns>
        public static string GetStateKey(string stateCode, out bool isValidStateCode)
        {
            const string keyInvestDiv1 = "1234567";
            const string keyInvestDiv2 = "3456789";
            
            const string keyDeviceDiv1 = "7123456";
            const string keyDeviceDiv2 = "9345678";
            string key;
            int n, key8 = 0;

            // A null code becomes empty, fails the length test and is returned as an empty string.
            // Otherwise trailing spaces are cut before the code is measured.
            if (stateCode == null) stateCode = "";
            else stateCode = stateCode.TrimEnd(); //Обрезаем пробелы

            // Valid means 8, 9 or 10 characters, each passing Char.IsNumber; one failing character
            // is enough to stop the scan.
            isValidStateCode = (stateCode.Length == 8 || stateCode.Length == 9 || stateCode.Length == 10);
            if (isValidStateCode)
            {
                foreach (char c in stateCode)
                    if (!System.Char.IsNumber(c))
                    {
                        isValidStateCode = false;
                        break;
                    }
            }

            if (!isValidStateCode)
            {
                // A code that is not valid is returned trimmed but otherwise unchanged, with no
                // check digit computed.
                return stateCode; //Строка содержит хоть одну букву. Код ОКПО или Код банка
            }
            else if (stateCode.Length != 8)
            {
                // 9- and 10-digit codes are returned as they are; only 8-digit codes get the
                // computed check digit.
                return stateCode; //Код банка.
            }
            else
            {
                //Код предприятия
                if (
                    (System.Convert.ToInt32(stateCode) < 30000000) |
                    (System.Convert.ToInt32(stateCode) > 60000000)
                   )
                    key = keyInvestDiv1;
                else
                    key = keyDeviceDiv1;

                //контрольная сумма
                for (n = 0; n < 7; n++)
                    key8 +=
                        System.Convert.ToInt32(stateCode[n].ToString()) *
                        System.Convert.ToInt32(key[n].ToString());

                //защита от остатка в 10
                key8 %= 11;
                // A remainder of 10 cannot be a single digit, so the sum is redone with the second
                // weight string for the same range. Example: "00002000" is below 30000000; the
                // first weights give 2*5 = 10, and 10 % 11 = 10. The second weights give 2*7 = 14,
                // and 14 % 11 = 3.
                if (key8 > 9)
                {
                    if (
                        (System.Convert.ToInt32(stateCode) < 30000000) |
                        (System.Convert.ToInt32(stateCode) > 60000000)
                       )
                        key = keyInvestDiv2;
                    else
                        key = keyDeviceDiv2;

                    key8 = 0; //защита от еще одного остатка в 10
                    for (n = 0; n < 7; n++)
                        key8 +=
                            System.Convert.ToInt32(stateCode[n].ToString()) *
                            System.Convert.ToInt32(key[n].ToString());

                    key8 %= 11;
                }

                // If the second pass also leaves 10, the check digit is set to 0.
                if (key8 > 9) key8 = 0;

                // The first seven digits are kept and the eighth is replaced by the computed one.
                // Example: "12345678" is below 30000000, so its digits are weighted 1 to 7:
                // 1+4+9+16+25+36+49 = 140, and 140 % 11 = 8, giving back "12345678". "00002000"
                // from the case above becomes "00002003". Codes from 30000000 to 60000000
                // inclusive use the other pair of weight strings.
                return stateCode.Substring(0, 7) + key8.ToString();
            }
        }

        //Проверяет правильность контрольной суммы ОКПО
        public static bool CheckStateKey(ref string StateCode)
        {
            // Null input yields an empty expected code, which equals the null-coalesced empty
            // input, so null counts as correct.
            string validCode = GetStateKey(StateCode);
            bool res = false;

            // Both sides are trimmed before comparing. Afterwards the ref argument is overwritten
            // with the computed code whether or not it matched, so a wrong eighth digit is
            // corrected and null becomes an empty string.
            res = (validCode.Trim() == (StateCode ?? "").Trim());

            //если не верный код то корректировка. это иногда с бухпро проходит
            StateCode = validCode.Trim();

            return res;
        }

		/// <summary>
		/// Each base value is a single bit, and each client kind owns two adjacent bits: the
		/// resident bit at an even position and the non-resident bit just above it. GetStateFlag
		/// depends on this layout, and the masks below group the bits by residency or by kind.
		/// </summary>
		public enum ClientStateFlag : int
		{
			ROutfit			= 0x00000001,
			NOutfit			= 0x00000002,
			RPersone		= 0x00000004,
			NPersone		= 0x00000008,
			RBank			= 0x00000010,
			NBank			= 0x00000020,
			RPrivKeeper		= 0x00000040,
			NPrivKeeper		= 0x00000080,

			Residents		= (ROutfit | RPersone | RBank | RPrivKeeper),
			NoResidents		= (NOutfit | NPersone | NBank | NPrivKeeper),

			Outfits		= (ROutfit | NOutfit),
			Particulars	= (RPersone | NPersone),
			Banks		= (RBank | NBank),
			PrivKeepers	= (RPrivKeeper | NPrivKeeper),
			Persones	= (PrivKeepers | Particulars),
		}

		/// <summary>
		/// The numeric order must match the bit pairs of ClientStateFlag, because GetStateFlag
		/// places the resident bit of type n at bit position 2n.
		/// </summary>
		public enum ClientType : int
		{
			Outfit			= 0, //предприятие
			Persone			= 1, //физлицо
			Bank			= 2, //банк
			PrivKeeper		= 3, //нотариус
		}

		#region ClientStateFlag

        //Проверка правильности установок ClientStateFlag
        public static bool GetClientType(
			ClientStateFlag stateFlag,
			out ClientType clientType,
			out bool resident)
		{
			clientType = ClientType.Outfit;
			resident   = true;

			//подсчет устан битов, если их не один то ошибка
			uint n_err = 0;
			// Counts the set bits by shifting right until the value is zero. The uint cast makes
			// the shift logical, so a negative flag value still ends the loop.
			for (uint n = (uint)stateFlag; n != 0; n >>= 1)
				n_err += n & 0x1;

			// Zero bits or more than one bit fail here, leaving the out values at Outfit and
			// resident.
			if (n_err != 1) return false;

			bool err = false;

			// With exactly one bit set, at most one kind mask can match. Example: NPersone (0x8)
			// matches Particulars, giving Persone, and then NoResidents, giving resident false.
			if ((stateFlag & ClientStateFlag.Outfits) != 0)
				clientType = ClientType.Outfit;
			else if ((stateFlag & ClientStateFlag.Particulars) != 0)
				clientType = ClientType.Persone;
			else if ((stateFlag & ClientStateFlag.Banks) != 0)
				clientType = ClientType.Bank;
			else if ((stateFlag & ClientStateFlag.PrivKeepers) != 0)
				clientType = ClientType.PrivKeeper;
			else
				err = true;

			// A single bit above the eight defined ones matches no kind mask and no residency
			// mask, so the method returns false.
			if ((stateFlag & ClientStateFlag.Residents) != 0)
				resident = true;
			else if ((stateFlag & ClientStateFlag.NoResidents) != 0)
				resident = false;
			else
				err = true;

			return !err;
		}

		//setup stateFlag
		public static bool GetStateFlag(
			ClientType clientType,
			bool resident,
			out ClientStateFlag clientStateFlag)
		{
			bool err = false;
			// An out-of-range type is reported by returning false, but the out flag is still
			// filled as if the type were Outfit.
			if (clientType < ClientType.Outfit || clientType > ClientType.PrivKeeper)
			{
				err = true;
				clientType = ClientType.Outfit;
			}
            
			// Example: non-resident Bank (2) gives 1 << 4 = 0x10, shifted once more to 0x20, which
			// is NBank. The result always has exactly one bit set, so GetClientType reads it back
			// as the same type and residency.
			int flag = 1 << ((int)clientType * 2);
			if (!resident) flag = flag << 1;
			clientStateFlag = (ClientStateFlag)flag;
			return !err;
		}

		#endregion

		#region StateCode

        public static StateCodeType GetStateCodeType(string stateCode)
        {
            if (stateCode == null) stateCode = "";
            else stateCode = stateCode.TrimEnd(); //Обрезаем пробелы

            // Null or whitespace-only input trims to empty, matches neither constant and ends as
            // Invalid.
            if (stateCode == StateCodeNotSetted) return StateCodeType.NotSetted;
            if (stateCode == StateCodeUnknown) return StateCodeType.Unknown;

            int n = stateCode.Length;
            // Only lengths 8, 9 and 10 made entirely of Char.IsDigit characters get a type from
            // their length; every other string is Invalid.
            if (n == 8 || n == 9 || n == 10)
            {
                //это цифровой код
                foreach (char c in stateCode)
                    if (!Char.IsDigit(c)) return StateCodeType.Invalid; //есть нецифровой символ
                if (n == 8) return StateCodeType.Outfit;
                if (n == 9) return StateCodeType.TradeUnion;
                if (n == 10) return StateCodeType.Persone;

                return StateCodeType.Invalid;
            }

            return StateCodeType.Invalid;
        }

		/// <summary>
		/// Returns true with an empty message when the code fits the client type, and false with a
		/// user-facing message otherwise. An Invalid code is rejected before the flag is examined.
		/// </summary>
		public static bool CheckStateCode(string stateCode, ClientStateFlag stateFlag, out string errMessage)
		{
			//Тип ОКПО
			StateCodeType codeType = GetStateCodeType(stateCode);

			switch (codeType)
			{
				case StateCodeType.Invalid: //ОКПО должен состоять или из 8 или из 9 или из 10 цифр
					errMessage = "Неправильное заполнение кода ОКПО. Допускаются следующие варианты: \n 8 цифр; \n 9 цифр; \n 10 цифр; \"000000000\"; \"99999\"; ";
					return false;
			}

			//ТИП клиента
			ClientType clientType;
			bool resident;
			// If the flag does not name exactly one known client kind, any code with a valid
			// format is accepted.
			if (!GetClientType(stateFlag, out clientType, out resident))
			{
				errMessage = "";
				return true; //не указан тип клиента в controls ТХ не своих клиентов
			}

			//Корреляция типов ОКПО и типа клиента
			switch (codeType)
			{
				// 8- and 9-digit codes are refused for any flag within Persones, which covers both
				// the Particulars and the PrivKeepers bits.
				case StateCodeType.Outfit:
				case StateCodeType.TradeUnion:
					if ((stateFlag & ClientStateFlag.Persones) != 0) { errMessage = "Неправильное заполнение кода ОКПО. код ОКПО из 8 или 9 цифр не может быть у клиента типа \"физ.лицо\""; return false; }
					break;
				// A 10-digit code requires a flag within Persones.
				case StateCodeType.Persone:
					if ((stateFlag & ClientStateFlag.Persones) == 0) { errMessage = "Неправильное заполнение кода ОКПО. Код ОКПО из 10 цифрможет быть только у клиента типа \"физ.лицо\""; return false; }
					break;
				// The not-set value is accepted for every client kind.
				case StateCodeType.NotSetted:
					break;
				case StateCodeType.Unknown:
					//код ОКПО "неизестен" может быть только у физлица
					if ((stateFlag & ClientStateFlag.Persones) == 0) { errMessage = "Неправильное заполнение кода ОКПО. Код ОКПО \"неизвестен\" может быть только у клиента типа \"физ.лицо\""; return false; }
					break;

				default:
					errMessage = "Неправильное заполнение кода ОКПО."; return false;
			}

			errMessage = "";
			return true;
		}

		#endregion

		/// <summary>
		/// These bit values match ClientStateFlag one for one, and StateFlagMasks repeats its group
		/// masks as plain ints, so values cast between the two sets keep their meaning.
		/// </summary>
		[Flags]
		public enum StateFlags : int
		{
			cfROutfit			= 0x0001, // юр.лицо резидент
			cfNOutfit			= 0x0002, // юр.лицо не резидент
			cfRPersone			= 0x0004, // физ.лицо резидент
			cfNPersone			= 0x0008, // физ.лицо не резидент
			cfRBank				= 0x0010, // резидент - банк
			cfNBank				= 0x0020, // нерезидент - банк
			cfRPrivKeeper		= 0x0040, // резидент - нотариус, консул, нач. порта
			cfNPrivKeeper		= 0x0080, // не резидент - нотариус, консул, нач. порта

		};

		public enum StateFlagMasks : int
		{
			csfResidents		= (int)(StateFlags.cfROutfit | StateFlags.cfRPersone | StateFlags.cfRBank | StateFlags.cfRPrivKeeper),
			csfNoResidents		= (int)(StateFlags.cfNOutfit | StateFlags.cfNPersone | StateFlags.cfNBank | StateFlags.cfNPrivKeeper),

			csfOutfits			= (int)(StateFlags.cfROutfit | StateFlags.cfNOutfit),
			csfParticulars		= (int)(StateFlags.cfRPersone | StateFlags.cfNPersone),
			csfBanks			= (int)(StateFlags.cfRBank | StateFlags.cfNBank),
			csfPrivKeepers		= (int)(StateFlags.cfRPrivKeeper | StateFlags.cfNPrivKeeper),
			csfPersones			= csfPrivKeepers | csfParticulars,
		};

		[Flags]
		public enum DeleteFlags : int
		{
			cfActive			= 0x0000,	// нормальный статус
			cfClosed			= 0x0001,	// закрытый аккаунт
			cfTemporary			= 0x0002,	// временный аккаунт
			cfRegistered		= 0x0003,	// аккаунт доступный только после регистрации
			cfInternal			= 0x0004,	// служебные объекты, необходимые для поддержки работы базы
		};

		#endregion
	}

	#endregion
}

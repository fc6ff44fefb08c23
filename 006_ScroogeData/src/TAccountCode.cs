using System;
using Lime.Data;

namespace Scrooge.Data
{
  /// <summary>
  /// Represents the SQL account code field.
  /// </summary>

  [Serializable]
  public class TAccountCode : TCode
  {
    #region Constructor

    public TAccountCode(): base()
    { }

    public TAccountCode(string value): base(value)
    { }

    #endregion Constructor

    #region Serialization
		
    protected TAccountCode(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      : base(info, context)
    {}
	
    #endregion Serialization

    #region Value

    public string Value 
    {
      get { return (string)GetClientValue(); }
      set { SetClientValue(value); }
    }

    public string SqlValue 
    {
      get { return (string)GetSqlValue(); }
      set { SetSqlValue(value); }
    }

    #endregion Value
		
    #region Overriden methods

    protected override object ClientToSql(object value)
    {
      return WriteAccount((string)value);
    }

    protected override object SqlToClient(object value) 
    {
      return ReadAccount((string)value);
    }

    #endregion Overriden methods

    #region Static methods

    /// <summary>
    /// Moves the display form into stored column order: chars 0-3 stay, the key (display char 4)
    /// goes to position 13, the 9-char block (display 5-13) fills 4-12 right-aligned, and the rest
    /// follows from 14. Any suffix starting at the first '.' is appended after trimming.
    /// </summary>
    public static string WriteAccount(string Moniker)
    {
      string suffix = "";
      if(Moniker.LastIndexOf(".")>0)
      {
        suffix=Moniker.Substring(Moniker.IndexOf("."),Moniker.Length-Moniker.IndexOf("."));
        Moniker=Moniker.Substring(0,Moniker.IndexOf("."));
      }

      // Pads with 32 spaces so the fixed Substring calls below cannot run past the end.
      Moniker = Moniker.Trim()+"                                ";
      // Codes of four characters or fewer are returned trimmed, not rearranged.
      if (Moniker.Length > 4)
      {
        string Account = "                                 ";
        
        Account = Account.Insert(0, Moniker.Substring(0, 4));
        if (Moniker.Substring(5, 9).Trim().Length<9)
         Account = Account.Insert(13- Moniker.Substring(5, 9).Trim().Length, Moniker.Substring(5, 9).Trim());
        else
        Account = Account.Insert(4, Moniker.Substring(5, 9));
        
        Account = Account.Insert(13, Moniker.Substring(4, 1));
        Account = Account.Insert(14, Moniker.Substring(14, 16));
        Account=Account.Trim()+suffix.Trim();
        return Account;
      }
      else
        return Moniker;
    }

    /// <summary>
    /// Inverse of WriteAccount: pads to 32 characters, then returns the parts in display order:
    /// chars 0-3, the key at 13, the block at 4-12, and 18 chars from 14.
    /// </summary>
    public static string ReadAccount(string Code)
    {
      Code  = String.Format("{0,-32}'",Code);
      return Code.Substring(0,4).Trim()+Code.Substring(13,1).Trim()+Code.Substring(4,9).Trim()+Code.Substring(14,18);
    }

    #region Функции ключа счета
    /// <summary>
    /// Вычисление ключа счета
    /// </summary>
    /// <param name="bankCode">БИК банка</param>
    /// <param name="accountCode">Доп код счета</param>
    /// <param name="accKey">Ключ счета</param>
    /// <returns></returns>
    /// <history> Вычисление и проверка ключа в доп. коде по новому правилу
    ///           пятница, 03 мая 2013 г. 19:22:33 (GMT+3)</history>
    public static AccCodeCheckResult GetAccKey(string bankCode, string accountCode, out char accKey)
    {
      //Установка значений по умолчанию
      accKey = '?';
      //Нормализация входных параметров
      if (bankCode == null) bankCode = string.Empty; else bankCode = bankCode.Trim();
      //Проверки
      if (bankCode.Length != 6) return AccCodeCheckResult.InvBankCode;
      foreach (char curCh in bankCode.ToCharArray()) if (! char.IsDigit(curCh)) return AccCodeCheckResult.InvBankCode;
      if (accountCode == null) accountCode = string.Empty; else accountCode = accountCode.Trim();
      // Counts the leading part of the code that takes part in the key: up to 14 characters, all
      // digits except position 4, which holds the key and may be anything.
      int fldIdx = 0;
      foreach (var curCh in accountCode.ToCharArray()) 
      {
        if ((fldIdx < 14) && (char.IsDigit(curCh) || (fldIdx == 4)))
        { fldIdx = fldIdx + 1; continue; }
        break;
      }
      // At least five characters, including the key position, must qualify.
      if (fldIdx < 5) return AccCodeCheckResult.InvAccCode;
      //Формирование контрольной суммы
      int[] pattern = new[] { 1, 3, 7, 1, 3, 3, 7, 1, 3, 0, 1, 3, 7, 1, 3, 7, 1, 3, 7};
      int checkSum = 0;
      // Five digits of the bank code are followed by the counted part of the account; the key sits
      // at index 9 and is zeroed so it does not count.
      char[] digits = (bankCode.Substring(0, 5) + accountCode.Substring(0, fldIdx)).ToCharArray();
      digits[9] = '0';
      // Each digit times its weight is reduced mod 10 before summing.
      for (int i = 0; i < digits.Length; i++) checkSum = checkSum + ((digits[i] - '0') * pattern[i] % 10);
      // The key is (sum + counted length) * 7 mod 10, always a single digit.
      accKey = (((checkSum + fldIdx) * 7 % 10).ToString())[0];
      return AccCodeCheckResult.OK;
    }

     /// <summary>
    /// Вычисление ключа счета (нормализует входный счет)
    /// </summary>
    /// <param name="bankCode">БИК банка</param>
    /// <param name="accountCode">Доп код счета. Если ключ неверный, то в код вписывается верный</param>
    /// <returns></returns>
    /// <history> Вычисление и проверка ключа в доп. коде по новому правилу
    ///           пятница, 03 мая 2013 г. 19:22:33 (GMT+3)</history>
    public static AccCodeCheckResult GetAccKey(string bankCode, ref string accountCode)
    {
      //Нормализация принимаемой строки типовыми процедурами
      if (accountCode == null )accountCode = string.Empty; else accountCode = accountCode.Trim().ToUpper();
      //Проверка с вычислением ключа
      char accKey;
      AccCodeCheckResult result = GetAccKey(bankCode, accountCode, out accKey);
      // The key is written into the fifth character even when the result is an error, in which
      // case it is '?'.
      if (accountCode.Length > 4) accountCode = accountCode.Remove(4, 1).Insert(4, accKey.ToString());//Ключ всегда в 5-м символе
      return result;
    }

    /// <summary>
    /// Вычисление ключа счета и сравнение с аналогичным в доп. коде
    /// </summary>
    /// <param name="bankCode">БИК банка</param>
    /// <param name="accountCode">Доп код</param>
    /// <returns></returns>
    /// <history> Вычисление и проверка ключа в доп. коде по новому правилу
    ///           понедельник, 06 мая 2013 г. 20:9:7 (GMT+3)</history>
    public static AccCodeCheckResult CheckAccCode(string bankCode, string accountCode)
    {
      //Проверка с вычислением ключа
      char accKey;
      AccCodeCheckResult result = GetAccKey(bankCode, accountCode, out accKey);
      // On OK the trimmed code has at least five characters, so index 4 is in range.
      if ((result == AccCodeCheckResult.OK) && (accountCode.Trim()[4] != accKey)) result = AccCodeCheckResult.InvKey;//Ключ всегда в 5-м символе
      return result;
    }

    /// <summary>
    /// Вычисление ключа счета и сравнение с аналогичным в доп. коде (с перезаписью неверного ключа)
    /// </summary>
    /// <param name="bankCode">БИК банка</param>
    /// <param name="accountCode">Доп код</param>
    /// <param name="validCode">Доп код, в котором ключ заменен на верный</param>
    /// <returns></returns>
    /// <history> Вычисление и проверка ключа в доп. коде по новому правилу
    ///           понедельник, 06 мая 2013 г. 20:38:28 (GMT+3)</history>
    public static AccCodeCheckResult CheckAccCode(string bankCode, string accountCode, out string validCode)
    {
      validCode = accountCode;
      //Проверка с вычислением ключа
      AccCodeCheckResult result = GetAccKey(bankCode, ref validCode); //В этом случае в validCode вписывается корректный счет
      // validCode holds the upper-cased code with its key recomputed, so a mismatch at index 4
      // marks a wrong key.
      if ((result == AccCodeCheckResult.OK) && (accountCode[4] != validCode[4])) result = AccCodeCheckResult.InvKey;//Ключ всегда в 5-м символе
      return result;
    }
    
    #endregion Функции ключа счета

    #endregion Static methods
  }
}

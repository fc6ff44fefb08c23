using System;

namespace Investor
{
	/// <summary>
	/// Базовый класс для стратегий вывода исключений на экран 
	/// </summary>
	public abstract class IExceptionStrategy
	{
		/// <summary>
		/// Простой конструктор
		/// </summary>
		protected IExceptionStrategy()
		{
		}
		/// <summary>
		/// Данную стратегию использовать для вывода указанного исключения ?
		/// </summary>
		/// <param name="ex">исключение</param>
		/// <returns></returns>
		public virtual bool TestException( Exception ex )
		{
			// The base class matches nothing, so a subclass must override this to be chosen by
			// ShowManaged.
			return false;
		}

		/// <summary>
		/// Взвращает сообщение об ошибке для отображения пользователю
		/// </summary>
		/// <param name="ex"></param>
		/// <returns></returns>
		public virtual string GetMessage( Exception ex )
		{
			// Without an inner exception a fixed caption is returned. Otherwise the outer
			// exception's own message is returned.
			if ( ex.InnerException == null )
			{
				return "Системная ошибка";				// Ошибка, вызванная моим кодом
			}
			else
			{
				return ex.Message;						// Ошибка, вызванная чужим кодом
			}
		}

		/// <summary>
		/// Возвращает детальное описание ошибки
		/// </summary>
		/// <param name="ex"></param>
		/// <returns></returns>
		public virtual string GetDescription( Exception ex )
		{
			return ErrorBox.GetDescriptionFromException( ex );
		}
	}

	/// <summary>
	/// Простая стратегия, работающая со всеми типами исключений
	/// </summary>
	public class SimpleExceptionStrategy : IExceptionStrategy
	{
		/// <summary>
		/// Простой конструктор
		/// </summary>
		public SimpleExceptionStrategy( )
		{
		}

		/// <summary>
		/// Данная стратегия пригодна для ВСЕХ типов исключений
		/// </summary>
		/// <param name="ex"></param>
		/// <returns></returns>
		public override bool TestException( Exception ex )
		{
			// Catch-all. Once Main registers it, ShowManaged always stops here and never reaches
			// its fallback Show(ex).
			return true;
		}

		/// <summary>
		/// Возвращает исходное сообщение об ошибке
		/// </summary>
		/// <param name="ex"></param>
		/// <returns></returns>
		public override string GetMessage( Exception ex )
		{
			return ex.Message;
		}

		/// <summary>
		/// Возвращает детальное описание об ошибке
		/// </summary>
		/// <param name="ex"></param>
		/// <returns></returns>
		public override string GetDescription( Exception ex )
		{
			// Puts the message in front of the type, stack trace and source.
			return "Exception message: "+ex.Message+"\r\n\r\n"+
				ErrorBox.GetDescriptionFromException( ex );
		}
	}
}

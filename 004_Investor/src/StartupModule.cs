/*
 * Entry point: it registers the catch-all strategy and the thread-exception handler before
 * Application.Run, so exceptions on the UI thread are shown through ErrorBox.ShowManaged. For
 * three specific exception messages the application exits after the error is shown; for any other
 * message it keeps running.
 */
using System;
using System.Windows.Forms;

namespace Investor
{
	public class StartupModule
	{
		[STAThread]
		static void Main( ) 
		{	
			// Регистрируем простую стратегию вывода исключений
			ErrorBox.RegistryExceptionStrategy( new SimpleExceptionStrategy( ) );

			// Добавляем обработчик Application.ThreadException
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

			Application.Run( new MainForm( ) );
		}

		private static void Application_ThreadException( object sender, System.Threading.ThreadExceptionEventArgs e )
		{
			// The messages are compared exactly, so any change to the text where they are thrown
			// stops the exit from happening.
			if( e.Exception.Message == "Ошибка загрузки директорий" )
			{

				ErrorBox.ShowManaged( e.Exception );
				Application.Exit( );
			}
			else if( e.Exception.Message == "Ошибка загрузки файла контрактов" )
			{
				ErrorBox.ShowManaged( e.Exception );
				Application.Exit( );
			}
			else if( e.Exception.Message == "Невозможно загрузить базы данных ЦРК." )
			{
				ErrorBox.ShowManaged( e.Exception );
				Application.Exit( );
			}
			else
			{
				ErrorBox.ShowManaged( e.Exception );
			}
		}
	}
}

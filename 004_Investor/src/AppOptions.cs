using System;
using System.IO;
using System.Xml;
using System.Reflection;
using Microsoft.Win32;

namespace Investor
{
	/// <summary>
	/// Конфигурация приложения
	/// </summary>
	public class AppOptions
	{
		/// <summary>
		/// Базовая директория приложения
		/// </summary>
		private static string baseFolder=".\\";

		/// <summary>
		/// Переменные файла хранилища информации о контрактах
		/// </summary>
		private const string contractsStorage = "Contracts.xml";

		// для почтовых сообщений
		private static string smtpServer="";
		private static string sourceAddress="";
		private static string destAddress="";

		/// <summary>
		/// Имена директорий и раздел реестра
		/// </summary>
		private const string completedFolder = "Завершенные ведомости";
		private const string incompletedFolder = "Незавершенные ведомости";
		private const string incomeCrt = "Входящие Сертификаты";
		private const string outcomeRecepiet = "Исходящие Квитанции";
		/// <summary>
		/// Key under HKEY_CURRENT_USER. Load and SaveToRegistry both open it with CreateSubKey, so
		/// it exists after the first Load.
		/// </summary>
		private const string registry="Software\\Syvitor\\Вкладчик";
		private const string rcpFolder = "Rcp";
		private const string crtFolder = "Crt";
		private const string vegaDb = "VegaDb";

		/// <summary>
		/// Режим работы прогаммы "Вкладчик"
		/// </summary>
		private static bool isCryptMode=false;

		/// <summary>
		/// Позиция формы
		/// </summary>
		private static int x;
		/// <summary>
		/// Main window geometry. The first Load supplies the defaults 10, 10, 640 x 480.
		/// </summary>
		private static int y;
		private static int width;
		private static int height;

		/// <summary>
		/// Конструктор
		/// </summary>
		public AppOptions()
		{
		}

		/// <summary>
		/// Загрузка конфигурации из реестра
		/// </summary>
		public static void Load( string Folder )
		{
			// Load must run before any path property is read. Until then baseFolder is ".\\",
			// which resolves against the current directory.
			RegistryKey key = Registry.CurrentUser;

			// CreateSubKey opens the key or creates it, so on first run the reads below return
			// their defaults.
			key = key.CreateSubKey(registry);

			smtpServer=(string)key.GetValue("SMTPServer","");
			sourceAddress=(string)key.GetValue("SourceAddress","");
			destAddress=(string)key.GetValue("DestinationAddress","");
			// SetValue stores a bool as the string "True" or "False", and Convert.ToBoolean parses
			// it back.
			isCryptMode=Convert.ToBoolean(key.GetValue("IsCryptMode",false));
			
			// These casts need DWORD values. Ints saved by SetValue are stored that way, but a
			// value of another kind in the key throws InvalidCastException.
			width=(int)key.GetValue("Width",640);
			height=(int)key.GetValue("Height",480);
			x=(int)key.GetValue("X",10);
			y=(int)key.GetValue("Y",10);
			key.Close();

			// Находим пути расположения важных директорий для входящих и исходящих ведомостей, квитанций, сертификатов
			// и каталога хранения важной информации

			string path = Assembly.GetExecutingAssembly().Location;
			string dir = Path.GetDirectoryName( path );
			// The trailing backslash is needed because every path property appends a bare name,
			// e.g. "C:\App\" + "Rcp" gives "C:\App\Rcp".
			baseFolder = dir + @"\"; 

			// Проверить наличие директорий для хранения файлов программы
			if( !Directory.Exists( baseFolder + completedFolder ) )
				Directory.CreateDirectory( baseFolder + completedFolder );

			if( !Directory.Exists( baseFolder + rcpFolder ) )
				Directory.CreateDirectory( baseFolder + rcpFolder );

			if( !Directory.Exists( baseFolder + crtFolder ) )
				Directory.CreateDirectory( baseFolder + crtFolder );

			if( !Directory.Exists( baseFolder + vegaDb ) )
				Directory.CreateDirectory( baseFolder + vegaDb );

			if( !Directory.Exists( baseFolder + incompletedFolder ) )
				Directory.CreateDirectory( baseFolder + incompletedFolder );


			// Проверить наличие файла контрактов
			if( !File.Exists( ContractsStorage ) )
			{
				// On first run the contracts file is seeded from the embedded resource
				// "Investor.Contracts.xml". An existing file is never overwritten.
				Assembly curAssembly = Assembly.GetExecutingAssembly( );
				XmlDocument tXmlDoc = new XmlDocument( );
				using( Stream contracts = curAssembly.GetManifestResourceStream(  "Investor.Contracts.xml"  ) )
					tXmlDoc.Load( contracts );
				tXmlDoc.Save( ContractsStorage );
			}
		}

		/// <summary>
		/// Сохраняет настройки в реестр
		/// </summary>
		public static bool SaveToRegistry()
		{
			RegistryKey key=Registry.CurrentUser;
			try
			{
				// Any failure returns false instead of throwing. Values written before the failure
				// stay in the registry.
				key=key.CreateSubKey(registry);

				key.SetValue("SMTPServer",smtpServer);
				key.SetValue("SourceAddress",sourceAddress);
				key.SetValue("DestinationAddress",destAddress);
				key.SetValue("IsCryptMode",isCryptMode);
				key.SetValue("Width",width);
				key.SetValue("Height",height);
				key.SetValue("X",x);
				key.SetValue("Y",y);

				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				key.Close();
			}
		}

		#region Пути хранения файлов
		/// <summary>
		/// Возвращает базовый folder приложения
		/// </summary>
		static public string BaseFolder
		{
			get
			{
				return baseFolder;
			}
		}
		#endregion

		#region Режим работы программы (файл контрактов)
		/// <summary>
		/// Криптографический режим работы программы ?
		/// </summary>
		static public bool IsCryptMode
		{
			set
			{
				isCryptMode=value;
			}
			get
			{
				return isCryptMode;
			}
		}

		/// <summary>
		/// Задает\получает положение формы по х
		/// </summary>
		static public int X
		{
			set
			{
				x=value;
			}
			get
			{
				return x;
			}
		}
		/// <summary>
		/// Задает\получает положение формы по y
		/// </summary>
		static public int Y
		{
			set
			{
				y=value;
			}
			get
			{
				return y;
			}
		}
		/// <summary>
		/// Задает\получает высоту формы
		/// </summary>
		static public int Height
		{
			set
			{
				height=value;
			}
			get
			{
				return height;
			}
		}
		/// <summary>
		/// Задает\получает ширину формы
		/// </summary>
		static public int Width
		{
			set
			{
				width=value;
			}
			get
			{
				return width;
			}
		}

		/// <summary>
		/// Имя файла контрактов
		/// </summary>
		static public string ContractsStorage
		{
			get
			{
				// Depends on Load having set baseFolder.
				return baseFolder + contractsStorage;
			}
		}

		/// <summary>
		/// Путь к директории VegaDb
		/// </summary>
		static public string VegaDb
		{
			get
			{
				return baseFolder + vegaDb;
			}
		}

		static public string Rcp
		{
			get
			{
				return baseFolder + rcpFolder;
			}
		}

		static public string Crt
		{
			get
			{
				return baseFolder + crtFolder;
			}
		}

		#endregion

		#region Пути хранения ведомостей

		/// <summary>
		/// Путь к директории хранения законченных ведомостей
		/// </summary>
		static public string CompletedPSFolder
		{
			get
			{
				return baseFolder + completedFolder;
			}
		}
		#endregion
		#region mail
		/// <summary>
		/// SMTP server
		/// </summary>
		static public string SMTPServer
		{
			get
			{
				return smtpServer;
			}
			set
			{
				smtpServer=value;
			}
		}

		/// <summary>
		/// Source address
		/// </summary>
		static public string SourceAddress
		{
			get
			{
				return sourceAddress;
			}
			set
			{
				sourceAddress=value;
			}
		}

		/// <summary>
		/// Dest address
		/// </summary>
		static public string DestAddress
		{
			get
			{
				return destAddress;
			}
			set
			{
				destAddress=value;
			}
		}
		#endregion

		/// <summary>
		/// Путь к директории хранения ВРЕМЕННЫХ ведомостей
		/// </summary>
		static public string IncompletedPSFolder
		{
			get
			{
				return baseFolder + incompletedFolder;
			}
		}	
		// Путь к разделу реестра наших настроек
		public static string RegistryPath
		{
			// Relative to HKEY_CURRENT_USER.
			get { return registry; }
		}
	}
}

using System;
using System.IO;
using System.Text;
using System.Collections;

using TALDAZA.PersonificationSheet;
using InvestorModel;

namespace Investor
{
	/// <summary>
	/// Документ ведомости персонификации: половина документ/вид MDI
	/// </summary>
	public class MDIDoc
	{
		/// <summary>
		/// Ведомость документа
		/// </summary>
		public Roll RollDoc;

		/// <summary>
		/// Есть несохраненные изменения
		/// </summary>
		public bool isDirty;

		/// <summary>
		/// Открытые виды документа
		/// </summary>
		public ArrayList viewList = new ArrayList();

		/// <summary>
		/// Имя файла ведомости и папка, в которую она сохранена последней
		/// </summary>
		private string fileName;
		private string folder;

		public MDIDoc(MainForm parent)
		{
		}

		/// <summary>
		/// Новая ведомость: пока не сохранена, она считается измененной
		/// </summary>
		public void Create(MainForm parent, Roll roll)
		{
			RollDoc = roll;
			isDirty = true;
			ShowView(parent);
		}

		/// <summary>
		/// Открывает ведомость из файла; в режиме криптографии файл подписан
		/// </summary>
		public void OpenDocument(string file, MainForm parent)
		{
			if (AppOptions.IsCryptMode)
				RollDoc = new Roll(new StringReader(MainForm.lib.UnsignString(File.ReadAllText(file, Encoding.UTF8))));
			else
				RollDoc = new RollXmlSerializer(file).Open();
			fileName = Path.GetFileName(file);
			isDirty = false;
			ShowView(parent);
		}

		private void ShowView(MainForm parent)
		{
			MDIView view = new MDIView(this, parent);
			viewList.Add(view);
			view.Show();
		}

		/// <summary>
		/// Имя файла ведомости; в первый раз составляется из данных ведомости
		/// </summary>
		public string GetFileName()
		{
			if (fileName == null)
				fileName = RollDoc.representative.ContractId + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + MainForm.fileExtension;
			return fileName;
		}

		/// <summary>
		/// Заполнены ли данные заверителя ведомости
		/// </summary>
		public bool IsRollCompleted()
		{
			return RollDoc.representative.WitnessName != null && RollDoc.representative.WitnessName.Trim() != ""
				&& RollDoc.representative.WitnessPhone != null && RollDoc.representative.WitnessPhone.Trim() != "";
		}

		/// <summary>
		/// Сохраняет ведомость в папку завершенных или незавершенных ведомостей; в режиме
		/// криптографии файл подписывается под сертификатом userId
		/// </summary>
		public void SaveDocument(string userId)
		{
			folder = IsRollCompleted() ? AppOptions.CompletedPSFolder : AppOptions.IncompletedPSFolder;
			string file = folder + "\\" + GetFileName();
			// A key that can't sign under userId refuses here, before the saved file is touched.
			if (AppOptions.IsCryptMode)
				MainForm.lib.SignString("", userId);
			new RollXmlSerializer(file).Save(RollDoc);
			if (AppOptions.IsCryptMode)
				File.WriteAllText(file, MainForm.lib.SignString(File.ReadAllText(file, Encoding.UTF8), userId), Encoding.UTF8);
		}

		/// <summary>
		/// Печатная версия: ведомость, прочитанная как PrintedRoll, с количествами, итогами и
		/// суммами прописью
		/// </summary>
		public string GetPrintVer()
		{
			RollXmlSerializer serializer = new RollXmlSerializer(GetFileName());
			PrintedRoll printed = new PrintedRoll(new StringReader(serializer.SaveToString(RollDoc)));
			serializer.ForPrinting = true;
			return serializer.SaveToString(printed);
		}

		/// <summary>
		/// Информация о подписи подписанного файла
		/// </summary>
		public string GetSignFromFile(string file)
		{
			return MainForm.lib.GetSignInfo(File.ReadAllText(file, Encoding.UTF8));
		}

		/// <summary>
		/// Отсылает сохраненный файл ведомости почтой
		/// </summary>
		public void SendViaMail()
		{
			new PsMailSender(folder, GetFileName()).Send(AppOptions.SMTPServer, AppOptions.DestAddress, AppOptions.SourceAddress);
		}
	}
}

using System;

namespace NorbeZa.Clinic.Import
{
	/// <summary>
	/// One column as read from the import file: its header text and its position.
	/// </summary>
	class ImportSourceColumn
	{
		public string Header { get; set; }
		public int Index { get; set; }
	
		/// <summary>
		/// конструктор
		/// </summary>
		/// <param name="_Header">текст</param>
		/// <param name="_Index">индекс</param>
		public ImportSourceColumn(string _Header, int _Index)
		{
			Header = _Header;
			Index = _Index;
		}

		/// <summary>
		/// преобразрвать
		/// </summary>
		/// <returns>строковое представление</returns>
		public override string ToString()
		{
			// Only the header is shown, for example in combo boxes.
			return Header;
		}

	} //class ImportSourceColumn
}//namespace NorbeZa.Clinic.Import

using System;
using System.Collections.Generic;

namespace NorbeZa.Clinic.Import
{
	/// <summary>
	/// A column the import expects. Mandatory and KeyColumn are flags for the caller. Index is not
	/// set by the constructor, so it stays 0 until it is assigned.
	/// </summary>
	class PredefinedImportSourceColumn
	{
		public int Index  { get; set; }
		public string Header  { get; set; }
		public string Name { get; set; }
		public string DefaultHeader  { get; set; }
		public bool Mandatory  { get; set; }
		public bool KeyColumn  { get; set; }
		public List<ImportSourceColumn> ImportSourceColumns  { get; protected set; }

		/// <summary>
		/// конструктор
		/// </summary>
		/// <param name="_Header">заголовок</param>
		/// <param name="_Name">имя</param>
		/// <param name="_DefaultHeader">заголовок по умолчанию</param>
		/// <param name="_Mandatory">обязательное</param>
		/// <param name="_KeyColumn">ключевое</param>
		public PredefinedImportSourceColumn(string _Header, string _Name, string _DefaultHeader, bool _Mandatory, bool _KeyColumn)
		{
			Header = _Header;
			Name = _Name;
			DefaultHeader = _DefaultHeader;
			Mandatory = _Mandatory;
			KeyColumn = _KeyColumn;
			
			// Starts empty, so callers can add to it without a null check.
			ImportSourceColumns = new List<ImportSourceColumn>();
		}

		/// <summary>
		/// преобразрвать
		/// </summary>
		/// <returns>строковое представление</returns>
		public override string ToString()
		{
			return Header;
		}

	} //class PredefinedImportSourceColumn
}//namespace NorbeZa.Clinic.Import

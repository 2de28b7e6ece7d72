using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

using ExcelDataReader;

namespace NorbeZa.Clinic.Import
{
	/// <summary>
	/// Источник данных импорта: первый лист книги Microsoft Excel (.xls, .xlsx).
	/// Parse находит строку заголовков и колонки файла и сопоставляет их с предопределенными полями
	/// по заголовкам по умолчанию; LoadData собирает записи (ImportSourceRow) по этому сопоставлению.
	/// </summary>
	class ImportSource
	{
		private string m_FileName;
		// Значения ячеек листа, прочитанные из файла (null - файл не прочитан или закрыт)
		private List<string[]> m_Cells;
		private List<ImportSourceColumn> m_ImportSourceColumns;
		private List<PredefinedImportSourceColumn> m_PredefinedColumns;
		private List<ImportSourceRow> m_Rows;

		/// <summary>
		/// конструктор
		/// </summary>
		/// <param name="_FileName">имя файла</param>
		/// <param name="_PredefinedColumns">предопределенные поля вносимого документа</param>
		public ImportSource(string _FileName, List<PredefinedImportSourceColumn> _PredefinedColumns)
		{
			m_FileName = _FileName;
			m_PredefinedColumns = _PredefinedColumns;
			// Номер поля - его место в записи (ImportSourceRow.Items)
			for (int i = 0; i < m_PredefinedColumns.Count; i++)
			{
				m_PredefinedColumns[i].Index = i;
			}
			m_ImportSourceColumns = new List<ImportSourceColumn>();
			m_Rows = new List<ImportSourceRow>();
			FirstRowIndex = 1;
		}

		/// <summary>
		/// № строки файла (с 1), с которой начинаются данные
		/// </summary>
		public int FirstRowIndex { get; set; }

		/// <summary>
		/// Колонки, обнаруженные в файле
		/// </summary>
		public IEnumerable<ImportSourceColumn> ImportSourceColumns
		{
			get { return m_ImportSourceColumns; }
		}

		/// <summary>
		/// Предопределенные поля
		/// </summary>
		public IEnumerable<PredefinedImportSourceColumn> PredefinedColumns
		{
			get { return m_PredefinedColumns; }
		}

		/// <summary>
		/// Записи, загруженные LoadData
		/// </summary>
		public List<ImportSourceRow> Rows
		{
			get { return m_Rows; }
		}

		public PredefinedImportSourceColumn GetPredefinedColumnByName(string _Name)
		{
			foreach (PredefinedImportSourceColumn column in m_PredefinedColumns)
			{
				if (column.Name == _Name)
					return column;
			}
			return null;
		}

		/// <summary>
		/// Разбор файла: строка заголовков - первая, где есть заголовок по умолчанию одного из полей
		/// (иначе первая непустая); ее непустые ячейки - колонки файла
		/// </summary>
		public void Parse()
		{
			ReadFile();

			m_ImportSourceColumns.Clear();
			m_Rows.Clear();
			foreach (PredefinedImportSourceColumn column in m_PredefinedColumns)
			{
				column.ImportSourceColumns.Clear();
			}

			int headerRow = -1;
			for (int r = 0; r < m_Cells.Count && headerRow < 0; r++)
			{
				foreach (string cell in m_Cells[r])
				{
					if (FindPredefinedColumnByHeader(cell) != null)
					{
						headerRow = r;
						break;
					}
				}
			}
			for (int r = 0; r < m_Cells.Count && headerRow < 0; r++)
			{
				if (Array.Exists(m_Cells[r], delegate(string s) { return s != ""; }))
					headerRow = r;
			}
			if (headerRow < 0)
				throw new DataNotFoundException("Файл " + m_FileName + " не содержит данных");

			string[] headers = m_Cells[headerRow];
			for (int i = 0; i < headers.Length; i++)
			{
				if (headers[i] == "")
					continue;
				ImportSourceColumn column = new ImportSourceColumn(headers[i], i);
				m_ImportSourceColumns.Add(column);
				PredefinedImportSourceColumn predefined = FindPredefinedColumnByHeader(headers[i]);
				if (predefined != null)
					predefined.ImportSourceColumns.Add(column);
			}
			FirstRowIndex = headerRow + 2;
		}

		/// <summary>
		/// Загрузка записей начиная со строки FirstRowIndex. Значение поля - значения сопоставленных
		/// ему колонок через запятую. Строка, где пусты все ключевые поля, продолжает предыдущую запись.
		/// </summary>
		public void LoadData()
		{
			ReadFile();
			m_Rows.Clear();

			string[] items = null;
			int first = 0;
			int last = 0;
			for (int r = Math.Max(FirstRowIndex, 1) - 1; r < m_Cells.Count; r++)
			{
				string[] values = new string[m_PredefinedColumns.Count];
				bool empty = true;
				bool keyEmpty = true;
				foreach (PredefinedImportSourceColumn column in m_PredefinedColumns)
				{
					string value = "";
					foreach (ImportSourceColumn sourceColumn in column.ImportSourceColumns)
					{
						value = Join(value, sourceColumn.Index < m_Cells[r].Length ? m_Cells[r][sourceColumn.Index] : "");
					}
					values[column.Index] = value;
					if (value != "")
					{
						empty = false;
						if (column.KeyColumn)
							keyEmpty = false;
					}
				}
				if (empty)
					continue;

				if (keyEmpty && items != null)
				{
					for (int i = 0; i < items.Length; i++)
					{
						items[i] = Join(items[i], values[i]);
					}
					last = r + 1;
					continue;
				}

				if (items != null)
					m_Rows.Add(new ImportSourceRow(items, this, first, last));
				items = values;
				first = r + 1;
				last = r + 1;
			}
			if (items != null)
				m_Rows.Add(new ImportSourceRow(items, this, first, last));

			if (m_Rows.Count == 0)
				throw new DataNotFoundException("Файл " + m_FileName + " не содержит данных");
		}

		/// <summary>
		/// Закрыть источник: следующий Parse или LoadData прочитает файл заново
		/// </summary>
		public void Close()
		{
			m_Cells = null;
		}

		private PredefinedImportSourceColumn FindPredefinedColumnByHeader(string _Header)
		{
			string header = Normalize(_Header);
			if (header == "")
				return null;
			foreach (PredefinedImportSourceColumn column in m_PredefinedColumns)
			{
				if (string.Compare(Normalize(column.DefaultHeader), header, true, CultureInfo.CurrentCulture) == 0)
					return column;
			}
			return null;
		}

		private static string Normalize(string _Text)
		{
			if (_Text == null)
				return "";
			return string.Join(" ", _Text.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
		}

		private static string Join(string _Value, string _Next)
		{
			if (_Next == "")
				return _Value;
			if (_Value == "")
				return _Next;
			return _Value + ", " + _Next;
		}

		/// <summary>
		/// Чтение первого листа книги в m_Cells (если он еще не прочитан)
		/// </summary>
		private void ReadFile()
		{
			if (m_Cells != null)
				return;
			if (!File.Exists(m_FileName))
				throw new ImportSourceNotExistsException("Файл импорта не найден: " + m_FileName);

			List<string[]> cells = new List<string[]>();
			try
			{
				using (FileStream stream = File.Open(m_FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
				{
					while (reader.Read())
					{
						string[] row = new string[reader.FieldCount];
						for (int i = 0; i < row.Length; i++)
						{
							row[i] = CellText(reader.GetValue(i));
						}
						cells.Add(row);
					}
				}
			}
			catch (ExcelDataReader.Exceptions.ExcelReaderException ex)
			{
				throw new ImportSourceIncorrectedException("Файл " + m_FileName + " не является книгой Microsoft Excel", ex);
			}
			catch (InvalidDataException ex)
			{
				throw new ImportSourceIncorrectedException("Файл " + m_FileName + " не является книгой Microsoft Excel", ex);
			}
			m_Cells = cells;
		}

		private static string CellText(object _Value)
		{
			if (_Value == null || _Value == DBNull.Value)
				return "";
			if (_Value is double)
				return ((double)_Value).ToString(CultureInfo.InvariantCulture);
			if (_Value is DateTime)
				return ((DateTime)_Value).ToShortDateString();
			return Convert.ToString(_Value, CultureInfo.InvariantCulture).Trim();
		}
	} //class ImportSource
}//namespace NorbeZa.Clinic.Import

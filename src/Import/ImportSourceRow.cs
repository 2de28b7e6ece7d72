using System;
using System.Collections.Generic;

namespace NorbeZa.Clinic.Import
{
	/// <summary>
	/// One logical record of the source. It may span source rows FirstRowNumInSource through
	/// LastRowNumInSource.
	/// </summary>
	class ImportSourceRow
	{
		public ImportSource ImportSource { get; protected set; }
		public string[] Items { get; protected set; }
		public int FirstRowNumInSource { get; protected set; }
		public int LastRowNumInSource { get; protected set; }
		/// <summary>
		/// Not set in the constructor, so it stays null until something assigns it.
		/// </summary>
		public List<PredefinedImportSourceColumn> Columns { get; protected set; }

		/// <summary>
		/// конструктор
		/// </summary>
		/// <param name="_Items">массив строк</param>
		/// <param name="_ImportSource">источник данных</param>
		/// <param name="_FirstRowNumInSource">№ первой строки в исходниках</param>
		/// <param name="_LastRowNumInSource">№ последней строки в исходниках</param>
		public ImportSourceRow(string[] _Items, ImportSource _ImportSource, int _FirstRowNumInSource, int _LastRowNumInSource)
		{
			// The array is stored, not copied, so writes through the indexers change the caller's
			// array.
			Items = _Items;
			ImportSource = _ImportSource;
			FirstRowNumInSource = _FirstRowNumInSource;
			LastRowNumInSource = _LastRowNumInSource;
		}

		/// <summary>
		/// поле по индексу
		/// </summary>
		public string this[int _Index]
		{
			get
			{
				// Throws IndexOutOfRangeException explicitly, before the array is touched.
				if (_Index < 0 || _Index >= Items.Length)
				{
					throw new System.IndexOutOfRangeException();
				}
				return Items[_Index];
			}
			set
			{
				if (_Index < 0 || _Index >= Items.Length)
				{
					throw new System.IndexOutOfRangeException();
				}
				Items[_Index] = value;
			}
		}//public string this[int _Index]

		/// <summary>
		/// поле по имени колонки
		/// </summary>
		/// <param name="_Name">имя колонки</param>
		/// <returns>значение поля</returns>
		public string this[string _Name]
		{
			get
			{
				// An unknown name gives index -1, so the range check below throws instead of
				// returning null.
				PredefinedImportSourceColumn col = this.ImportSource.GetPredefinedColumnByName(_Name);
				int nIndex = -1;
				if (col != null)
				{
					nIndex = col.Index;
				}

				if (nIndex < 0 || nIndex >= Items.Length)
				{
					throw new System.IndexOutOfRangeException();
				}
				return Items[nIndex];
			}

			set
			{
				// An unknown name leaves nIndex at -1 and the array write throws
				// IndexOutOfRangeException. An index past the end throws the same way.
				PredefinedImportSourceColumn col = this.ImportSource.GetPredefinedColumnByName(_Name);
				int nIndex = -1;
				if (col != null)
				{
					nIndex = col.Index;
				}
				Items[nIndex] = value;
			}//set
		}//public string this[string _Name]
	} //class ImportSourceRow
}//namespace NorbeZa.Clinic.Import

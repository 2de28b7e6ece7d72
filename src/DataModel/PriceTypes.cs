using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Holds the price level table used for editing and a separate table used by filter lists.
    /// </summary>
    class PriceTypes
    {
        /// <summary>
        /// Таблица с коллекцией типов цен
        /// </summary>
        dtsDictionaries.PRICE_TYPE_FOR_FILTERDataTable m_dtPriceTypesForFilter;
        /// <summary>
        /// Таблица с коллекцией типов цен
        /// </summary>
        dtsDictionaries.PRICE_TYPEDataTable m_dtPriceTypes;
        System.Exception m_LastException = null; // последняя ошибка доступа
        /// <summary>
        /// Информация об ошибке
        /// </summary>
        public System.Exception LastException { get { return m_LastException; } }
        /// <summary>
        /// Стандартный DefaultView для DataTable типов цен
        /// </summary>
        public DataView DefaultDataView { get { return m_dtPriceTypes.DefaultView; } }

        public PriceTypes(dtsDictionaries.PRICE_TYPEDataTable _dtPriceTypes, dtsDictionaries.PRICE_TYPE_FOR_FILTERDataTable _dtPriceTypesForFilter)
        {
            m_dtPriceTypes = _dtPriceTypes;
            m_dtPriceTypesForFilter = _dtPriceTypesForFilter;
        }
        /// <summary>
        /// Очищает таблицу и заполняет ее заново
        /// </summary>
        /// <returns>true - выполнено, false - произошла ошибка</returns>
        public bool Reload(bool _ClearBeforeFill = false)
        {
            // Unsaved edits are discarded before the reload; a failed discard stops the load.
            if (Rollback() == false)
            {
                return false;
            }
            // Reload keeps existing rows by default, while Load clears them by default.
            return Load(_ClearBeforeFill);
        }
        /// <summary>
        /// Заполняет таблицы с записями
        /// </summary>
        /// <returns>true - выполнено, false - ошибка</returns>
        public bool Load(bool _ClearBeforeFill = true)
        {
            try
            {
                dtsDictionariesTableAdapters.PRICE_TYPETableAdapter PriceTypeTableAdapter = new dtsDictionariesTableAdapters.PRICE_TYPETableAdapter();
                dtsDictionariesTableAdapters.PRICE_TYPE_FOR_FILTERTableAdapter PriceTypeForFilterTableAdapter = new dtsDictionariesTableAdapters.PRICE_TYPE_FOR_FILTERTableAdapter();
                PriceTypeTableAdapter.ClearBeforeFill = _ClearBeforeFill;
                PriceTypeForFilterTableAdapter.ClearBeforeFill = _ClearBeforeFill;

                PriceTypeTableAdapter.Fill(m_dtPriceTypes);
                // Both tables are filled, but only the price level table is saved or rolled back.
                PriceTypeForFilterTableAdapter.Fill(m_dtPriceTypesForFilter);
            }
            catch (Exception e)
            {
                m_LastException = e;
                ProgramStart.ClinicApp.SaveExceptionToLog(e, this.GetType().Name, "");
                return false;
            }

            return true;
        }
        /// <summary>
        /// Применяет изменения к базе данных
        /// </summary>
        /// <returns>true - выполнено, false - ошибка</returns>
        public bool Save()
        {
            try
            {
                dtsDictionariesTableAdapters.PRICE_TYPETableAdapter PriceTypeTableAdapter = new dtsDictionariesTableAdapters.PRICE_TYPETableAdapter();
                PriceTypeTableAdapter.Update(m_dtPriceTypes);
            }
            catch (Exception e)
            {
                m_LastException = e;
                ProgramStart.ClinicApp.SaveExceptionToLog(e, this.GetType().Name, "");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Отменяет несохраненные изменения
        /// </summary>
        /// <returns>true - выполнено, false - ошибка</returns>
        public bool Rollback()
        {
            try
            {
                // Only the editable table is reset; the filter table is not touched.
                m_dtPriceTypes.RejectChanges();
            }
            catch(Exception e)
            {
                m_LastException = e;
                ProgramStart.ClinicApp.SaveExceptionToLog(e, this.GetType().Name, "");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Создает DataView на основе коллекции
        /// </summary>
        /// <param name="_bWithObsolete">Включать в выборку заблокированные уровни цен</param>
        /// <param name="_SelectedPriceType_ID">ID Уровня цен, если _bWithObsolete == false, 
        /// то данный уровень цен будет добавлен в выборку. 
        /// В такой ситуации данный уровень цен будет выводиться в settings-контрол со знаком !</param>
        /// <returns>DataView с типами цен</returns>
        public DataView CreateDataView(bool _bWithObsolete = false, int _SelectedPriceType_ID = 0)
        {
            return CreateDataViewForFilter(PriceTypeFilterType.OnlyPriceTypes, _bWithObsolete, _SelectedPriceType_ID);
        }
        /// <summary>
        /// Создает DataView на основе коллекции
        /// </summary>
        /// <param name="_PriceTypeFilter">Тип фильтра уровней цен</param>
        /// <param name="_bWithObsolete">Включать в выборку заблокированные уровни цен</param>
        /// <param name="_SelectedPriceType_ID">ID Уровня цен, если _bWithObsolete == false, 
        /// то данный уровень цен будет добавлен в выборку. 
        /// В такой ситуации данный уровень цен будет выводиться в settings-контрол со знаком !</param>
        /// <returns>DataView с типами цен</returns>
        public DataView CreateDataViewForFilter(PriceTypeFilterType _PriceTypeFilter, bool _bWithObsolete = false, int _SelectedPriceType_ID = 0)
        {
            DataView dvPriceTypes = new DataView(m_dtPriceTypesForFilter);
            if (!_bWithObsolete)
            {
                // AND binds tighter than OR, so the selected id is shown even when obsolete or
                // below the order limit; id 0 adds nothing unless such a row exists.
                dvPriceTypes.RowFilter
                    = "PRICE_TYPE_ORDER >= " + ((int)_PriceTypeFilter).ToString() + " AND PRICE_TYPE_OBSOLETE = 0 OR PRICE_TYPE_ID = " + _SelectedPriceType_ID.ToString();
            }
            else
            {
                // With obsolete levels included, the selected id adds nothing and only the order
                // limit applies.
                dvPriceTypes.RowFilter
                    = "PRICE_TYPE_ORDER >= " + ((int)_PriceTypeFilter).ToString();
            }
            
            return dvPriceTypes;
        }
        /// <summary>
        /// Ищет строку данных с типом цен по идентификатору
        /// </summary>
        /// <param name="_PRICE_TYPE_ID">ID типа цен</param>
        /// <returns>строка данных с типом цен или null</returns>
        public dtsDictionaries.PRICE_TYPERow GetPriceTypeByID(int _PRICE_TYPE_ID)
        {
            try
            {
                return m_dtPriceTypes.FindByPRICE_TYPE_ID(_PRICE_TYPE_ID);
            }
            catch (Exception e)
            {
                m_LastException = e;
                ProgramStart.ClinicApp.SaveExceptionToLog(e, this.GetType().Name, "");
                return null;
            }
        }
        /// <summary>
        /// Возвращает ID уровня цен по умолчани для пациентов и услуг
        /// Если Прайс 1 не залочен, возвращает его, в противоположенном случае - первый не обсолетный, если он есть, 0 - если их значет
        /// </summary>
        /// <returns>ID уровня цен или 0 если их нет</returns>
        public int GetAvailablePriceTypeID()
        {
            dtsDictionaries.PRICE_TYPERow PriceTypeRow = null;

            // Пытаемся найти прайс-лист с ID 1
            try
            {
                PriceTypeRow = m_dtPriceTypes.FindByPRICE_TYPE_ID(1);
                if (PriceTypeRow != null && PriceTypeRow.PRICE_TYPE_OBSOLETE) PriceTypeRow = null;
            }
            catch (Exception e)
            {
                m_LastException = e;
                ProgramStart.ClinicApp.SaveExceptionToLog(e, this.GetType().Name, "");
            }

            if (PriceTypeRow == null)
            {
                // Ключ с ID=1 не найден, закрыт или возникла ошибка
                // Выбираем первый попавшийся необсолетный уровень цен
                DataRow[] rows = m_dtPriceTypes.Select("PRICE_TYPE_OBSOLETE = 0", "PRICE_TYPE_ID");
                if (rows.Length > 0)
                {
                    PriceTypeRow = (dtsDictionaries.PRICE_TYPERow)rows[0];
                }
            }

            if (PriceTypeRow != null)
            {
                return PriceTypeRow.PRICE_TYPE_ID;
            }
            return 0;
        }
        /// <summary>
        /// Заполняет таблицу PRICE_TYPE
        /// </summary>
        /// <param name="_dtPriceType">Таблица для заполнения</param>
        /// <param name="_PriceType_ID">ID цены</param>
        /// <returns>true - выполнено, false - ошибка</returns>
        bool FillPriceType(dtsDictionaries.PRICE_TYPEDataTable _dtPriceType, int _PriceType_ID = 0)
        {
            try
            {
                dtsDictionariesTableAdapters.PRICE_TYPETableAdapter PriceTypeTableAdapter = new dtsDictionariesTableAdapters.PRICE_TYPETableAdapter();
                PriceTypeTableAdapter.FillByPriceTypeID(_dtPriceType, _PriceType_ID);
            }
            catch (Exception e)
            {
                m_LastException = e;
                ProgramStart.ClinicApp.SaveExceptionToLog(e, this.GetType().Name, "");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Создает новую строку с типом цен
        /// </summary>
        /// <returns>информация о новом типе цен, в случае ошибки null</returns>
        public PriceType CreatePriceType()
        {
            dtsDictionaries OdsNewPriceType = new dtsDictionaries();
            // Id 0 is used so the fill usually returns no rows and the PriceType constructor adds
            // a new one.
            if (FillPriceType(OdsNewPriceType.PRICE_TYPE, 0) == false)
            {
                return null;
            }
            PriceType NewPriceType = new PriceType(OdsNewPriceType.PRICE_TYPE);

            return NewPriceType;
        }
        /// <summary>
        /// Получает информацию (таблица PRICE_TYPE) о типе цен по идентификатору
        /// </summary>
        /// <param name="_PriceType_ID">ID типа цен</param>
        /// <returns>Информация о типе цен</returns>
        public PriceType GetPriceType(int _PriceType_ID)
        {
            dtsDictionaries OdsPriceType = new dtsDictionaries();
            // When the id is not found, the result is a PriceType with a new unsaved row, not
            // null.
            if (FillPriceType(OdsPriceType.PRICE_TYPE, _PriceType_ID) == false)
            {
                return null;
            }
            PriceType PriceType = new PriceType(OdsPriceType.PRICE_TYPE);

            return PriceType;
        }
        /// <summary>
        /// Проверяет на ссылочную целостность будет ли удалять текущий тип цен
        /// </summary>
        /// <param name="_PriceType_ID">ID типа цен</param>
        /// <returns>true - можно удалять, false - тип цен используется и не может быть удален</returns>
        public bool IsPriceTypeCanBeDeleted(int _PriceType_ID)
        {
            bool bCanBeDeleted = true;
            try
            {
                dtsDictionariesTableAdapters.QueriesTableAdapter QTA = new dtsDictionariesTableAdapters.QueriesTableAdapter();
                // A null count means the level is not referenced; a query error also returns
                // false, so failure blocks deletion.
                int? nCount = QTA.IsPriceTypeUsing(_PriceType_ID);
                if (nCount.HasValue && (nCount > 0))
                {
                    bCanBeDeleted = false;
                }
            }
            catch (Exception e)
            {
                m_LastException = e;
                ProgramStart.ClinicApp.SaveExceptionToLog(e, this.GetType().Name, "");
                return false;
            }
            return bCanBeDeleted;
        }
        /// <summary>
        /// Удалялет тип цен
        /// </summary>
        /// <param name="_PriceType_ID">ID типа цен</param>
        /// <returns>true - выполнено, false - ошибка</returns>
        public bool DeletePriceType(int _PriceType_ID)
        {
            try
            {
                dtsDictionariesTableAdapters.PRICE_TYPETableAdapter PriceTypeTableAdapter = new dtsDictionariesTableAdapters.PRICE_TYPETableAdapter();
                // The connection is opened here and the row is deleted at once, without going
                // through the loaded tables.
                PriceTypeTableAdapter.Connection.Open();
                string ChangeSQL = "DELETE FROM PRICE_TYPE WHERE PRICE_TYPE_ID=@PRICE_TYPE_ID";
                using (PriceTypeTableAdapter.Connection)
                using (System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(ChangeSQL, PriceTypeTableAdapter.Connection))
                {
                    cmd.Parameters.AddWithValue("@PRICE_TYPE_ID", _PriceType_ID);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                m_LastException = e;
                ProgramStart.ClinicApp.SaveExceptionToLog(e, this.GetType().Name, "");
                return false;
            }
            return true;
        }

    }
}

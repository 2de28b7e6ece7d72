/*
 * Wraps the price table and the price-inspection table handed in by the caller and works on those
 * same instances. Load fills both tables from the database, and Save writes them back. Rollback
 * discards pending edits. The lookup methods read the loaded rows, and GetPriceForDocument runs a
 * database query. The two FillPrice overloads and UpdatePrice only edit rows in memory, so their
 * results reach the database only through a later Save. Every method with a try block stores and
 * logs any exception it catches, then returns false (or 0 from GetPriceForDocument) instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using NorbeZa.Clinic.Options;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Предоставляет методы для работы с ценами.
    /// </summary>
    class Price
    {
        #region Переменные класса

        /// <summary>
        /// Таблица цен
        /// </summary>
        private dtsDictionaries.PRICEDataTable m_dtPrice;

        /// <summary>
        /// Таблица цен на медицинские обследования
        /// </summary>
        private dtsDictionaries.PRICE_INSPECTIONDataTable m_dtPriceInspection;

        /// <summary>
        /// Содержит информацию о последней возникшей ошибке
        /// </summary>
        private Exception m_LastException;

        #endregion
        #region Свойства

        /// <summary>
        /// Свойство представляет информацию о последнем исключении.
        /// </summary>
        public Exception LastException
        {
            // Holds the exception from the most recent failing call. A later successful call does
            // not reset it, so check a method's return value before reading this.
            get { return m_LastException; }
        }

        /// <summary>
        /// Возвращает таблицу цен по умолчанию.
        /// </summary> 
        public DataView DefaultDataView
        {
            // This is the table's shared DefaultView, so a sort or row filter set through it is
            // seen by every other user of DefaultView. CreatePriceDataView returns a separate view
            // instead.
            get { return m_dtPrice.DefaultView; }
        }

        #endregion

        /// <summary>
        /// The tables are stored by reference, not copied, so rows filled or edited here are
        /// visible to whoever else holds them. GetPriceInspectionDataRelaion also needs the price
        /// table to belong to a DataSet.
        /// </summary>
        public Price(dtsDictionaries.PRICEDataTable _dtPrice, dtsDictionaries.PRICE_INSPECTIONDataTable _dtPriceInspection)
        {
            m_dtPrice = _dtPrice;
            m_dtPriceInspection = _dtPriceInspection;
        }


        #region Методы класса

        /// <summary>
        /// Загружает все цены для организации
        /// </summary> 
        /// <returns>true - если загрузка успешна<br/>false - если загрузка завершилось ошибкой</returns>
        public bool Load()
        {
            // Создаем объекты для заполнения таблицы цен
            dtsDictionariesTableAdapters.PRICETableAdapter taPrice = new dtsDictionariesTableAdapters.PRICETableAdapter();
            // Table adapters are created anew on each call and are not kept between calls.
            dtsDictionariesTableAdapters.PRICE_INSPECTIONTableAdapter taPriceInspection = new dtsDictionariesTableAdapters.PRICE_INSPECTIONTableAdapter();

            // Основной блок обработки исключений
            try
            {
                // The price table is filled before the inspection table, which hangs off it
                // through the relation returned by GetPriceInspectionDataRelaion.
                taPrice.Fill(m_dtPrice);
                taPriceInspection.Fill(m_dtPriceInspection);
            }
            catch (Exception exc)
            {
                // If the first Fill throws, the second one never runs, so the inspection table
                // keeps its previous contents.
                m_LastException = exc;
                ProgramStart.ClinicApp.SaveExceptionToLog(exc, GetType().Name, "");

                return false;
            }

            return true;
        }

        /// <summary>
        /// Сохраняет все цены для организации
        /// </summary> 
        /// <returns>true - если сохранение успешно<br/>false - если сохранение завершилось ошибкой</returns>
        public bool Save()
        {
            // Создаем объекты для сохранения таблицы цен
            dtsDictionariesTableAdapters.PRICETableAdapter taPrice = new dtsDictionariesTableAdapters.PRICETableAdapter();
            // Save runs in several steps. It pushes deletions, accepts all changes, re-marks rows
            // as Added or Modified, and then lets the adapters send the INSERT and UPDATE
            // commands.
            dtsDictionariesTableAdapters.PRICE_INSPECTIONTableAdapter taPriceInspection = new dtsDictionariesTableAdapters.PRICE_INSPECTIONTableAdapter();


            // Основной блок обработки исключений
            try
            {
                // выделяем добавленные и измененные строки
                DataRow[] rowsAdded = m_dtPrice.Select(String.Empty, "PRICE_ID", DataViewRowState.Added);
                // These arrays capture the rows' states before AcceptChanges below turns every row
                // Unchanged. The loops after it use them to restore the Added and Modified states.
                DataRow[] rowsModified = m_dtPrice.Select(String.Empty, "PRICE_ID", DataViewRowState.ModifiedCurrent);

                // удалённые строки записываем до AcceptChanges, иначе они будут потеряны
                DataRow[] rowsDeleted = m_dtPrice.Select(String.Empty, "PRICE_ID", DataViewRowState.Deleted);
                if (rowsDeleted.Length > 0)
                {
                    // Update on this array sends the DELETE commands and accepts them, so these
                    // deletions are already stored even if a later step fails.
                    taPrice.Update(rowsDeleted);
                }

                // After this call every remaining row is Unchanged, which is the only state from
                // which SetAdded and SetModified may be called.
                m_dtPrice.AcceptChanges();

                foreach (DataRow dataRow in m_dtPrice.Rows)
                {
                    // A row with no PRICE_VALUE_ID but at least one price value is marked for
                    // insertion. A row with both values null stays Unchanged and is not written.
                    if (dataRow.IsNull("PRICE_VALUE_ID"))
                    {
                        if (!dataRow.IsNull("PRICE_VALUE_MAN") || !dataRow.IsNull("PRICE_VALUE_WOMAN"))
                        {
                            dataRow.SetAdded();

                            // A missing value is stored as zero. For example, MAN 500 with WOMAN
                            // null is inserted as 500 and 0.0. The row is already Added, so these
                            // assignments do not change its state.
                            if (dataRow.IsNull("PRICE_VALUE_MAN"))
                            {
                                dataRow["PRICE_VALUE_MAN"] = 0.0;
                            }

                            if (dataRow.IsNull("PRICE_VALUE_WOMAN"))
                            {
                                dataRow["PRICE_VALUE_WOMAN"] = 0.0;
                            }
                        }
                    }
                }


                // Rows that were Modified before AcceptChanges get their Modified state back. A
                // row the loop above already made Added is no longer Unchanged, so it keeps the
                // Added state.
                foreach (DataRow dataRow in rowsModified)
                {
                    if (dataRow.RowState == DataRowState.Unchanged)
                    {
                        try
                        {
                            dataRow.SetModified();
                        }
                        catch (System.Exception) { }
                    }
                }
                // восстанавливаем состояния этих строк
                foreach (DataRow dataRow in rowsAdded)
                {
                    // Rows that were originally new are made Added again so the adapter inserts
                    // them. Any exception from SetAdded is swallowed, leaving that row in whatever
                    // state it has.
                    if (dataRow.RowState != DataRowState.Added && dataRow.RowState != DataRowState.Deleted)
                    {
                        try
                        {
                            dataRow.SetAdded();
                        }
                        catch (System.Exception) { }
                    }
                }

                // The adapter issues INSERT or UPDATE according to the restored states. The
                // inspection table is sent only after the price table succeeds.
                taPrice.Update(m_dtPrice);
                taPriceInspection.Update(m_dtPriceInspection);
            }
            // Обработка системной ошибки
            catch (Exception exc)
            {
                m_LastException = exc;
                ProgramStart.ClinicApp.SaveExceptionToLog(exc, GetType().Name, "");

                return false;
            }

            return true;
        }


        /// <summary>
        /// Отменяет все изменения в таблице цен.
        /// </summary> 
        /// <returns>true - если отмена выполнена успешно<br/>false - если отмена завершилась ошибкой</returns>
        public bool Rollback()
        {
            // Основной блок обработки исключений
            try
            {
                // Both tables go back to their last accepted state, which is the last Load or the
                // AcceptChanges inside Save. The inspection table is reverted before the price
                // table it is linked to.
                m_dtPriceInspection.RejectChanges();
                m_dtPrice.RejectChanges();
            }
            // Обработка системной ошибки
            catch (Exception exc)
            {
                m_LastException = exc;
                ProgramStart.ClinicApp.SaveExceptionToLog(exc, GetType().Name, "");

                return false;
            }

            return true;
        }

        /// <summary>
        /// Создаёт представление таблицы цен.
        /// ВНИМАНИЕ!!! ИЗМЕНЯТЬ ЭТУ ТАБЛИЦУ NE СЛЕДУЕТ!!!
        /// </summary>
        /// <returns></returns>
        public DataView CreatePriceDataView()
        {
            // The new view has its own sort and filter, independent of DefaultView. It still shows
            // the same rows, so edits made through it change the shared table.
            DataView view = new DataView(m_dtPrice);

            return view;
        }


        /// <summary>
        /// Даёт связь между таблицей цен и таблицей цен на медицинские обследования
        /// </summary>
        /// <returns></returns>
        public DataRelation GetPriceInspectionDataRelaion()
        {
            // The relation is looked up by name in the owning DataSet. The collection's indexer
            // returns null when no relation has that name.
            return m_dtPrice.DataSet.Relations["FK_PRICE_IN_PRICE_INS_PRICE"];
        }


        /// <summary>
        /// Возвращает цену для документа в соответствии с типом цены и полом
        /// </summary>
        /// <param name="_DocType">Тип документа</param>
        /// <param name="_DocSubType">Подтип документа</param>
        /// <param name="_Sex"></param>
        /// <param name="_PRICE_TYPE_ID"></param>
        /// <returns></returns>
        public double GetPriceForDocument(DocType _DocType, int _DocSubType, string _Sex, int _PRICE_TYPE_ID)
        {
            // Создаем объект для общих запросов
            dtsDictionariesTableAdapters.QueriesTableAdapter taQueries = new dtsDictionariesTableAdapters.QueriesTableAdapter();
            // A price of 0 is returned both when the query finds nothing or returns zero and when
            // it fails. Only LastException tells the two apart.
            try
            {
                double dPrice = 0.0;
                // The query takes the price type before the sex, which is a different order from
                // this method's parameters. The result comes back through the ref argument.
                taQueries.GetPriceForDocument((int)_DocType, _DocSubType, _PRICE_TYPE_ID, _Sex, ref dPrice);
                return dPrice;
            }
            // Обработка системной ошибки
            catch (Exception exc)
            {
                m_LastException = exc;
                ProgramStart.ClinicApp.SaveExceptionToLog(exc, GetType().Name, "");

                return 0;
            }
        }

        /// <summary>
        /// Returns the SERV_ID of each inspection linked to the price of the given document type
        /// and subtype. When a person is given, only inspections whose IsMatch accepts that
        /// person's sex and age are returned. There is no try block here, so exceptions reach the
        /// caller.
        /// </summary>
        public List<int> GetInspectionsForDocument(DocType _DocType, int _SubDocType_ID, Person _Person)
        {
            List<int> listInspectionIDs = new List<int>();
            // Price type is not part of the filter, so any matching row may come first. The
            // FillPrice methods copy PRICE_ID unchanged into each new price type, which keeps that
            // id shared across a service's price-type rows. If nothing matches, an empty list is
            // returned.
            DataRow[] rows = m_dtPrice.Select("DOCTYPE_ID = " + ((int)_DocType).ToString() + " AND SUBDOCTYPE_ID = " + _SubDocType_ID.ToString());
            if (rows.Length == 0)
            {
                return listInspectionIDs;
            }

            DataRow[] rowsInspections = m_dtPriceInspection.Select("PRICE_ID = " + rows[0]["PRICE_ID"].ToString());
            // The age is read once, before the loop. It stays 0 when no person is given, and in
            // that case every linked inspection is returned unfiltered.
            int nAge = 0;
            if (_Person != null)
            {
                nAge = _Person.FullAge;
            }
            foreach (DataRow _row in rowsInspections)
            {
                dtsDictionaries.PRICE_INSPECTIONRow rowInspection = (dtsDictionaries.PRICE_INSPECTIONRow)_row;
                if (_Person != null)
                {
                    if (rowInspection.IsMatch(_Person.PersonInfo.PER_SEX, nAge) == true)
                    {
                        listInspectionIDs.Add((int)rowInspection["SERV_ID"]);
                    }
                }
                else 
                {
                    listInspectionIDs.Add((int)rowInspection["SERV_ID"]);
                }
            }

            return listInspectionIDs;
        }


        /// <summary>
        /// Перерасчитывает цены и добавляет новые в таблицу цен
        /// Используется при увеличении / уменьшении цен с учётом диапазонов цен.
        /// </summary>
        /// <param name="_DestPriceType_ID"></param>
        /// <param name="_PriceOptimization"></param>
        /// <returns></returns>
        public bool FillPrice(int _DestPriceType_ID, CalculationPriceOptimization _PriceOptimization)
        {
            try
            {
                // Takes price values from a calculation view and writes them into the destination
                // price type, updating the existing row or creating a new one.
                foreach (DataRowView rowView in _PriceOptimization.CreateDataView())
                {
                    dtsCalculation.CalculationInspectionsRow row = (dtsCalculation.CalculationInspectionsRow)rowView.Row;

                    // Обрабатываем только строки с типом 1
                    if (row.ORDER_TYPE == 1)
                    {
                        // The calculation row's SERV_ID is used as PRICE_ID to find that service's
                        // row in the destination price type.
                        string filter = "PRICE_ID = " + row.SERV_ID.ToString() + " AND PRICE_TYPE_ID = " + _DestPriceType_ID.ToString();
                        // A typed table's Select returns an array of its own row type, which is
                        // why this cast succeeds.
                        dtsDictionaries.PRICERow[] rows = (dtsDictionaries.PRICERow[])m_dtPrice.Select(filter);

                        double dPriceMan = 0;
                        double dPriceWoman = 0;
                        // A null calculated value becomes 0 in the price table.
                        if (!row.IsNull("PRICE_VALUE_MAN"))
                        {
                            dPriceMan = row.PRICE_VALUE_MAN;
                        }
                        if (!row.IsNull("PRICE_VALUE_WOMAN"))
                        {
                            dPriceWoman = row.PRICE_VALUE_WOMAN;
                        }

                        if (rows != null && rows.Length > 0)
                        {
                            // Only the first matching destination row is updated. EndEdit ends the
                            // edit on it, and it stays pending until Save.
                            rows[0].PRICE_VALUE_MAN = dPriceMan;
                            rows[0].PRICE_VALUE_WOMAN = dPriceWoman;
                            rows[0].EndEdit();
                        }
                        else
                        {
                            // With no destination row yet, a new one is built from the calculation
                            // row. INSP_ID becomes SUBDOCTYPE_ID and DOCT_ID becomes DOCTYPE_ID.
                            dtsDictionaries.PRICERow newRow = m_dtPrice.NewPRICERow();

                            newRow.PRICE_ID = row.SERV_ID;
                            newRow.SUBDOCTYPE_ID = row.INSP_ID;
                            newRow.PRICE_TYPE_ID = _DestPriceType_ID;
                            newRow.DOCTYPE_ID = row.DOCT_ID;
                            newRow.PRICE_NAME = row.INSP_NAME;
                            newRow.PRICE_VALUE_MAN = dPriceMan;
                            newRow.PRICE_VALUE_WOMAN = dPriceWoman;

                            m_dtPrice.AddPRICERow(newRow);
                        }
                    }
                }
            }
            // Обработка системной ошибки
            catch (Exception exc)
            {
                // Rows changed before the failure stay changed in the table. Rollback discards
                // them.
                m_LastException = exc;
                ProgramStart.ClinicApp.SaveExceptionToLog(exc, GetType().Name, "");

                return false;
            }

            return true;
        }


        /// <summary>
        /// Заполняет заготовку цен.
        /// Присваивает цены услугам в указанном типе цен на основе цен указанного источника с наценкой
        /// </summary>
        /// <param name="_DestPriceType_ID">Тип цены для заполнения</param>
        /// <param name="_SourcePriceType_ID">Тип цены, на основе которого заполняются цены</param>
        /// <param name="_MarginPercent">Наценка</param>
        /// <param name="_RoundType"></param>
        /// <param name="_FillingType">Тип заполнения данными из источника</param>
        /// <returns></returns>
        public bool FillPrice(int _DestPriceType_ID, int _SourcePriceType_ID, double _MarginPercent, DiscountRoundType _RoundType, FillingType _FillingType)
        {
            try
            {
                // A nonzero source price type copies that type's prices with a margin. Zero
                // instead uses the organisation's default price type as a template and sets every
                // price to 0.
                if (_SourcePriceType_ID != 0)
                {
                    string filter = "PRICE_TYPE_ID = " + _SourcePriceType_ID.ToString();
                    // FillingType.None and FillingType.All add no document-type condition, so both
                    // take every row of the source type.
                    switch (_FillingType)
                    {
                        case FillingType.MedInspectionOnly:
                            filter += " AND DOCTYPE_ID = " + ((int)DocType.MedInspection).ToString();
                            break;
                        case FillingType.AllExceptMedInspection:
                            filter += " AND DOCTYPE_ID <> " + ((int)DocType.MedInspection).ToString();
                            break;
                    }
                    // Source rows are processed in order of PRICE_ID and then SUBDOCTYPE_ID.
                    dtsDictionaries.PRICERow[] rows = (dtsDictionaries.PRICERow[])m_dtPrice.Select(filter, "PRICE_ID, SUBDOCTYPE_ID");
                    
                    foreach (dtsDictionaries.PRICERow rowSource in rows)
                    {
                        // The destination row is found by PRICE_ID and price type alone, not by
                        // subtype.
                        string filterDest = "PRICE_ID = " + rowSource.PRICE_ID.ToString() + " AND PRICE_TYPE_ID = " + _DestPriceType_ID.ToString();
                        dtsDictionaries.PRICERow[] rowsDest = (dtsDictionaries.PRICERow[])m_dtPrice.Select(filterDest);
                        double dPriceMan = 0;
                        double dPriceWoman = 0;
                        if (!rowSource.IsNull("PRICE_VALUE_MAN"))
                        {
                            dPriceMan = rowSource.PRICE_VALUE_MAN;
                        }
                        if (!rowSource.IsNull("PRICE_VALUE_WOMAN"))
                        {
                            dPriceWoman = rowSource.PRICE_VALUE_WOMAN;
                        }

                        if (rowsDest != null && rowsDest.Length > 0)
                        {
                            // The margin is a fraction. With a source price of 1000 and a margin
                            // of 0.15, the result is 1000 × 1.15 = 1150 before rounding by
                            // _RoundType. A margin of -0.1 gives 900.
                            rowsDest[0].PRICE_VALUE_MAN = CClinicApp.Round(dPriceMan * (1 + _MarginPercent), _RoundType);
                            rowsDest[0].PRICE_VALUE_WOMAN = CClinicApp.Round(dPriceWoman * (1 + _MarginPercent), _RoundType);
                            rowsDest[0].EndEdit();
                        }
                        else
                        {
                            // A missing destination row is created with the source row's ids and
                            // name and the marked-up prices.
                            dtsDictionaries.PRICERow newRow = m_dtPrice.NewPRICERow();

                            newRow.PRICE_ID = rowSource.PRICE_ID;
                            newRow.SUBDOCTYPE_ID = rowSource.SUBDOCTYPE_ID;
                            newRow.PRICE_TYPE_ID = _DestPriceType_ID;
                            newRow.DOCTYPE_ID = rowSource.DOCTYPE_ID;
                            newRow.PRICE_NAME = rowSource.PRICE_NAME;
                            newRow.PRICE_VALUE_MAN = CClinicApp.Round(dPriceMan * (1 + _MarginPercent), _RoundType);
                            newRow.PRICE_VALUE_WOMAN = CClinicApp.Round(dPriceWoman * (1 + _MarginPercent), _RoundType);

                            m_dtPrice.AddPRICERow(newRow);
                        } 
                    }
                }
                else
                {
                    // The default price type comes from the organisation set in the general user
                    // options. Its rows only supply ids and names here.
                    int nPriceTypeID = ProgramStart.ClinicApp.CurrentDB.Organizations.GetDefaultPriceTypeIDForMedOrganization(ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID);

                    string filter = "PRICE_TYPE_ID = " + nPriceTypeID.ToString();
                    switch (_FillingType)
                    {
                        case FillingType.MedInspectionOnly:
                            filter += " AND DOCTYPE_ID = " + ((int)DocType.MedInspection).ToString();
                            break;
                        case FillingType.AllExceptMedInspection:
                            filter += " AND DOCTYPE_ID <> " + ((int)DocType.MedInspection).ToString();
                            break;
                    }
                    dtsDictionaries.PRICERow[] rows = (dtsDictionaries.PRICERow[])m_dtPrice.Select(filter, "PRICE_ID, SUBDOCTYPE_ID");

                    foreach (dtsDictionaries.PRICERow rowSource in rows)
                    {
                        string filterDest = "PRICE_ID = " + rowSource.PRICE_ID.ToString() + " AND PRICE_TYPE_ID = " + _DestPriceType_ID.ToString();
                        dtsDictionaries.PRICERow[] rowsDest = (dtsDictionaries.PRICERow[])m_dtPrice.Select(filterDest);

                        // Existing destination rows are reset to zero, and missing ones are
                        // created with zero prices, so the destination type gets a price entry for
                        // each source row.
                        if (rowsDest != null && rowsDest.Length > 0)
                        {
                            rowsDest[0].PRICE_VALUE_MAN = 0;
                            rowsDest[0].PRICE_VALUE_WOMAN = 0;
                            rowsDest[0].EndEdit();
                        }
                        else
                        {
                            dtsDictionaries.PRICERow newRow = m_dtPrice.NewPRICERow();

                            newRow.PRICE_ID = rowSource.PRICE_ID;
                            newRow.SUBDOCTYPE_ID = rowSource.SUBDOCTYPE_ID;
                            newRow.DOCTYPE_ID = rowSource.DOCTYPE_ID;
                            newRow.PRICE_TYPE_ID = _DestPriceType_ID;
                            newRow.PRICE_NAME = rowSource.PRICE_NAME;
                            newRow.PRICE_VALUE_MAN = 0;
                            newRow.PRICE_VALUE_WOMAN = 0;
                            m_dtPrice.AddPRICERow(newRow);
                        }
                    }
                }
            }
            // Обработка системной ошибки
            catch (Exception exc)
            {
                m_LastException = exc;
                ProgramStart.ClinicApp.SaveExceptionToLog(exc, GetType().Name, "");

                return false;
            }

            return true;
        }


        /// <summary>
        /// Copies the PRICE_NAME of the row with the given price type to every other price-type row
        /// sharing its PRICE_ID. It returns true without changes when that row does not exist.
        /// </summary>
        public bool UpdatePrice(int _Price_ID, int _PriceType_ID)
        {
            try
            {
                DataRow[] rows = m_dtPrice.Select("PRICE_ID = " + _Price_ID.ToString() + " AND PRICE_TYPE_ID = " + _PriceType_ID.ToString());
                if (rows.Length == 0)
                {
                    return true;
                }

                dtsDictionaries.PRICERow priceRow = (dtsDictionaries.PRICERow)rows[0];

                DataRow[] rowsOtherPriceType = m_dtPrice.Select("PRICE_ID = " + _Price_ID.ToString() + " AND PRICE_TYPE_ID <> " + _PriceType_ID.ToString());

                foreach (DataRow _row in rowsOtherPriceType)
                {
                    dtsDictionaries.PRICERow rowOtherPriceType = (dtsDictionaries.PRICERow)_row;

                    bool bChanged = false;
                    // Only a differing name is written, so rows whose name already matches are not
                    // touched.
                    if (rowOtherPriceType.PRICE_NAME != priceRow.PRICE_NAME)
                    {
                        rowOtherPriceType.PRICE_NAME = priceRow.PRICE_NAME;
                        bChanged = true;
                    }

                    if (bChanged == true)
                    {
                        rowOtherPriceType.EndEdit();
                    }
                }
            }
            // Обработка системной ошибки
            catch (Exception exc)
            {
                m_LastException = exc;
                ProgramStart.ClinicApp.SaveExceptionToLog(exc, GetType().Name, "");

                return false;
            }

            return true;
        }

        /// <summary>
        /// Возвращает строки из таблицы цен для указанного типа документа
        /// </summary>
        /// <param name="_DocType_ID">идентификатор типа документа</param>
        /// <param name="_SubDocType_ID">идентификатор подтипа документа</param>
        /// <returns></returns>
        public dtsDictionaries.PRICERow[] GetPriceRowsForSubDocType(int _DocType_ID, int _SubDocType_ID)
        {
            // Returns the rows for every price type, not just one, in no particular order. The
            // result is an empty array when nothing matches.
            string filter = "DOCTYPE_ID = " + _DocType_ID.ToString() + " AND SUBDOCTYPE_ID = " + _SubDocType_ID.ToString();
            return (dtsDictionaries.PRICERow[])m_dtPrice.Select(filter);
        }

        #endregion

        #region Перечисления

        /// <summary>
        /// Тип заполнения
        /// </summary>
        public enum FillingType
        {
            /// <summary>
            /// Пустая цена
            /// </summary>
            None,

            /// <summary>
            /// Все типы документов
            /// </summary>
            All,

            /// <summary>
            /// Только заполнить цен для медицинских обследований
            /// </summary>
            MedInspectionOnly,

            /// <summary>
            /// Все документы, кроме медицинских обследований
            /// </summary>
            AllExceptMedInspection
        }

        #endregion
    }
}

/*
 * Wraps a shared hazard dataset: Load fills the HAZARD and HAZARD_DOCTORS tables and sorts
 * HAZARD's default view by HAZ_ID, Save writes HAZARD back, and Rollback discards unsaved edits in
 * both tables. Each of these catches any exception, keeps it in LastException, logs it and returns
 * false. The lookup helpers read the filled tables, and GetWithoutHazardRowView needs the sort
 * that Load sets, so Load must run first.
 */
using System;
using System.Data;
using System.Linq;

namespace NorbeZa.Clinic.DataModel
{
    class Hazards
    {
        //Константы
        public const int WithoutHazards_Haz_ID = 10000;
        public const string WithoutHazards_Haz_Code = "0.";

        // Разделы документации:
        private dtsHazards m_dtsHazards;

        // Последняя ошибка при выполнении операций в этом классе
        private System.Exception m_LastException;

        /// <summary>
        /// Возвращает последнюю ошибку при выполнении операций в этом классе
        /// </summary>
        public System.Exception LastException
        {
            get { return m_LastException; }
        }

        /// <summary>
        /// Возвращает DataView таблицы вредностей
        /// </summary>
        public DataView DefaultDataView
        {
            // This is the table's shared default view, so the sort set by Load and any sort or
            // filter a caller sets here affect every user of it, GetWithoutHazardRowView included.
            get { return m_dtsHazards.HAZARD.DefaultView; }
        }

        // Конструктор
        public Hazards(dtsHazards _dtsHazards)
        {
            m_dtsHazards = _dtsHazards;
        }

        /// <summary>
        /// Вычитать из БД таблицы с надлежащими условиями в динтересующих таблицах. 
        /// Заполняет m_dtsHazards данными
        /// </summary>
        /// <returns></returns>
        public bool Load()
        {
            dtsHazardsTableAdapters.HAZARDTableAdapter HAZARDTableAdapter;

            HAZARDTableAdapter = new dtsHazardsTableAdapters.HAZARDTableAdapter();

            dtsHazardsTableAdapters.HAZARD_DOCTORSTableAdapter HAZARD_DOCTORSTableAdapter;

            HAZARD_DOCTORSTableAdapter = new dtsHazardsTableAdapters.HAZARD_DOCTORSTableAdapter();
            
            try
            {
                // The general option nHazardNames_Mode is passed to the HAZARD query as a
                // parameter.
                HAZARDTableAdapter.Fill(m_dtsHazards.HAZARD, ProgramStart.ClinicApp.Options.GeneralSystemOptions.nHazardNames_Mode);
                HAZARD_DOCTORSTableAdapter.Fill(m_dtsHazards.HAZARD_DOCTORS);
                // FindRows in GetWithoutHazardRowView searches on this sort key; if Fill throws
                // first, the sort is never set.
                m_dtsHazards.HAZARD.DefaultView.Sort = "HAZ_ID";
            }
            catch (System.Exception Exception)
            {
                m_LastException = Exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(Exception,
                    this.GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Записать таблицы в БД
        /// </summary>
        public bool Save()
        {
            dtsHazardsTableAdapters.HAZARDTableAdapter HAZARDTableAdapter;

            HAZARDTableAdapter = new dtsHazardsTableAdapters.HAZARDTableAdapter();

            dtsHazardsTableAdapters.HAZARD_DOCTORSTableAdapter HAZARD_DOCTORSTableAdapter;

            HAZARD_DOCTORSTableAdapter = new dtsHazardsTableAdapters.HAZARD_DOCTORSTableAdapter();

            try 
            {
                // Update sends HAZARD's added, changed and deleted rows; HAZARD_DOCTORS is not
                // passed to any adapter in this method.
                HAZARDTableAdapter.Update(m_dtsHazards.HAZARD);
            }
            catch (System.Exception Exception)
            {
                m_LastException = Exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(Exception,
                    this.GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Отменить все изменения в таблицах после их загрузки
        /// </summary>
        public bool Rollback()
        {
            try
            {
                // RejectChanges returns rows to their last accepted state, which Fill and a
                // successful Update both set, so edits since the last Load or Save are undone.
                m_dtsHazards.HAZARD_DOCTORS.RejectChanges();
                m_dtsHazards.HAZARD.RejectChanges();
            }
            catch (System.Exception Exception)
            {
                m_LastException = Exception;
                ProgramStart.ClinicApp.SaveExceptionToLog(Exception,
                    this.GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Создает DataView на основе таблицы вреодностей
        /// </summary>
        /// <returns>null - если что-то не так. Иначе, DataView</returns>
        public DataView CreateHazardDataView()
        {
            // A new view starts with no sort or filter, so callers can set their own without
            // changing DefaultDataView.
            DataView dataView = new DataView(m_dtsHazards.HAZARD);
            return dataView;
        }

        public DataRelation GetHazardDoctorsDataRelaion()
        {
            // The string indexer returns null when the dataset has no relation with this name.
            return m_dtsHazards.Relations["FK_HAZARD_D_INSP_ID_HAZARD"];
        }

        public dtsHazards.HAZARDRow GetHazardByCode(string _Code, HazardType _HazardType)
        {
            // Apostrophes are doubled so the code can sit inside a quoted Select literal: a'b
            // becomes 'a''b'. A null code is searched as an empty string.
            string sCode = (_Code ?? "").Replace("'", "''");
            DataRow[] rows = m_dtsHazards.HAZARD.Select("HAZ_CODE = '" + sCode + "' AND HAZTYPE_ID = " + ((int)_HazardType).ToString());
            // When several rows match, the first one returned by Select is used.
            if (rows.Length > 0)
                return (dtsHazards.HAZARDRow)rows[0];
            return null;
        }

        public DataRowView GetWithoutHazardRowView()
        {
            // FindRows compares this value with HAZ_ID only while the default view is still sorted
            // by HAZ_ID.
            DataRowView[] rows = m_dtsHazards.HAZARD.DefaultView.FindRows(WithoutHazards_Haz_ID);
            if (rows.Length > 0)
                return rows[0];
            return null;
        }
    }
}

/*
 * Keeps the doctors dictionary. It holds the DOCTOR, SERVICE and MATERIAL_NORMS tables handed in
 * by the caller and passes loading, saving and rolling back to the services management module. Its
 * own methods filter, search, walk and edit the in-memory rows. Failing operations report through
 * their return value, and most of them also store the exception in LastException and write it to
 * the application log. New doctors and reassigned or deleted services stay in the tables until
 * Save runs through the module.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NorbeZa.Clinic.dtsDictionariesTableAdapters;

namespace NorbeZa.Clinic.DataModel
{
    // Класс, обеспечивающий ведение словаря врачей
    internal class Doctors
    {
        /// <summary>
        /// The load, save and rollback of this dictionary are all delegated to this module.
        /// </summary>
        private ServicesManagementModule m_ServicesManagementModule;

        // Таблицы, обеспечивающие доступ к данным
        private dtsDictionaries.DOCTORDataTable m_dtDoctors;
        /// <summary>
        /// Services are linked to doctors through DOCT_ID, and the methods below reassign or delete
        /// them by that column.
        /// </summary>
        private dtsDictionaries.SERVICEDataTable m_dtServices;
        private dtsDictionaries.MATERIAL_NORMSDataTable m_dtMaterialNorms;

        // Последняя выброшенная модулем функционирования словаря исключительная ситуация
        private Exception m_LastException;
        /// <summary>
        /// A failing method sets this, and a later success never clears it, so it may describe an
        /// older failure.
        /// </summary>
        public Exception LastException
        {
            get
            {
                return m_LastException;
            }
        }

        // Представление таблицы записей словаря, заданное по умолчанию 
        public DataView DefaultDataView
        {
            get
            {
                // GetNextDoctor walks this same view, so the view's current sort and filter decide
                // which doctor counts as next.
                return m_dtDoctors.DefaultView;
            }
        }

        /// <summary>
        /// The tables are kept by reference, so changes made through this class are seen by every
        /// other holder of the same table objects.
        /// </summary>
        public Doctors(ServicesManagementModule _ServicesManagementModule,
                        dtsDictionaries.DOCTORDataTable _dtDoctors,
                        dtsDictionaries.SERVICEDataTable _dtServices,
                        dtsDictionaries.MATERIAL_NORMSDataTable _dtMaterialNorms)
        {
            m_ServicesManagementModule = _ServicesManagementModule;
            m_dtDoctors = _dtDoctors;
            m_dtServices = _dtServices;
            m_dtMaterialNorms = _dtMaterialNorms;
        }

        /// <summary>
        /// Pending changes are discarded first. If that rollback fails, nothing is loaded and false
        /// is returned.
        /// </summary>
        public bool Reload(bool _ClearBeforeFill = false)
        {
            if (!Rollback())
            {
                return false;
            }
            return Load(_ClearBeforeFill);
        }

        /// <summary>
        /// Loading goes through the services module. An exception becomes false, a LastException
        /// value and a log entry.
        /// </summary>
        public bool Load(bool _ClearBeforeFill = true)
        {
            try
            {
                return m_ServicesManagementModule.Load(false);
            }
            catch (Exception _exc)
            {
                m_LastException = _exc;
                ProgramStart.ClinicApp.SaveExceptionToLog(_exc, GetType().Name, "");
                return false;
            }
        }

        /// <summary>
        /// Saving goes entirely through the services module, and an exception is turned into a
        /// false result.
        /// </summary>
        public bool Save()
        {
            try
            {
                return m_ServicesManagementModule.Save();
            }
            catch (Exception _exc)
            {
                m_LastException = _exc;
                ProgramStart.ClinicApp.SaveExceptionToLog(_exc, GetType().Name, "");
                return false;
            }
        }


        public bool Rollback()
        {
            try
            {
                return m_ServicesManagementModule.Rollback();
            }
            catch (Exception _exc)
            {
                m_LastException = _exc;
                ProgramStart.ClinicApp.SaveExceptionToLog(_exc, GetType().Name, "");
                return false;
            }
        }

        // Метод для создания специализированного представления словаря
        public DataView CreateDoctorDataView(DoctorsListType _Type,
                                                List<int> _Doctors_IDs = null)
        {
            // Each call builds a new view, so its filter never touches DefaultDataView. The type
            // filter and the ID list are joined with AND: OnlyDoctors with IDs 3 and 7 gives
            // "DOCT_FOR_MEDINSPECTION = 0 AND DOCT_ID IN (3,7)", while Full with no IDs leaves the
            // filter empty and shows every row.
            DataView dv = new DataView(m_dtDoctors);

            string sFilter = "";
            string sDoctorsIDsstring = "";

            switch (_Type)
            {
                case DoctorsListType.OnlyDoctors:
                    sFilter = "DOCT_FOR_MEDINSPECTION = 0";
                    break;
                case DoctorsListType.OnlyProfosomotr302:
                    sFilter = "DOCT_FOR_MEDINSPECTION = 1";
                    break;
                case DoctorsListType.Full:
                    sFilter = "";
                    break;
            }

            // A null or empty ID list adds no condition, so the view is narrowed only by the type
            // filter.
            if (_Doctors_IDs != null)
            {
                if (_Doctors_IDs.Count > 0)
                {
                    foreach (int id in _Doctors_IDs)
                    {
                        if (!string.IsNullOrEmpty(sDoctorsIDsstring))
                        {
                            sDoctorsIDsstring += ",";
                        }
                        sDoctorsIDsstring += id.ToString();
                    }
                    sDoctorsIDsstring = "DOCT_ID IN (" + sDoctorsIDsstring + ")";
                    if (!string.IsNullOrEmpty(sFilter))
                    {
                        sFilter += " AND ";
                    }
                    sFilter += sDoctorsIDsstring;
                }
            }

            dv.RowFilter = sFilter;
            return dv;
        }

        public DataRelation GetDoctorsServicesDataRelaion()
        {
            // The relation is looked up by name in the dataset that owns the doctors table, so
            // that table must belong to a dataset defining this relation.
            DataRelation dr = m_dtDoctors.DataSet.Relations["FK_SERVICE_DOCT_ID_DOCTOR"];
            return dr;
        }

        public bool RemoveDoctorsProfosmotr302Service(Int32 _Doct_ID, Int32 _Serv_ID)
        {
            try
            {
                // Only the first doctor row flagged for medical inspections is used as the target,
                // and the service is moved to that doctor instead of being deleted.
                DataRow[] FindedRows = m_dtDoctors.Select("DOCT_FOR_MEDINSPECTION = 1");
                if (FindedRows.Length == 0)
                {
                    // If no flagged doctor exists, or the service below is not found, there is
                    // nothing to move and the call counts as success.
                    return true;
                }
                dtsDictionaries.DOCTORRow OnlyForProfosmotr302DoctorRow = (dtsDictionaries.DOCTORRow)FindedRows[0];

                dtsDictionaries.SERVICERow ServiceRow = m_dtServices.FindBySERV_ID(_Serv_ID);
                if (ServiceRow == null)
                {
                    return true;
                }

                ServiceRow.DOCT_ID = OnlyForProfosmotr302DoctorRow.DOCT_ID;
                // EndEdit ends the edit of DOCT_ID on the service row.
                ServiceRow.EndEdit();
            }
            catch (Exception _exc)
            {
                m_LastException = _exc;
                ProgramStart.ClinicApp.SaveExceptionToLog(_exc, GetType().Name, "");
                return false;
            }
            return true;
        }

        public bool RemoveDoctorsServices(Int32 _DOCT_ID)
        {
            try
            {
                List<DataRow> FindedRows = new List<DataRow>();
                // Matches are gathered first and deleted afterwards, because Delete on a newly
                // added row removes it from Rows and would break this enumeration. Rows already
                // deleted are skipped, since reading DOCT_ID from them throws.
                foreach (dtsDictionaries.SERVICERow ServiceRow in m_dtServices.Rows)
                {
                    if (ServiceRow.RowState != DataRowState.Deleted && ServiceRow.DOCT_ID == _DOCT_ID)
                    {
                        FindedRows.Add(ServiceRow);
                    }
                }

                foreach (DataRow _row in FindedRows)
                {
                    _row.Delete();
                }
            }
            catch (Exception _exc)
            {
                m_LastException = _exc;
                ProgramStart.ClinicApp.SaveExceptionToLog(_exc, GetType().Name, "");
                return false;
            }

            return true;
        }

        public dtsDictionaries.DOCTORRow FindByID(int _Doct_ID)
        {
            try
            {
                // A missing ID returns null, and so does any exception, which is not logged here.
                dtsDictionaries.DOCTORRow doctorRow = m_dtDoctors.FindByDOCT_ID(_Doct_ID);
                return doctorRow;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public dtsDictionaries.DOCTORRow[] FindByName(string _Doct_Name, bool _bOnlyEqual = false)
        {
            try
            {
                string _find;
                // Null becomes an empty string, and single quotes are doubled for the filter
                // syntax, so a'b is searched as 'a''b'. In LIKE mode an empty name matches every
                // doctor that has a name.
                string sName = (_Doct_Name ?? "").Replace("'", "''");
                if (_bOnlyEqual)
                {
                    _find = "DOCT_NAME = '" + sName + "'";
                }
                else
                {
                    _find = "DOCT_NAME like '%" + sName + "%'";
                }
                dtsDictionaries.DOCTORRow[] doctorRows = (dtsDictionaries.DOCTORRow[])m_dtDoctors.Select(_find);
                return doctorRows;
            }
            catch (Exception)
            {
                // Any filter or cast error yields null rather than an empty array.
                return null;
            }
        }

        public bool IsDoctorUsing(int _Doct_ID)
        {
            try
            {
                // The database query is asked first. A null or zero result falls through to an
                // in-memory check for services of this doctor that are flagged for medical
                // inspection.
                QueriesTableAdapter _QTA = new QueriesTableAdapter();
                int? _result = _QTA.IsDoctorUsing(_Doct_ID);
                if (_result != null && _result > 0)
                {
                    return true;
                }
                else
                {
                    DataRow[] findedRows = m_dtServices.Select("DOCT_ID = " + _Doct_ID.ToString() + " AND SERV_FOR_MEDINSPECTION = 1");
                    if (findedRows.Length > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception _exc)
            {
                m_LastException = _exc;
                ProgramStart.ClinicApp.SaveExceptionToLog(_exc, GetType().Name, "");
                // On failure the doctor is reported as not in use.
                return false;
            }
            return false;
        }

        public int GetNextDoctor(int _Doct_ID, int _Direction)
        {
            try
            {
                int curPos = -1;
                int newPos = -1;

                // This finds the current doctor's position in the default view. If the ID is
                // absent, curPos stays -1, so the walk starts at the first row for direction 1 and
                // at the last row for direction -1.
                for (int i = 0; i < m_dtDoctors.DefaultView.Count; i++)
                {
                    if (((dtsDictionaries.DOCTORRow)m_dtDoctors.DefaultView[i].Row).DOCT_ID == _Doct_ID)
                    {
                        curPos = i;
                        break;
                    }
                }

                newPos = curPos + _Direction;
                // The loop ends when it comes back to the start or has looked at every position, so
                // if no doctor qualifies, the id passed in is returned.
                for (int steps = 0; newPos != curPos && steps < m_dtDoctors.DefaultView.Count; newPos += _Direction, steps++)
                {
                    // Stepping past either end wraps around. With 5 rows, position 4 and direction
                    // 1, newPos 5 becomes 0; with direction -1 from position 0, newPos -1 becomes
                    // 4.
                    if (newPos < 0)
                    {
                        newPos = m_dtDoctors.DefaultView.Count - 1;
                    }
                    else if (newPos >= m_dtDoctors.DefaultView.Count)
                    {
                        newPos = 0;
                    }

                    // Doctors flagged for medical inspections are skipped, and the first unflagged
                    // doctor met in the walk is returned.
                    if (!((dtsDictionaries.DOCTORRow)m_dtDoctors.DefaultView[newPos].Row).DOCT_FOR_MEDINSPECTION)
                    {
                        return ((dtsDictionaries.DOCTORRow)m_dtDoctors.DefaultView[newPos].Row).DOCT_ID;
                    }
                }

            }
            catch (Exception _exc)
            {
                m_LastException = _exc;
                ProgramStart.ClinicApp.SaveExceptionToLog(_exc, GetType().Name, "");
                return _Doct_ID;
            }
            return _Doct_ID;
        }

        public bool CreateNewDoctor(String _Name)
        {
            try
            {
                // The row is added only to the in-memory table. DOCT_FOR_MEDINSPECTION is set to
                // false, so the doctor appears in OnlyDoctors views and can be reached by
                // GetNextDoctor.
                dtsDictionaries.DOCTORRow NewRow = m_dtDoctors.NewDOCTORRow();
                NewRow.DOCT_NAME = _Name;
                NewRow.DOCT_FOR_MEDINSPECTION = false;
                m_dtDoctors.AddDOCTORRow(NewRow);
            }
            catch (Exception _exc)
            {
                m_LastException = _exc;
                ProgramStart.ClinicApp.SaveExceptionToLog(_exc, GetType().Name, "");
                return false;
            }
            return true;
        }
    }
}

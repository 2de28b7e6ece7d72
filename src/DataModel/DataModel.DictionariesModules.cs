/*
 * Loads, saves and discards edits to the dictionary tables (doctors, services, material norms,
 * inspections and, optionally, prices) held in the shared dtsDictionaries dataset passed to the
 * constructor. Load clears the tables and refills them through typed table adapters. Callers then
 * edit the dataset and either call Save to write changes to the database or Rollback to drop them.
 * Save reworks the row states of PRICE_SERVICE_SIMPLE before writing, writes INSPECTION separately
 * from the other tables, and then refreshes PRICE_SERVICE and INSPECTION. Database errors are not
 * caught in Load or Save and reach the caller.
 */
using System;
using System.Linq;
using NorbeZa.Clinic;

namespace NorbeZa.Clinic.DataModel
{
    internal partial class ServicesManagementModule
    {
        private dtsDictionaries m_dtsDictionares;

        public ServicesManagementModule(dtsDictionaries _dtsDictionares)
        {
            m_dtsDictionares = _dtsDictionares;
        }


        public bool Load(bool _bLoadPrice = false)
        {
            dtsDictionariesTableAdapters.DOCTORTableAdapter DOCTORAdapter = new dtsDictionariesTableAdapters.DOCTORTableAdapter();

            dtsDictionariesTableAdapters.SERVICETableAdapter SERVICEAdapter = new dtsDictionariesTableAdapters.SERVICETableAdapter();
            dtsDictionariesTableAdapters.MATERIAL_NORMSTableAdapter MATERIAL_NORMSAdapter = new dtsDictionariesTableAdapters.MATERIAL_NORMSTableAdapter();

            dtsDictionariesTableAdapters.PRICE_SERVICE_SIMPLETableAdapter PRICE_SERVICE_SIMPLEAdapter = new dtsDictionariesTableAdapters.PRICE_SERVICE_SIMPLETableAdapter();
            dtsDictionariesTableAdapters.PRICE_SERVICETableAdapter PRICE_SERVICEAdapter = new dtsDictionariesTableAdapters.PRICE_SERVICETableAdapter();
            dtsDictionariesTableAdapters.INSPECTIONTableAdapter INSPECTIONAdapter = new dtsDictionariesTableAdapters.INSPECTIONTableAdapter();

            // Clears run in the reverse of the fill order below (dependent tables first, DOCTOR
            // last), and fills start with DOCTOR and SERVICE. This keeps any relations defined in
            // the dataset satisfied.
            m_dtsDictionares.PRICE_SERVICE.Clear();
            m_dtsDictionares.PRICE_SERVICE_SIMPLE.Clear();
            m_dtsDictionares.MATERIAL_NORMS.Clear();

            m_dtsDictionares.INSPECTION.Clear();
            m_dtsDictionares.SERVICE.Clear();
            m_dtsDictionares.DOCTOR.Clear();

            DOCTORAdapter.Fill(m_dtsDictionares.DOCTOR);
            SERVICEAdapter.Fill(m_dtsDictionares.SERVICE);
            MATERIAL_NORMSAdapter.Fill(m_dtsDictionares.MATERIAL_NORMS);

            // Without _bLoadPrice both price tables stay empty after the clears above.
            if (_bLoadPrice)
            {
                PRICE_SERVICE_SIMPLEAdapter.Fill(m_dtsDictionares.PRICE_SERVICE_SIMPLE);
                PRICE_SERVICEAdapter.Fill(m_dtsDictionares.PRICE_SERVICE);
            }
            INSPECTIONAdapter.Fill(m_dtsDictionares.INSPECTION);

            // ApplyDefaultSort orders SERVICE's default view by its primary key. Doctors are
            // listed by name.
            m_dtsDictionares.SERVICE.DefaultView.ApplyDefaultSort = true;
            m_dtsDictionares.DOCTOR.DefaultView.Sort = "DOCT_NAME";

            return true;
        }


        public bool Save()
        {
            dtsDictionariesTableAdapters.TableAdapterManager Manager = new dtsDictionariesTableAdapters.TableAdapterManager();
            dtsDictionariesTableAdapters.DOCTORTableAdapter DOCTORAdapter = new dtsDictionariesTableAdapters.DOCTORTableAdapter();

            dtsDictionariesTableAdapters.SERVICETableAdapter SERVICEAdapter = new dtsDictionariesTableAdapters.SERVICETableAdapter();
            dtsDictionariesTableAdapters.MATERIAL_NORMSTableAdapter MATERIAL_NORMSAdapter = new dtsDictionariesTableAdapters.MATERIAL_NORMSTableAdapter();

            dtsDictionariesTableAdapters.PRICE_SERVICETableAdapter PRICE_SERVICEAdapter = new dtsDictionariesTableAdapters.PRICE_SERVICETableAdapter();
            dtsDictionariesTableAdapters.PRICE_SERVICE_SIMPLETableAdapter PRICE_SERVICE_SIMPLEAdapter = new dtsDictionariesTableAdapters.PRICE_SERVICE_SIMPLETableAdapter();

            dtsDictionariesTableAdapters.INSPECTIONTableAdapter INSPECTIONAdapter = new dtsDictionariesTableAdapters.INSPECTIONTableAdapter();

            Manager.DOCTORTableAdapter = DOCTORAdapter;

            Manager.SERVICETableAdapter = SERVICEAdapter;
            Manager.MATERIAL_NORMSTableAdapter = MATERIAL_NORMSAdapter;

            Manager.PRICE_SERVICETableAdapter = PRICE_SERVICEAdapter;
            Manager.PRICE_SERVICE_SIMPLETableAdapter = PRICE_SERVICE_SIMPLEAdapter;


            // Snapshots of added and modified rows are taken before AcceptChanges resets every
            // state to Unchanged. The loops below use them to restore those states.
            System.Data.DataRow[] rowsInserted = m_dtsDictionares.PRICE_SERVICE_SIMPLE.Select("", "SERV_ID", System.Data.DataViewRowState.Added);
            System.Data.DataRow[] rowsUpdated = m_dtsDictionares.PRICE_SERVICE_SIMPLE.Select("", "SERV_ID", System.Data.DataViewRowState.ModifiedCurrent);
            // Deleted rows are written first: AcceptChanges would drop them
            PRICE_SERVICE_SIMPLEAdapter.Update(m_dtsDictionares.PRICE_SERVICE_SIMPLE.Select("", "SERV_ID", System.Data.DataViewRowState.Deleted));

            // After this every remaining row is Unchanged, so the SetAdded and SetModified calls
            // below start from a state they accept.
            m_dtsDictionares.PRICE_SERVICE_SIMPLE.AcceptChanges();

            // A row with no PRICE_SERV_ID has no stored price record. It is queued as an insert
            // only if at least one price is filled, and the empty side becomes zero. For example,
            // man 150 with woman null gives Added with woman 0. A row with both prices null stays
            // Unchanged and is not written.
            foreach (System.Data.DataRow row in m_dtsDictionares.PRICE_SERVICE_SIMPLE.Rows)
            {
                if (row.IsNull("PRICE_SERV_ID"))
                {
                    if (!row.IsNull("PRICE_SERV_VALUE_MAN") || !row.IsNull("PRICE_SERV_VALUE_WOMAN"))
                    {
                        row.SetAdded();

                        if (row.IsNull("PRICE_SERV_VALUE_MAN"))
                            row["PRICE_SERV_VALUE_MAN"] = 0.00;
                        if (row.IsNull("PRICE_SERV_VALUE_WOMAN"))
                            row["PRICE_SERV_VALUE_WOMAN"] = 0.00;
                    }
                }
            }

            // Originally modified rows are marked Modified again. Rows the loop above already
            // turned into Added are skipped by the Unchanged check. Any exception from SetModified
            // is swallowed.
            foreach (System.Data.DataRow row in rowsUpdated)
                if (row.RowState == System.Data.DataRowState.Unchanged)
                {
                    try
                    {
                        row.SetModified();
                    }
                    catch (Exception) { }
                }

            // Originally added rows are queued as inserts again unless already Added. Exceptions
            // from SetAdded, for example on a row no longer in the table, are swallowed.
            foreach (System.Data.DataRow row in rowsInserted)
                if (row.RowState != System.Data.DataRowState.Added && row.RowState != System.Data.DataRowState.Deleted)
                {
                    try
                    {
                        row.SetAdded();
                    }
                    catch (Exception) { }
                }


            // Определение для родительских позиций врача

            foreach (dtsDictionaries.INSPECTIONRow row in m_dtsDictionares.INSPECTION.Rows)
            {
                // When an inspection row is edited, its doctor is copied onto the matching SERVICE
                // row so both hold the same DOCT_ID. Nothing happens if the service is not found
                // or already has that doctor.
                if (row.RowState == System.Data.DataRowState.Modified)
                {
                    dtsDictionaries.SERVICERow CurrRow = m_dtsDictionares.SERVICE.FindBySERV_ID(row.SERV_ID);

                    if (CurrRow != null && CurrRow.DOCT_ID != row.DOCT_ID)
                    {
                        CurrRow.DOCT_ID = row.DOCT_ID;
                        CurrRow.EndEdit();
                    }
                }
            }

            // UpdateAll writes only the tables whose adapters were assigned to Manager above.
            // INSPECTION's adapter was not assigned, so it is written on the next line after the
            // service changes.
            Manager.UpdateOrder = NorbeZa.Clinic.dtsDictionariesTableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            Manager.UpdateAll(m_dtsDictionares);

            INSPECTIONAdapter.Update(m_dtsDictionares.INSPECTION);



            // Reloads PRICE_SERVICE after the write.
            PRICE_SERVICEAdapter.Fill(m_dtsDictionares.PRICE_SERVICE);

            // With ClearBeforeFill off, INSPECTION is refilled into the existing rows. Where the
            // table has a primary key, Fill refreshes matching rows instead of adding copies.
            INSPECTIONAdapter.ClearBeforeFill = false;
            INSPECTIONAdapter.Fill(m_dtsDictionares.INSPECTION);


            return true;
        }

        public bool Rollback()
        {
            // RejectChanges removes added rows, restores deleted ones and reverts edits in each
            // table. Dependent tables come first and DOCTOR last.
            m_dtsDictionares.INSPECTION.RejectChanges();
            m_dtsDictionares.SERVICE.RejectChanges();

            m_dtsDictionares.MATERIAL_NORMS.RejectChanges();

            m_dtsDictionares.PRICE_SERVICE_SIMPLE.RejectChanges();
            m_dtsDictionares.PRICE_SERVICE.RejectChanges();

            m_dtsDictionares.DOCTOR.RejectChanges();

            return true;
        }

        /// <summary>
        /// Empties both price tables; Load(true) is needed to get them back.
        /// </summary>
        public bool UnloadPrice()
        {
            m_dtsDictionares.PRICE_SERVICE.Clear();
            m_dtsDictionares.PRICE_SERVICE_SIMPLE.Clear();

            return true;
        }
    }
}

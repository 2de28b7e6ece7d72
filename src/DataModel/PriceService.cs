/*
 * Serves the service price screen over two in-memory tables. PRICE_SERVICE holds man and woman
 * prices per service, DEG_ID and price type; PRICE_SERVICE_SIMPLE holds one priced row per service
 * and price type, plus descriptive columns. Loading, saving, unloading and rollback are passed to
 * the ServicesManagementModule given at construction. GetPriceForService asks the database for a
 * single price, while FillPrice and SetPriceTypeObsolete edit the in-memory tables and leave
 * saving to Save. These methods catch exceptions, log them, keep them in LastException and return
 * false, or 0.0 for a price.
 */
using System;
using NorbeZa.Clinic;
using System.Data;
using System.Windows.Forms;
using System.Security;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Функционал для работы с полем экрана "Управление услугами поликлиники"
    /// </summary>
    class PriceService
    {
        /// <summary>
        /// This module does the actual load, save, unload and rollback work; the methods below only
        /// add exception capture and logging around it.
        /// </summary>
        private ServicesManagementModule m_ServicesManagementModule;
        private dtsDictionaries.PRICE_SERVICE_SIMPLEDataTable m_dtPriceServiceSimple;
        private dtsDictionaries.PRICE_SERVICEDataTable m_dtPriceService;
        private Exception m_LastException;
        public Exception LastException {
            get {
                return m_LastException;
            }
        }
        public DataView DefaultDataView {
            get {
                return m_dtPriceService.DefaultView;
            }
        }
        public PriceService(
            ServicesManagementModule _ServicesManagementModule,
            dtsDictionaries.PRICE_SERVICEDataTable _dtPriceService,
            dtsDictionaries.PRICE_SERVICE_SIMPLEDataTable _dtPriceServiceSimple
        ) {
            m_ServicesManagementModule = _ServicesManagementModule;
            m_dtPriceService = _dtPriceService;
            m_dtPriceServiceSimple = _dtPriceServiceSimple;
        }
        public bool Load()
        {
            try {
                // The module's result is returned as is. A false can therefore come from the
                // module itself or from an exception caught here, and only the latter sets
                // LastException.
                return m_ServicesManagementModule.Load(true);
            }
            catch( Exception _ex )
            {
                m_LastException = _ex;
                ProgramStart.ClinicApp.SaveExceptionToLog( _ex, this.GetType().Name );
                return false;
            }
        }
        public bool Save() {
            try {
                return m_ServicesManagementModule.Save();
            }
            catch( Exception _ex )
            {
                m_LastException = _ex;
                ProgramStart.ClinicApp.SaveExceptionToLog( _ex, this.GetType().Name );
                return false;
            }
        }
        public bool Unload() {
            try {
                return m_ServicesManagementModule.UnloadPrice();
            }
            catch( Exception _ex )
            {
                m_LastException = _ex;
                ProgramStart.ClinicApp.SaveExceptionToLog( _ex, this.GetType().Name );
                return false;
            }
       }
        public bool Rollback() {
            try {
                return m_ServicesManagementModule.Rollback();
            }
            catch( Exception _ex )
            {
                m_LastException = _ex;
                ProgramStart.ClinicApp.SaveExceptionToLog( _ex, this.GetType().Name );
                return false;
            }
        }
        /// <summary>
        /// Each call gives a new view filtered on SERV_FOR_MEDINSPECTION. OnlyProfosomotr302 keeps
        /// rows with 1, OnlyService keeps rows with 0, and Full keeps every row; any other value
        /// leaves the view unfiltered.
        /// </summary>
        public DataView CreatePriceServiceSimpleDataView(ServiceListType _Type) {
            DataView _DataView = new DataView(m_dtPriceServiceSimple);
            switch (_Type) {
                case ServiceListType.OnlyProfosomotr302:
                    _DataView.RowFilter = "SERV_FOR_MEDINSPECTION = 1";
                    break;
                case ServiceListType.OnlyService:
                    _DataView.RowFilter = "SERV_FOR_MEDINSPECTION = 0";
                    break;
                case ServiceListType.Full:
                    _DataView.RowFilter = "";
                    break;
            }
            return _DataView;
        }
        public DataView CreatePriceServiceDataView() {
            DataView _DataView = new DataView(m_dtPriceService);
            return _DataView;
        }

        /// <summary>
        /// Возвращает цену одной заданной услуги для выбранной должности
        /// </summary>
        /// <param name="_SERV_ID"></param>
        /// <param name="_PRICE_TYPE_ID"></param>
        /// <param name="_Worker"></param>
        /// <param name="_Sex"></param>
        /// <returns></returns>
        public double GetPriceForService(int _SERV_ID, int _PRICE_TYPE_ID, Worker _Worker, string _Sex) {
            dtsDictionariesTableAdapters.QueriesTableAdapter _Adapter = new dtsDictionariesTableAdapters.QueriesTableAdapter();
            try {
                double _decPrice = 0.0d;
                // Without a worker, the price is asked for Degree.Any. With a worker, its DEG_ID
                // is cast to Degree and passed on as an int.
                Degree _nDegID = Degree.Any;
                if (_Worker != null)
                    _nDegID = (Degree)_Worker.WorkerInfo.DEG_ID;
                // _decPrice starts at 0.0, and the adapter returns the price through the ref
                // argument.
                _Adapter.GetPriceForService(_SERV_ID, _PRICE_TYPE_ID, (int)_nDegID, _Sex, ref _decPrice);
                return _decPrice;
            }
            catch( Exception _ex )
            {
                m_LastException = _ex;
                ProgramStart.ClinicApp.SaveExceptionToLog( _ex, this.GetType().Name );
                // A failure also returns 0.0, so a zero price can only be told apart from an error
                // through LastException.
                return 0.0;
            }
        }
        /// <summary>
        /// Chooses which PRICE_SERVICE_SIMPLE rows FillPrice copies. Service selects
        /// SERV_FOR_MEDINSPECTION 0, Inspection selects 1, and ServiceAndInspection selects both.
        /// </summary>
        public enum FillingType { Service, Inspection, ServiceAndInspection };
        /// <summary>
        /// Заполняет прайс услуг по прайсу услуг
        /// </summary>
        /// <param name="_DestPriceType_ID">В какой прайс</param>
        /// <param name="_SourcePriceType_ID">По какому прайсу</param>
        /// <param name="_MarginPercent">Наценка</param>
        /// <param name="_RoundType"></param>
        public bool FillPrice( int _DestPriceType_ID,
                                        int _SourcePriceType_ID,
                                        double _MarginPercent,
                                        Options.DiscountRoundType _RoundType,
                                        FillingType _FillingType) {
            // With a nonzero source, each PRICE_SERVICE row and each selected PRICE_SERVICE_SIMPLE
            // row of the source type is copied into the destination type with the margin applied.
            // With source 0, the selected simple rows of the organization's default price type are
            // copied into the destination with zero prices. Destination rows without a source
            // counterpart are left as they are, and all changes stay in memory until Save.
            try {
                // This row is used only to copy PRICE_TYPE_OBSOLETE onto newly added PRICE_SERVICE
                // rows.
                dtsDictionaries.PRICE_TYPERow _DestPriceTypeRow = ProgramStart.ClinicApp.CurrentDB.PriceTypes.GetPriceTypeByID(_DestPriceType_ID);
                // When source and destination are the same type, each source row finds itself as
                // the destination, and its prices are raised by the margin in place.
                if (_SourcePriceType_ID != 0) {
                    // Only PRICE_SERVICE rows with DEG_ID other than 0 are copied. _FillingType
                    // does not narrow this loop; it filters only the simple table further down.
                    dtsDictionaries.PRICE_SERVICERow[] _SourcePriceServiceRows = (dtsDictionaries.PRICE_SERVICERow[])m_dtPriceService.Select("PRICE_TYPE_ID = " + _SourcePriceType_ID + " AND DEG_ID <> 0", "SERV_ID, DEG_ID");
                    foreach (dtsDictionaries.PRICE_SERVICERow _SourcePriceServiceRow in _SourcePriceServiceRows) {
                        string _Where = "SERV_ID = " + _SourcePriceServiceRow.SERV_ID + " AND DEG_ID = " + _SourcePriceServiceRow.DEG_ID + " AND PRICE_TYPE_ID = " + _DestPriceType_ID;
                        dtsDictionaries.PRICE_SERVICERow[] _DestPriceServiceRows = (dtsDictionaries.PRICE_SERVICERow[])m_dtPriceService.Select(_Where);
                        double _PriceServiceMan = 0;
                        double _PriceServiceWoman = 0;
                        // A null source price counts as 0, so the destination gets 0 whatever the
                        // margin.
                        if (!_SourcePriceServiceRow.IsNull("PRICE_SERV_VALUE_MAN"))
                            _PriceServiceMan = _SourcePriceServiceRow.PRICE_SERV_VALUE_MAN;
                        if (!_SourcePriceServiceRow.IsNull("PRICE_SERV_VALUE_WOMAN"))
                            _PriceServiceWoman = _SourcePriceServiceRow.PRICE_SERV_VALUE_WOMAN;
                        if (_DestPriceServiceRows != null && _DestPriceServiceRows.Length > 0) {
                            // _MarginPercent is a fraction. A source price of 1000 with a margin
                            // of 0.15 gives 1000 * 1.15 = 1150 before CClinicApp.Round applies
                            // _RoundType. Only the first matching destination row is updated.
                            _DestPriceServiceRows[0].PRICE_SERV_VALUE_MAN = CClinicApp.Round(_PriceServiceMan * (1 + _MarginPercent), _RoundType);
                            _DestPriceServiceRows[0].PRICE_SERV_VALUE_WOMAN = CClinicApp.Round(_PriceServiceWoman * (1 + _MarginPercent), _RoundType);
                            _DestPriceServiceRows[0].EndEdit();
                        }else 
                        {
                            // No destination row exists yet for this SERV_ID and DEG_ID, so a new
                            // one is added with the same keys and the destination type's obsolete
                            // flag.
                            dtsDictionaries.PRICE_SERVICERow _NewPriceServiceRow = m_dtPriceService.NewPRICE_SERVICERow();
                            _NewPriceServiceRow.DEG_ID = _SourcePriceServiceRow.DEG_ID;
                            _NewPriceServiceRow.SERV_ID = _SourcePriceServiceRow.SERV_ID;
                            _NewPriceServiceRow.PRICE_TYPE_ID = _DestPriceType_ID;
                            _NewPriceServiceRow.PRICE_SERV_VALUE_MAN = CClinicApp.Round(_PriceServiceMan * (1 + _MarginPercent), _RoundType);
                            _NewPriceServiceRow.PRICE_SERV_VALUE_WOMAN = CClinicApp.Round(_PriceServiceWoman * (1 + _MarginPercent), _RoundType);
                            _NewPriceServiceRow.PRICE_TYPE_OBSOLETE = _DestPriceTypeRow.PRICE_TYPE_OBSOLETE;
                            m_dtPriceService.AddPRICE_SERVICERow(_NewPriceServiceRow);
                        }
                    }
                    // This second pass runs over the simple table, restricted by _FillingType and
                    // ordered by DOCT_NAME and SERV_NAME. Destination rows are matched on SERV_ID
                    // and price type only.
                    string _Where1 = "";
                    switch( _FillingType )
                    {
                        case FillingType.ServiceAndInspection:
                            _Where1 = "PRICE_TYPE_ID = " + _SourcePriceType_ID;
                            break;
                        case FillingType.Service:
                            _Where1 = "PRICE_TYPE_ID = " + _SourcePriceType_ID + " AND SERV_FOR_MEDINSPECTION = 0";
                            break;
                        case FillingType.Inspection:
                            _Where1 = "PRICE_TYPE_ID = " + _SourcePriceType_ID + " AND SERV_FOR_MEDINSPECTION = 1";
                            break;
                    }
                    dtsDictionaries.PRICE_SERVICE_SIMPLERow[] _SourcePriceServiceSimpleRows = (dtsDictionaries.PRICE_SERVICE_SIMPLERow[])m_dtPriceServiceSimple.Select(_Where1, "DOCT_NAME, SERV_NAME");
                    foreach (dtsDictionaries.PRICE_SERVICE_SIMPLERow _SourcePriceServiceSimpleRow in _SourcePriceServiceSimpleRows) {
                        double _PriceServiceSimpleMan = 0;
                        double _PriceServiceSimpleWoman = 0;
                        if (!_SourcePriceServiceSimpleRow.IsNull("PRICE_SERV_VALUE_MAN"))
                            _PriceServiceSimpleMan = _SourcePriceServiceSimpleRow.PRICE_SERV_VALUE_MAN;
                        if (!_SourcePriceServiceSimpleRow.IsNull("PRICE_SERV_VALUE_WOMAN"))
                            _PriceServiceSimpleWoman = _SourcePriceServiceSimpleRow.PRICE_SERV_VALUE_WOMAN;
                        string _Where2 = "SERV_ID = " + _SourcePriceServiceSimpleRow.SERV_ID + " AND PRICE_TYPE_ID = " + _DestPriceType_ID;
                        // The Select runs again for every source row, so rows added earlier in
                        // this loop are found if the same SERV_ID comes up again.
                        dtsDictionaries.PRICE_SERVICE_SIMPLERow[] _DestPriceServiceSimpleRows = (dtsDictionaries.PRICE_SERVICE_SIMPLERow[])m_dtPriceServiceSimple.Select(_Where2);
                        if (_DestPriceServiceSimpleRows != null && _DestPriceServiceSimpleRows.Length > 0) {
                            _DestPriceServiceSimpleRows[0].PRICE_SERV_VALUE_MAN = CClinicApp.Round(_PriceServiceSimpleMan * (1 + _MarginPercent), _RoundType);
                            _DestPriceServiceSimpleRows[0].PRICE_SERV_VALUE_WOMAN = CClinicApp.Round(_PriceServiceSimpleWoman * (1 + _MarginPercent), _RoundType);
                            _DestPriceServiceSimpleRows[0].EndEdit();
                        } else {
                            // A new simple row also takes the service name, doctor, service type
                            // and inspection flag from the source row, so it carries the same
                            // descriptive columns.
                            dtsDictionaries.PRICE_SERVICE_SIMPLERow _NewPriceServiceSimpleRow = m_dtPriceServiceSimple.NewPRICE_SERVICE_SIMPLERow();
                            _NewPriceServiceSimpleRow.SERV_ID = _SourcePriceServiceSimpleRow.SERV_ID;
                            _NewPriceServiceSimpleRow.SERV_NAME = _SourcePriceServiceSimpleRow.SERV_NAME;
                            _NewPriceServiceSimpleRow.SERV_FOR_MEDINSPECTION = _SourcePriceServiceSimpleRow.SERV_FOR_MEDINSPECTION;
                            _NewPriceServiceSimpleRow.SERV_TYPE_ID = _SourcePriceServiceSimpleRow.SERV_TYPE_ID;
                            _NewPriceServiceSimpleRow.DOCT_NAME = _SourcePriceServiceSimpleRow.DOCT_NAME;
                            _NewPriceServiceSimpleRow.PRICE_TYPE_ID = _DestPriceType_ID;
                            _NewPriceServiceSimpleRow.PRICE_SERV_VALUE_MAN = CClinicApp.Round(_PriceServiceSimpleMan * (1 + _MarginPercent), _RoundType);
                            _NewPriceServiceSimpleRow.PRICE_SERV_VALUE_WOMAN = CClinicApp.Round(_PriceServiceSimpleWoman * (1 + _MarginPercent), _RoundType);
                            m_dtPriceServiceSimple.AddPRICE_SERVICE_SIMPLERow(_NewPriceServiceSimpleRow);
                        }
                    }
                } else 
                {
                    // With source 0, the default price type of the organization chosen in the user
                    // options serves only as the list of services. The destination gets those
                    // services at price 0, and PRICE_SERVICE is not touched in this branch.
                    int _DefaultPriceType_ID = ProgramStart.ClinicApp.CurrentDB.Organizations.GetDefaultPriceTypeIDForMedOrganization(ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID);
                    string _Where1 = "";
                    switch( _FillingType )
                    {
                        case FillingType.ServiceAndInspection:
                            _Where1 = "PRICE_TYPE_ID = " + _DefaultPriceType_ID;
                            break;
                        case FillingType.Service:
                            _Where1 = "PRICE_TYPE_ID = " + _DefaultPriceType_ID + " AND SERV_FOR_MEDINSPECTION = 0";
                            break;
                        case FillingType.Inspection:
                            _Where1 = "PRICE_TYPE_ID = " + _DefaultPriceType_ID + " AND SERV_FOR_MEDINSPECTION = 1";
                            break;
                    }
                    dtsDictionaries.PRICE_SERVICE_SIMPLERow[] _SourcePriceServiceSimpleRows = (dtsDictionaries.PRICE_SERVICE_SIMPLERow[])m_dtPriceServiceSimple.Select(_Where1, "DOCT_NAME, SERV_NAME");
                    foreach (dtsDictionaries.PRICE_SERVICE_SIMPLERow _SourcePriceServiceSimpleRow in _SourcePriceServiceSimpleRows) {
                        string _Where2 = "SERV_ID = " + _SourcePriceServiceSimpleRow.SERV_ID + " AND PRICE_TYPE_ID = " + _DestPriceType_ID;
                        dtsDictionaries.PRICE_SERVICE_SIMPLERow[] _DestPriceServiceSimpleRows = (dtsDictionaries.PRICE_SERVICE_SIMPLERow[])m_dtPriceServiceSimple.Select(_Where2);
                        if (_DestPriceServiceSimpleRows != null && _DestPriceServiceSimpleRows.Length > 0) {
                            // Existing destination rows are reset to 0, which discards any prices
                            // they had.
                            _DestPriceServiceSimpleRows[0].PRICE_SERV_VALUE_MAN = 0;
                            _DestPriceServiceSimpleRows[0].PRICE_SERV_VALUE_WOMAN = 0;
                            _DestPriceServiceSimpleRows[0].EndEdit();
                        } else {
                            dtsDictionaries.PRICE_SERVICE_SIMPLERow _NewPriceServiceSimpleRow = m_dtPriceServiceSimple.NewPRICE_SERVICE_SIMPLERow();
                            _NewPriceServiceSimpleRow.SERV_ID = _SourcePriceServiceSimpleRow.SERV_ID;
                            _NewPriceServiceSimpleRow.SERV_NAME = _SourcePriceServiceSimpleRow.SERV_NAME;
                            _NewPriceServiceSimpleRow.SERV_FOR_MEDINSPECTION = _SourcePriceServiceSimpleRow.SERV_FOR_MEDINSPECTION;
                            _NewPriceServiceSimpleRow.SERV_TYPE_ID = _SourcePriceServiceSimpleRow.SERV_TYPE_ID;
                            _NewPriceServiceSimpleRow.DOCT_NAME = _SourcePriceServiceSimpleRow.DOCT_NAME;
                            _NewPriceServiceSimpleRow.PRICE_TYPE_ID = _DestPriceType_ID;
                            _NewPriceServiceSimpleRow.PRICE_SERV_VALUE_MAN = 0;
                            _NewPriceServiceSimpleRow.PRICE_SERV_VALUE_WOMAN = 0;
                            m_dtPriceServiceSimple.AddPRICE_SERVICE_SIMPLERow(_NewPriceServiceSimpleRow);
                        }
                    }
                }
            }
            catch( Exception _ex )
            {
                m_LastException = _ex;
                ProgramStart.ClinicApp.SaveExceptionToLog( _ex, this.GetType().Name );
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sets PRICE_TYPE_OBSOLETE on each PRICE_SERVICE row of the given price type whose flag
        /// differs; rows already at the value are skipped.
        /// </summary>
        public bool SetPriceTypeObsolete(int _PriceType_ID, bool _bObsolete) {
            try {
                dtsDictionaries.PRICE_SERVICERow[] _PriceServiceRows = (dtsDictionaries.PRICE_SERVICERow[])m_dtPriceService.Select("PRICE_TYPE_ID = " + _PriceType_ID, "SERV_ID, DEG_ID");
                foreach (dtsDictionaries.PRICE_SERVICERow _PriceServiceRow in _PriceServiceRows) {
                    if (_PriceServiceRow.PRICE_TYPE_OBSOLETE != _bObsolete) {
                        // Rows that were Unchanged are accepted again right after the change, so
                        // the flag counts as already saved and an adapter update would skip them.
                        // Rows that are already Added or Modified keep their state and carry the
                        // new flag along when saved.
                        DataRowState _State = _PriceServiceRow.RowState;
                        _PriceServiceRow.PRICE_TYPE_OBSOLETE = _bObsolete;
                        if (_State == DataRowState.Unchanged)
                            _PriceServiceRow.AcceptChanges();
                    }
                }
            }
            catch( Exception _ex )
            {
                m_LastException = _ex;
                ProgramStart.ClinicApp.SaveExceptionToLog( _ex, this.GetType().Name );
                return false;
            }
            return true;
        }
    }
}

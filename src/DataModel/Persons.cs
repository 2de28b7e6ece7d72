/*
 * Loads clinic persons into a shared typed dataset, exposes two independently filtered views of
 * its PERSONS table, and loads, creates, saves and deletes single person records. Load picks a
 * strategy from nMaxShowingPersonsCount: when it is zero, all rows are cached and
 * name/organization filtering happens in memory through RowFilter; otherwise a top-N query does
 * that filtering in the database and RowFilter only restricts the person type. GetPerson and
 * CreatePerson build a Person over its own fresh dataset and subscribe OnCommitPerson, which
 * writes the tables back and stores the saved PER_ID so the next Load can include it. Failing
 * methods log the error, keep it in LastException and return false, null, 0 or an empty string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using NorbeZa.Clinic;



namespace NorbeZa.Clinic.DataModel
{
    class Persons
    {
        #region private 

        /// <summary>
        /// Shared dataset passed in by the caller. Its PERSONS table backs both views, and other
        /// tables in it are reused as scratch space by IsPersonCanBeDeleted,
        /// GetAvailableRequestsForPerson and GetLastYearMedInspectionsForPerson, so their contents
        /// reflect the most recent call.
        /// </summary>
        private dtsPersons m_dtsPersons;
        /// <summary>
        /// Fills PERSONS for the list loads; its Connection is also borrowed for the raw SQL in
        /// DeletePerson and GetTotalPersonsCount.
        /// </summary>
        private dtsPersonsTableAdapters.PERSONSTableAdapter m_taPersons;
        /// <summary>
        /// Overwritten by each failing method and never cleared on success, so it can describe an
        /// older failure than the latest call.
        /// </summary>
        private Exception m_LastException;
        /// <summary>
        /// Set by OnCommitPerson after a successful save, passed to both top-N fills, and reset to
        /// zero at the end of every Load, so only the first Load after a commit receives it.
        /// </summary>
        private int m_LastModifiedPersonID; // Для отображения измененнных и добавленных пользователей

        /// <summary>
        /// A second DataView over the same PERSONS table, so its RowFilter can restrict by any
        /// person type without disturbing DefaultView, which is always limited to OurClient.
        /// </summary>
        private DataView m_DataViewForChoose; // специальный DataView для ChoosePerson окна.

        // отдельный фильтр для Person - не Особ клиники.
        private PersonType m_CurrentPersonType_Filter;

        // Этот фильтр будет использоваться для фильтрации выборки TopX
        public PersonsFilter CurrentFilter { get ; private set ; }


        #endregion
        
       
        // возвращает последнее исключение.
        public Exception LastException
        {
            get { return m_LastException; }
        }

        /// <summary>
        /// The table's own default view; ApplyFilterToDefaultView rewrites its RowFilter on each
        /// successful Load.
        /// </summary>
        public DataView DefaultDataView
        {
            get
            {
                return m_dtsPersons.PERSONS.DefaultView;
            }
        }

        public DataView DataViewForChoose
        {
            get
            {
                return m_DataViewForChoose;
            }

        }
        
        // Отдельный фильтр
        public  PersonType CurrentPersonType_Filter 
        {
            get { return m_CurrentPersonType_Filter; }
            // Setting the type refilters the choose view at once against the rows already loaded,
            // with no database query.
            set{ 
                m_CurrentPersonType_Filter = value;
                ApplyFilterToViewForChoose(m_CurrentPersonType_Filter);
            }

        }


        #region public methods

        // конструктор
        public Persons(dtsPersons _dtsPersons)
        {
         
            // Zero means no recently saved person needs to be forced into the next top-N result.
            m_LastModifiedPersonID = 0;
            m_dtsPersons = _dtsPersons;
            m_taPersons = new NorbeZa.Clinic.dtsPersonsTableAdapters.PERSONSTableAdapter();

            // Starts unfiltered; it gets a RowFilter only after Load or a CurrentPersonType_Filter
            // assignment.
            m_DataViewForChoose = new DataView(m_dtsPersons.PERSONS);
            CurrentFilter = new PersonsFilter();
            // Any adds no PER_TYPE_ID clause in ApplyFilterToViewForChoose.
            m_CurrentPersonType_Filter = PersonType.Any;
        }
 
        /// <summary>
        /// Builds and applies the RowFilter for DefaultView and always returns true. Example with a
        /// limit of zero, FIO "Ivanov Pe" and Org_ID 5: "PER_SURNAME like 'Ivanov%' and PER_NAME
        /// like 'Pe%' and ORG_ID = 5 and PER_TYPE_ID = " followed by the numeric OurClient value.
        /// With a non-zero limit the result is only the type clause, because the database query has
        /// already applied the name and organization.
        /// </summary>
        private bool ApplyFilterToDefaultView()
        {
            string strNewFilter="";
            // Kept so the view can be put back if the new expression is rejected.
            string strOldFilter =   m_dtsPersons.PERSONS.DefaultView.RowFilter ;

            // Вычисляем строку фильтрации
            if (ProgramStart.ClinicApp.Options.GeneralUserOptions.nMaxShowingPersonsCount == 0)
            {
                // An empty FIO adds no name clause, so only the organization and type clauses can
                // apply.
                if (CurrentFilter.FIO.Length > 0)
                {

                    // Doubling single quotes keeps a name containing an apostrophe a valid string
                    // literal inside the RowFilter expression.
                    string strInputFio = CurrentFilter.FIO.Replace("'", "''");
                    // Splitting on single spaces means a doubled space produces an empty word,
                    // which becomes "like '%'" for that column; words after the third are ignored
                    // by the loop bound.
                    string[] strInputFioArray = strInputFio.Split(new char[] { ' ' });


                    // по фамилии
                    string[] strCompareFioArray = { "PER_SURNAME", "PER_NAME", "PER_PATRONIMIC" };

                    // The first word always goes to the surname column, so "Pe" alone matches
                    // surnames starting with "Pe", not first names.
                    strNewFilter = strCompareFioArray[0] + " like '" + strInputFioArray[0] + "%'";
                    for (int i = 1; i < strInputFioArray.Length && i < strCompareFioArray.Length; i++)
                    {
                        strNewFilter = strNewFilter + " and " + strCompareFioArray[i] + " like '" + strInputFioArray[i] + "%'";
                    }
                }

                // Org_ID zero means no organization restriction.
                if (CurrentFilter.Org_ID != 0)
                {
                    if (strNewFilter.Length > 0)
                    {
                        strNewFilter += " and ";
                    }
                    strNewFilter += "ORG_ID = " + CurrentFilter.Org_ID.ToString();
                }

            }
           

            // обязательно добавляем Personы
            if (strNewFilter.Length > 0)
            {
                strNewFilter += " and ";
            }
            // The type clause is added in both modes, so DefaultView never shows persons of other
            // types.
            strNewFilter += "PER_TYPE_ID = " + ((int)PersonType.OurClient).ToString();

            try
            {
                // Assigning RowFilter throws on an invalid expression; the catch restores the
                // saved filter, and the error is not recorded in LastException or the log.
                m_dtsPersons.PERSONS.DefaultView.RowFilter = strNewFilter;
            }
            catch(Exception exp)
            {
               // Если не получилось, то оставляем то как есть.
                m_dtsPersons.PERSONS.DefaultView.RowFilter = strOldFilter;
            }
            return true;

        }

        /// <summary>
        /// Same name and organization logic as ApplyFilterToDefaultView, kept as a separate copy,
        /// so a change to one normally needs the same change in the other. The type comes from the
        /// parameter, and Any omits the type clause, leaving the filter empty when nothing else
        /// applies. Always returns true.
        /// </summary>
        private bool ApplyFilterToViewForChoose(PersonType _PersonType_Filter)
        {
            string strNewFilter = "";
            string strOldFilter = m_DataViewForChoose.RowFilter;

            // Вычисляем строку фильтрации
            if (ProgramStart.ClinicApp.Options.GeneralUserOptions.nMaxShowingPersonsCount == 0)
            {
                if (CurrentFilter.FIO.Length > 0)
                {

                    string strInputFio = CurrentFilter.FIO.Replace("'", "''");
                    string[] strInputFioArray = strInputFio.Split(new char[] { ' ' });


                    // по фамилии
                    string[] strCompareFioArray = { "PER_SURNAME", "PER_NAME", "PER_PATRONIMIC" };

                    strNewFilter = strCompareFioArray[0] + " like '" + strInputFioArray[0] + "%'";
                    for (int i = 1; i < strInputFioArray.Length && i < strCompareFioArray.Length; i++)
                    {
                        strNewFilter = strNewFilter + " and " + strCompareFioArray[i] + " like '" + strInputFioArray[i] + "%'";
                    }
                }

                if (CurrentFilter.Org_ID != 0)
                {
                    if (strNewFilter.Length > 0)
                    {
                        strNewFilter += " and ";
                    }
                    strNewFilter += "ORG_ID = " + CurrentFilter.Org_ID.ToString();
                }
           
            }

            // обязательно добавляем Тип Person filter
            if (_PersonType_Filter != PersonType.Any)
            {
                if (strNewFilter.Length > 0)
                {
                    strNewFilter += " and ";
                }
                // The cast writes the enum's numeric value, which is what PER_TYPE_ID is compared
                // against.
                strNewFilter += "PER_TYPE_ID = " + ((int)_PersonType_Filter).ToString();
            }

            try
            {
                m_DataViewForChoose.RowFilter = strNewFilter;
            }
            catch (Exception exp)
            {
                // Если не получилось, то оставляем то как есть.
                m_DataViewForChoose.RowFilter = strOldFilter;
            }
            return true;

        }

        /// <summary>
        /// Fills PERSONS with the adapter's default query, with no limit or filter. Load calls it
        /// only when the limit is zero and a refresh is forced.
        /// </summary>
        private bool LoadAllPersons()
        {
            try
            {
                m_taPersons.Fill(m_dtsPersons.PERSONS);
            }
            catch (Exception exp)
            {
                m_LastException = exp;
                ProgramStart.ClinicApp.SaveExceptionToLog(exp, GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Used when FIO is empty: the query receives the row limit, the organization and the last
        /// saved PER_ID.
        /// </summary>
        private bool LoadTopNPersons()
        {
            try
            {
                m_taPersons.FillWithTopN(m_dtsPersons.PERSONS, ProgramStart.ClinicApp.Options.GeneralUserOptions.nMaxShowingPersonsCount,
                                        CurrentFilter.Org_ID, m_LastModifiedPersonID);
            }
            catch (Exception exp)
            {
                m_LastException = exp;
                ProgramStart.ClinicApp.SaveExceptionToLog(exp, GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds three prefix patterns for surname, name and patronymic, leaving "%" for any part
        /// not supplied. Example: "Ivanov" gives "Ivanov%", "%", "%"; "Ivanov  Petr" with two
        /// spaces gives "Ivanov%", "%", "Petr%" because the empty middle word only gains the
        /// trailing "%".
        /// </summary>
        private bool LoadTopNPersonsWithSurnameFilter()
        {
            try
            {
                string strInputFio = CurrentFilter.FIO;
                string[] strInputFioArray = strInputFio.Split(new char[] { ' ' });
                
                // по фамилии
                string[] strCompareFioArray = { "%", "%", "%" };
                for (int i = 0; i < strInputFioArray.Length && i < strCompareFioArray.Length; i++)
                {
                    strCompareFioArray[i] = strInputFioArray[i] + "%";
                }

                m_taPersons.FillWithTopNAndSurnameFilter(m_dtsPersons.PERSONS, ProgramStart.ClinicApp.Options.GeneralUserOptions.nMaxShowingPersonsCount,
                            strCompareFioArray[0], strCompareFioArray[1], strCompareFioArray[2], CurrentFilter.Org_ID, m_LastModifiedPersonID);
            }
            catch (Exception exp)
            {
                m_LastException = exp;
                ProgramStart.ClinicApp.SaveExceptionToLog(exp, GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false only when a database load fails. With a limit of zero, nothing is queried
        /// unless _bForceRefresh is set; the cached rows are just refiltered. With a limit, the
        /// database is queried on every call, choosing the surname variant when FIO is not empty.
        /// After a successful load both views get fresh RowFilters, so changes to CurrentFilter or
        /// nMaxShowingPersonsCount take effect only through Load.
        /// </summary>
        public bool Load(bool _bForceRefresh=false)
        {
            bool bRetVal = true;
            if (ProgramStart.ClinicApp.Options.GeneralUserOptions.nMaxShowingPersonsCount == 0)
            {
                // Without a forced refresh bRetVal stays true, so the filters are reapplied to
                // whatever rows are already in PERSONS.
                if (_bForceRefresh)
                    bRetVal = LoadAllPersons();
                if (bRetVal)
                {
                    ApplyFilterToDefaultView();
                    ApplyFilterToViewForChoose(m_CurrentPersonType_Filter);
                }
            }
            else
            {
                // Все путем проверяем  фильтр
                if (CurrentFilter.FIO == "")
                    bRetVal = LoadTopNPersons();
                else
                    bRetVal = LoadTopNPersonsWithSurnameFilter();

                if (bRetVal)
                {
                    ApplyFilterToDefaultView();
                    ApplyFilterToViewForChoose(m_CurrentPersonType_Filter);
                }

            }

            // Reset even when the load failed, so a failed Load also drops the pending
            // saved-person ID.
            m_LastModifiedPersonID = 0; // Обнуляем т.к. значение уже не понадобиться
            return bRetVal;

        }

        /// <summary>
        /// A new unfiltered view over PERSONS whose RowFilter and Sort are independent of both
        /// built-in views.
        /// </summary>
        public DataView CreateDataView()
        {
            DataView retDataView = new DataView(m_dtsPersons.PERSONS);
            return retDataView;
        }

        // Метод заполняет опеределнный датасет
        private bool FillPerson(dtsPersons _dtsPersons, int _Per_ID)
        {
            // Fills every related table of the given dataset for one person, each through a newly
            // created adapter. CreatePerson passes ID 0 to get the tables set up without an
            // existing person. If one fill throws, the tables filled before it keep their rows and
            // the method returns false.
            dtsPersonsTableAdapters.ADDRESSTableAdapter taAddress = new dtsPersonsTableAdapters.ADDRESSTableAdapter();
            dtsPersonsTableAdapters.DRUGINTOLERANCETableAdapter taDrugintolerance = new dtsPersonsTableAdapters.DRUGINTOLERANCETableAdapter();
            dtsPersonsTableAdapters.LAST_PERSONS_DOCUMENTSTableAdapter taLastPersonDocuments = new dtsPersonsTableAdapters.LAST_PERSONS_DOCUMENTSTableAdapter();
            dtsPersonsTableAdapters.PERSONTableAdapter taPerson = new dtsPersonsTableAdapters.PERSONTableAdapter();
            dtsPersonsTableAdapters.POSTTableAdapter taPost = new dtsPersonsTableAdapters.POSTTableAdapter();
            dtsPersonsTableAdapters.POST_HISTORYTableAdapter taPostHistory = new dtsPersonsTableAdapters.POST_HISTORYTableAdapter();
            dtsPersonsTableAdapters.POST_HAZARDSTableAdapter taPostHazards = new dtsPersonsTableAdapters.POST_HAZARDSTableAdapter();
            dtsPersonsTableAdapters.LEGAL_REPRESENTATIVETableAdapter taLegalRepresentative = new dtsPersonsTableAdapters.LEGAL_REPRESENTATIVETableAdapter();
            dtsPersonsTableAdapters.DISCOUNT_CARDTableAdapter taDiscountCard = new dtsPersonsTableAdapters.DISCOUNT_CARDTableAdapter();
            dtsPersonsTableAdapters.DMS_POLICYTableAdapter taDmsPolicy = new dtsPersonsTableAdapters.DMS_POLICYTableAdapter();
            dtsPersonsTableAdapters.DMS_POLICY_AVAILABLE_FOR_PERSONTableAdapter taDmsPolicyAvailableForPerson = new dtsPersonsTableAdapters.DMS_POLICY_AVAILABLE_FOR_PERSONTableAdapter();

            try
            {            
                taAddress.Fill(_dtsPersons.ADDRESS, _Per_ID);
                taPost.Fill(_dtsPersons.POST, _Per_ID);
                taPostHazards.Fill(_dtsPersons.POST_HAZARDS, _Per_ID);
                taPerson.Fill(_dtsPersons.PERSON, _Per_ID);
                taDrugintolerance.Fill(_dtsPersons.DRUGINTOLERANCE, _Per_ID);
                taPostHistory.Fill(_dtsPersons.POST_HISTORY, _Per_ID);
                // This query also takes the document search depth from system options and the
                // user's branch ID, not just the person.
                taLastPersonDocuments.Fill(_dtsPersons.LAST_PERSONS_DOCUMENTS, ProgramStart.ClinicApp.Options.GeneralSystemOptions.nDocSearchDepth, _Per_ID,  ProgramStart.ClinicApp.Options.GeneralUserOptions.nBranchID);
                taLegalRepresentative.Fill(_dtsPersons.LEGAL_REPRESENTATIVE, _Per_ID);
                taDiscountCard.Fill(_dtsPersons.DISCOUNT_CARD, _Per_ID);
                taDmsPolicy.Fill(_dtsPersons.DMS_POLICY, _Per_ID);
                taDmsPolicyAvailableForPerson.Fill(_dtsPersons.DMS_POLICY_AVAILABLE_FOR_PERSON, _Per_ID);

            }
            catch (Exception exp)
            {
                m_LastException = exp;
                ProgramStart.ClinicApp.SaveExceptionToLog(exp, GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when no linked documents, requests or representative records are
        /// found. Each linked row adds one line to _DocumentsInformation for display. An exception
        /// also returns false, with a possibly partial message, so the return value alone does not
        /// tell a blocked deletion from a failed check.
        /// </summary>
        public bool IsPersonCanBeDeleted(int _Per_ID, ref string _DocumentsInformation)
        {
            bool bRetVal = true;
            // Cleared first so the ref string holds only this call's lines.
            _DocumentsInformation = "";
            try
            {
                dtsPersonsTableAdapters.PERSONS_DOCUMENTSTableAdapter taEvents = new dtsPersonsTableAdapters.PERSONS_DOCUMENTSTableAdapter();
                // Results land in the shared dataset, so these tables hold the data of the last
                // person checked.
                taEvents.Fill(m_dtsPersons.PERSONS_DOCUMENTS, _Per_ID);
                if (m_dtsPersons.PERSONS_DOCUMENTS.Rows.Count > 0)
                {
                    bRetVal = false;
                }
                foreach (dtsPersons.PERSONS_DOCUMENTSRow NewItem in m_dtsPersons.PERSONS_DOCUMENTS)
                {
                    // Each line has the form " - <type name> №<number> от <short date>" and ends
                    // with a newline.
                    _DocumentsInformation += " - " + NewItem.DOCTYPE_NAME + " №" + NewItem.DOC_NUMBER + " от " + NewItem.DOC_DATE.ToShortDateString() + "\n";
                }

                dtsPersonsTableAdapters.PERSONS_REQUESTSTableAdapter taRequests = new dtsPersonsTableAdapters.PERSONS_REQUESTSTableAdapter();
                taRequests.Fill(m_dtsPersons.PERSONS_REQUESTS, _Per_ID);
                if (m_dtsPersons.PERSONS_REQUESTS.Rows.Count > 0)
                {
                    bRetVal = false;
                }
                foreach (dtsPersons.PERSONS_REQUESTSRow NewItem in m_dtsPersons.PERSONS_REQUESTS)
                {
                    _DocumentsInformation += " - Заявка ";
                    // Typed row accessors throw on DBNull, so nullable columns are checked with
                    // IsNull before being read.
                    if(!NewItem.IsNull("ORG_NAME"))
                        _DocumentsInformation +=  NewItem.ORG_NAME;
                    // Without a request number only the date is appended.
                    if (!NewItem.IsNull("MI_REQ_NUMBER"))
                        _DocumentsInformation += " №" + NewItem.MI_REQ_NUMBER + " от " + NewItem.MI_REQ_DATE.ToShortDateString() +"\n"; 
                    else
                        _DocumentsInformation += " от " + NewItem.MI_REQ_DATE.ToShortDateString() + "\n"; 
                }

                dtsPersonsTableAdapters.PERSONS_REPRESENTATIVESTableAdapter taLegalRepr = new dtsPersonsTableAdapters.PERSONS_REPRESENTATIVESTableAdapter();
                taLegalRepr.Fill(m_dtsPersons.PERSONS_REPRESENTATIVES, _Per_ID);
                if (m_dtsPersons.PERSONS_REPRESENTATIVES.Rows.Count > 0)
                {
                    bRetVal = false;
                }
                foreach (dtsPersons.PERSONS_REPRESENTATIVESRow NewItem in m_dtsPersons.PERSONS_REPRESENTATIVES)
                {
                    // Names the representative and the person they represent.
                    _DocumentsInformation += " - Законный представитель (" + NewItem.LEGAL_REP_NAME + ") для : " + NewItem.PER_FIO + "\n"; 
                }

            }
            catch (Exception exp)
            {
                m_LastException = exp;
                ProgramStart.ClinicApp.SaveExceptionToLog(exp, GetType().Name, "");
                return false;
            }
            return bRetVal;
        }

        // Удаление клиента
        public bool DeletePerson(int _Per_ID)
        {
            
            // Deletes the PERSON row directly and does not check links itself;
            // IsPersonCanBeDeleted is a separate call. The in-memory PERSONS table is left
            // unchanged until the next Load refills it.
            bool bRetVal = true;
            try
            {
                m_taPersons.Connection.Open();
                string sqlStr = "DELETE FROM PERSON WHERE PER_ID=@PER_ID";
                SqlCommand command = new SqlCommand(sqlStr, m_taPersons.Connection);
                command.Parameters.AddWithValue("@PER_ID", _Per_ID);
                command.ExecuteNonQuery();
            }
            catch (Exception exp)
            {
                m_LastException = exp;
                ProgramStart.ClinicApp.SaveExceptionToLog(exp, GetType().Name, "");
                bRetVal = false;
            }
            finally
            {
                // Runs even when Open failed; closing a SqlConnection that is not open does not
                // throw.
                m_taPersons.Connection.Close();
            }

            return bRetVal;
        }


        /// <summary>
        /// Loads into a new dataset so edits to the returned Person do not touch the shared list.
        /// The subscribed handlers make the Person's commit write through OnCommitPerson. Returns
        /// null if any table fails to load.
        /// </summary>
        public Person GetPerson(int _Per_ID)
        {
            dtsPersons dtsPersonsTemp = new dtsPersons();
            if (!FillPerson(dtsPersonsTemp, _Per_ID))
                return null;

            Person retPerson = new Person(dtsPersonsTemp);
            retPerson.OnCommitEvent += new Person.CommitDelegate(this.OnCommitPerson);
            retPerson.OnRollbackEvent += new Person.RollbackDelegate(this.OnRollbackPerson);
            
            return retPerson;

        }

        /// <summary>
        /// Loads the empty per-person tables with ID 0, then adds one new address row and one new
        /// person row locally; nothing reaches the database until the Person commits. Returns null
        /// if the initial load fails.
        /// </summary>
        public Person CreatePerson(PersonType _PersonType)
        {
            dtsPersons dtsPersonsTemp = new dtsPersons();

            if (!FillPerson(dtsPersonsTemp, 0))
                return null;

            // добавляем адрес 
            dtsPersons.ADDRESSRow rowAddress = dtsPersonsTemp.ADDRESS.NewADDRESSRow() ;
            // The ID comes from the database before saving, so the person row can refer to the
            // address at once.
            rowAddress.ADDR_ID = ProgramStart.ClinicApp.CurrentDB.GetNewID("Address");
            dtsPersonsTemp.ADDRESS.AddADDRESSRow(rowAddress);

            // Добавляем первого Person'a

            dtsPersons.PERSONRow rowPerson = dtsPersonsTemp.PERSON.NewPERSONRow();
            // Эти поля нужны, так как вполне может быть, что пользователь просто создаст новую
            // запись и не запишет ее. В таком случае нормально сработает OnRollBackPerson
            rowPerson["PER_ID"] = ProgramStart.ClinicApp.CurrentDB.GetNewID("Person");

            rowPerson["PERSON_DOC_TYPE_ID"] = 21; // Паспорт гражданина РФ
            rowPerson["CIT_ID"] = 643;
            rowPerson["PER_SEX"] = "Муж";
            rowPerson["PER_PATRONIMIC"] = "";
            rowPerson["PER_TYPE_ID"] = (int)_PersonType;
            // Living and registration address both point at the single new address row.
            rowPerson["PER_LIVE_ADDR"] = rowAddress.ADDR_ID;
            rowPerson["PER_REG_ADDR"] = rowAddress.ADDR_ID;
            // Author and input time are stamped when the record is created, not when it is saved.
            rowPerson.PER_AUTHOR = ProgramStart.ClinicApp.SecurityToken.User.F_IO;
            rowPerson.PER_INPUT_DATE = DateTime.Now;

            dtsPersonsTemp.PERSON.AddPERSONRow(rowPerson);

            Person retPerson = new Person(dtsPersonsTemp);
            retPerson.OnCommitEvent += new Person.CommitDelegate(this.OnCommitPerson);
            retPerson.OnRollbackEvent += new Person.RollbackDelegate(this.OnRollbackPerson);
            return retPerson;
        }

        /// <summary>
        /// Writes each edited table of the Person's dataset through new adapters. Address rows are
        /// written before the person row that points to them through PER_LIVE_ADDR and
        /// PER_REG_ADDR. On success the saved PER_ID is stored so the next top-N Load includes it.
        /// On failure the error is logged, stored and handed back through _Exception, and the
        /// method returns false.
        /// </summary>
        public bool OnCommitPerson(Person _Person, ref Exception _Exception)
        {
            _Exception = null;
            try
            {
                // Read before any update so the ID is known even though it is only stored after
                // all writes succeed.
                int LastModifiedPersonID = (int)_Person.PersonInfo["PER_ID"];

                // сначала сохраняем адрес, потом Person. И LegalRepr, Drugintolerance, PostHazards
                dtsPersonsTableAdapters.ADDRESSTableAdapter taAddress = new dtsPersonsTableAdapters.ADDRESSTableAdapter();
                dtsPersonsTableAdapters.DRUGINTOLERANCETableAdapter taDrugintolerance = new dtsPersonsTableAdapters.DRUGINTOLERANCETableAdapter();
                dtsPersonsTableAdapters.LEGAL_REPRESENTATIVETableAdapter taLegalRepresentative = new dtsPersonsTableAdapters.LEGAL_REPRESENTATIVETableAdapter();
                dtsPersonsTableAdapters.POSTTableAdapter taPost = new dtsPersonsTableAdapters.POSTTableAdapter();
                dtsPersonsTableAdapters.POST_HISTORYTableAdapter taPost_History = new dtsPersonsTableAdapters.POST_HISTORYTableAdapter();
                dtsPersonsTableAdapters.POST_HAZARDSTableAdapter taPostHazards = new dtsPersonsTableAdapters.POST_HAZARDSTableAdapter();
                dtsPersonsTableAdapters.PERSONTableAdapter taPerson = new dtsPersonsTableAdapters.PERSONTableAdapter();
                dtsPersonsTableAdapters.DISCOUNT_CARDTableAdapter taDiscountCard = new dtsPersonsTableAdapters.DISCOUNT_CARDTableAdapter();
                dtsPersonsTableAdapters.DMS_POLICYTableAdapter taDmsPolicy = new dtsPersonsTableAdapters.DMS_POLICYTableAdapter();

                dtsPersonsTableAdapters.DMS_POLICY_AVAILABLE_FOR_PERSONTableAdapter taAvDmsPolicy = new dtsPersonsTableAdapters.DMS_POLICY_AVAILABLE_FOR_PERSONTableAdapter();

                taAddress.Update(_Person.dtsPersons.ADDRESS);
                taPost.Update(_Person.dtsPersons.POST);
                taPostHazards.Update(_Person.dtsPersons.POST_HAZARDS);
                taPerson.Update(_Person.dtsPersons.PERSON);
                taDrugintolerance.Update(_Person.dtsPersons.DRUGINTOLERANCE);
                taPost_History.Update(_Person.dtsPersons.POST_HISTORY);
                taLegalRepresentative.Update(_Person.dtsPersons.LEGAL_REPRESENTATIVE);
                taDiscountCard.Update(_Person.dtsPersons.DISCOUNT_CARD);
                taDmsPolicy.Update(_Person.dtsPersons.DMS_POLICY);
                // Refilled after the DMS_POLICY update, so the query sees the policies just saved.
                taAvDmsPolicy.Fill(_Person.dtsPersons.DMS_POLICY_AVAILABLE_FOR_PERSON, _Person.PersonInfo.PER_ID); // нам не нужны обновления в БД

                m_LastModifiedPersonID = LastModifiedPersonID;

            }
            catch (Exception exp)
            {
                ProgramStart.ClinicApp.SaveExceptionToLog(exp, GetType().Name, "");
                m_LastException = exp;
                _Exception = m_LastException;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Does no database or dataset work; it clears _Exception and always reports success.
        /// </summary>
        public bool OnRollbackPerson(Person _Person, ref Exception _Exception)
        {
            _Exception = null;
            return true;
        }



        // получение общего числа Persons
        public int GetTotalPersonsCount()
        {
            // Counts every PERSON row regardless of type. On error it returns 0, which a caller
            // cannot tell apart from an empty table without checking LastException.
            int nRetVal = 0;
            try
            {
                m_taPersons.Connection.Open();
                string sqlStr = "SELECT COUNT(*) FROM PERSON";
                SqlCommand command = new SqlCommand(sqlStr, m_taPersons.Connection);
                nRetVal = (int)command.ExecuteScalar();
            }
            catch (Exception exp)
            {
                m_LastException = exp;
                ProgramStart.ClinicApp.SaveExceptionToLog(exp, GetType().Name, "");
                nRetVal = 0;
            }
            finally
            {
                m_taPersons.Connection.Close();
            }
            return nRetVal;
        }


        /// <summary>
        /// The stored function returns the matching PER_ID through the ref argument; zero or null
        /// means no match, and both that case and an error return null. A match is loaded in full
        /// through GetPerson, so the returned Person already has the commit and rollback handlers
        /// attached. Errors here go to SaveExceptionToFile rather than SaveExceptionToLog.
        /// </summary>
        public Person GetPersonByPersonInfo(string _SNILS, int _DocType, string _DocSerial, string _DocNumber, DateTime? _DocDate,
                    string _Surname, string _Name, string _Patronimic, DateTime _BornDate, string _Sex)
        {
            dtsPersonsTableAdapters.StoredFunctionTableAdapter taSP = new dtsPersonsTableAdapters.StoredFunctionTableAdapter();
            int? nResult = 0;
            try
            {
                taSP.FindPerson(_SNILS, _DocType, _DocSerial, _DocNumber, _DocDate, _Surname, _Name, _Patronimic, _BornDate, _Sex, ref nResult);

                if (nResult == 0 || nResult == null)
                    return null;

                return GetPerson((int)nResult);
            }
            catch (Exception exp)
            {
                m_LastException = exp;
                ProgramStart.ClinicApp.SaveExceptionToFile(exp, GetType().Name);
            }
            return null;
        }

        /// <summary>
        /// Fills the shared AVAILABLE_REQUESTS table and returns a new view over it, so a later
        /// call for another person changes the rows an earlier returned view shows. Returns null on
        /// error.
        /// </summary>
        public DataView GetAvailableRequestsForPerson(int _Per_ID, int _Post_ID)
        {
            dtsPersonsTableAdapters.AVAILABLE_REQUESTSTableAdapter taRequests = new dtsPersonsTableAdapters.AVAILABLE_REQUESTSTableAdapter();
            try
            {
                taRequests.Fill(m_dtsPersons.AVAILABLE_REQUESTS, _Per_ID, _Post_ID);
                return new DataView(m_dtsPersons.AVAILABLE_REQUESTS);
            }
            catch (Exception exp)
            {
                m_LastException = exp;
                ProgramStart.ClinicApp.SaveExceptionToFile(exp, GetType().Name);
            }
            return null;
        }

        /// <summary>
        /// Covers the whole calendar year of _Date: any date in year Y gives 1 January Y through 31
        /// December Y. The view is over the shared PERSONS_MEDINSPECTIONS table, so it follows
        /// later calls too. Returns null on error.
        /// </summary>
        public DataView GetLastYearMedInspectionsForPerson(int _Per_ID, int _MedOrg_ID, DateTime _Date)
        {
            dtsPersonsTableAdapters.PERSONS_MEDINSPECTIONSTableAdapter taPersonsMedInspection = new dtsPersonsTableAdapters.PERSONS_MEDINSPECTIONSTableAdapter();
            try
            {
                DateTime EndDate = new DateTime(_Date.Year, 12, 31);
                DateTime BeginDate = new DateTime(_Date.Year, 1, 1);
                taPersonsMedInspection.Fill(m_dtsPersons.PERSONS_MEDINSPECTIONS, _Per_ID, _MedOrg_ID, BeginDate, EndDate);
                return new DataView(m_dtsPersons.PERSONS_MEDINSPECTIONS);
            }
            catch (Exception exp)
            {
                m_LastException = exp;
                ProgramStart.ClinicApp.SaveExceptionToFile(exp, GetType().Name);
            }
            return null;
        }

        /// <summary>
        /// The stored function receives the post ID and the mode and writes its text into sRetVal;
        /// an error returns an empty string, the same value as an empty result.
        /// </summary>
        public string GetPersonsHazNames(int _Per_ID, int _Post_ID, int _HazardNames_Mode)
        {
            string sRetVal="";
      
            try
            {
                dtsPersonsTableAdapters.StoredFunctionTableAdapter taSP = new dtsPersonsTableAdapters.StoredFunctionTableAdapter();
                taSP.GetHazardsForPostWrapper(_Post_ID, _HazardNames_Mode, ref sRetVal);
             }
            catch (Exception exp)
            {
                m_LastException = exp;
                ProgramStart.ClinicApp.SaveExceptionToFile(exp, GetType().Name);
                return "";
            }
             return sRetVal;
        }



        #endregion
    }
}

/*
 * Models a nominal request for mandatory medical inspections. The constructor fills in default
 * request fields, and the class keeps the request's person rows in MEDINSPECTION_REQ_CONTEXT
 * linked to the request, numbered in order and checked for duplicated persons.
 * GetRequestItemsGroups reads per-person hazard rows from the database and folds them into one
 * item per person. It then splits those items by hazard set, by sex and by workplace, depending on
 * the group types asked for. Other methods call database routines to create and list the
 * inspection documents of the request; several of them log errors, store them in LastException and
 * return false or null.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

// Заявка на проведение обязательных мед.осмотров по Списку №302

namespace NorbeZa.Clinic.DataModel
{
    // Класс, представляющий заявку на проведение обязательных мед.осмотров по Списку №302
    internal class NominalRequest : Request
    {
        // Конструктор
        public NominalRequest(dtsRequests _dtsRequest)
            : base(_dtsRequest)
        {
            // Defaults are applied only to empty fields, so a loaded request keeps its own type,
            // organisation and branch. A type equal to None counts as empty.
            m_RequestType = RequestType.NominalRequest;
            // Проверям, все ли обязательные поля заявки имеют значения
            if (m_RequestRow.IsNull("MI_REQ_TYPE_ID") || m_RequestRow.MI_REQ_TYPE_ID == (int)RequestType.None)
            {
                m_RequestRow["MI_REQ_TYPE_ID"] = m_RequestType;
            }

            if (m_RequestRow.IsNull("MEDORG_ID"))
            {
                // Organisation and branch come from the current user's general options.
                m_RequestRow["MEDORG_ID"] = ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID;
            }
            if (m_RequestRow.IsNull("BRA_ID"))
            {
                m_RequestRow["BRA_ID"] = ProgramStart.ClinicApp.Options.GeneralUserOptions.nBranchID;
            }
        }

        // Метод отвечает за создание представления со списком записей о работниках
        // Результат: полностью построенное и готовое к использованию представление данных DataView
        public override DataView CreateRequestContextDataView()
        {
            // This is an unfiltered view over every context row in the request's dataset.
            DataView dvNominalRequest = new DataView(m_dtsRequest.MEDINSPECTION_REQ_CONTEXT);
            return dvNominalRequest;
        }

        public override bool Commit()
        {
            // Context rows are linked and renumbered only once the request row has an MI_REQ_ID.
            // Before that they reach the base commit unchanged.
            if (!m_RequestRow.IsNull("MI_REQ_ID"))
            {
                int nCurrentNumber = 1;
                foreach (dtsRequests.MEDINSPECTION_REQ_CONTEXTRow _requestContextRow in m_dtsRequest.MEDINSPECTION_REQ_CONTEXT.Rows)
                {
                    if (_requestContextRow.RowState != DataRowState.Deleted)
                    {
                        // Only rows without a request ID get one, so rows already linked keep
                        // their value.
                        if (_requestContextRow.IsNull("MI_REQ_ID"))
                        {
                            _requestContextRow["MI_REQ_ID"] = m_RequestRow["MI_REQ_ID"];
                        }
                        // Numbers follow table order and skip deleted rows: for rows A, deleted B
                        // and C, A gets 1 and C gets 2.
                        _requestContextRow["MI_REQ_CONT_NUM"] = nCurrentNumber;
                        nCurrentNumber++;
                    }
                }
            }
            return base.Commit();
        }

        public override bool Rollback()
        {
            return base.Rollback();
        }

        // Метод для проверки наличия в заявке записей о повторяющихся лицах
        public bool CheckPersonsDoubling(List<string> _DoublingFIO)
        {
            try
            {
                // The caller's list is emptied first. It then receives each duplicated person's
                // FIO once, however many extra rows that person has: for PER_ID rows 5, 8, 5, 5,
                // the FIO of person 5 is added a single time.
                _DoublingFIO.Clear();
                List<int> PersonsIDs = new List<int>();

                foreach (dtsRequests.MEDINSPECTION_REQ_CONTEXTRow _dataRow in m_dtsRequest.MEDINSPECTION_REQ_CONTEXT.Rows)
                {
                    // Deleted rows are skipped because their field values cannot be read.
                    if (_dataRow.RowState == DataRowState.Deleted) continue;
                    if (!PersonsIDs.Contains(_dataRow.PER_ID))
                    {
                        PersonsIDs.Add(_dataRow.PER_ID);
                    }
                    else
                    {
                        // Если такую запись ранее еще не находили в списке
                        if (!_DoublingFIO.Contains(_dataRow.PER_FIO))
                        {
                            _DoublingFIO.Add(_dataRow.PER_FIO);
                        }
                    }
                }

            }
            catch (Exception)
            {
                // An exception returns false without logging and leaves the list holding whatever
                // was collected so far.
                return false;
            }

            if (_DoublingFIO.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // Метод для проверки наличия в заявке записей о лице по его ID
        public bool IsPersonExistInRequest(int _Per_ID)
        {
            // Select returns only current rows, so a person whose row was deleted but not yet
            // saved is reported as absent.
            DataRow[] FindedRows = m_dtsRequest.MEDINSPECTION_REQ_CONTEXT.Select("PER_ID = " + _Per_ID.ToString());

            if (FindedRows.Length > 0)
            {
                return true;
            }

            return false;
        }

        // Метод для удаления всех строк контекста заявки на осмотр
        public bool RemoveAllContextRows()
        {
            try
            {
                // Select() returns a separate array, so deleting rows does not disturb the loop
                // over them.
                foreach (DataRow _row in m_dtsRequest.MEDINSPECTION_REQ_CONTEXT.Select())
                {
                    dtsRequests.MEDINSPECTION_REQ_CONTEXTRow _contextRow = (dtsRequests.MEDINSPECTION_REQ_CONTEXTRow)_row;
                    if (_contextRow.RowState != DataRowState.Deleted)
                    {
                        _contextRow.Delete();
                    }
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

        // Метод для удаления заданной строки контекста заявки на осмотр
        public bool RemoveContextRow(int _MI_REQ_CONT_ID)
        {
            try
            {
                dtsRequests.MEDINSPECTION_REQ_CONTEXTRow _contextRow = m_dtsRequest.MEDINSPECTION_REQ_CONTEXT.FindByMI_REQ_CONT_ID(_MI_REQ_CONT_ID);
                if (_contextRow != null)
                {
                    // An unknown ID deletes nothing, but the remaining rows are still renumbered.
                    _contextRow.Delete();
                }

                // Renumbering closes the gap left by the deletion: with numbers 1, 2, 3 and row 2
                // removed, the other rows become 1 and 2.
                int nNumCont = 1;
                foreach (dtsRequests.MEDINSPECTION_REQ_CONTEXTRow _ContRow in m_dtsRequest.MEDINSPECTION_REQ_CONTEXT.Rows)
                {
                    if (_ContRow.RowState != DataRowState.Deleted)
                    {
                        _ContRow["MI_REQ_CONT_NUM"] = nNumCont;
                        nNumCont++;
                    }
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

        // Метод для создания списка групп обследований на вредности
        // Параметры:
        //      _GroupType - типы групп, по которым должен производиться выбор
        //      _bUseDepartments - признак того, что в задаче протоколов используется поле DEPARTMENT
        // Результат:
        //      Сгруппированный список структур по обследованиям на вредности
        public override List<RequestItemsGroup> GetRequestItemsGroups(HashSet<RequestItemsGroupType> _GroupType,
                                                        bool _bUseDepartments)
        {
            // REQUEST_ITEMS is refilled from the database on each call, using the hazard-name mode
            // from system options and the request's MI_REQ_ID, which must therefore be set.
            dtsRequestsTableAdapters.REQUEST_ITEMSTableAdapter _taRequestItems = new dtsRequestsTableAdapters.REQUEST_ITEMSTableAdapter();
            _taRequestItems.Fill(m_dtsRequest.REQUEST_ITEMS,
                                ProgramStart.ClinicApp.Options.GeneralSystemOptions.nHazardNames_Mode,
                                (int)m_RequestRow["MI_REQ_ID"]);


            // Добавляем в структуру RequestItems элементы из таблицы REQUEST_ITEMS
            List<RequestItem> _RequestItems = new List<RequestItem>();
            // Rows are folded into one item per person by watching PER_ID change between
            // consecutive rows, so the rows of one person must come next to each other. An item
            // with Per_ID 0 is treated as not yet started and is not added.
            RequestItem _requestItem = new RequestItem();
            foreach (DataRow _dataRow in m_dtsRequest.REQUEST_ITEMS.Rows)
            {
                if (_requestItem.Per_ID != (int)_dataRow["PER_ID"])
                {
                    if (_requestItem.Per_ID != 0)
                    {
                        _RequestItems.Add(_requestItem);
                    }

                    _requestItem = new RequestItem();
                    _requestItem.Per_ID = (int)_dataRow["PER_ID"];
                    _requestItem.Post_ID = (int)_dataRow["POST_ID"];
                    _requestItem.Sex = (string)_dataRow["PER_SEX"];
                    _requestItem.Count = 1;
                    if (!_dataRow.IsNull("POST_NAME"))
                    {
                        _requestItem.Workplace.Post_Name = (string)_dataRow["POST_NAME"];
                    }
                    if (!_dataRow.IsNull("POST_DEPARTMENT"))
                    {
                        _requestItem.Workplace.Post_Department = (string)_dataRow["POST_DEPARTMENT"];
                    }
                    else
                    {
                        // A missing department is shown as "<...>".
                        _requestItem.Workplace.Post_Department = "<...>";
                    }
                    // Any sex value other than "Муж" is counted as a woman. Each item's workplace
                    // starts with a count of one person of that sex.
                    if (_requestItem.Sex == "Муж")
                    {
                        _requestItem.Workplace.Man_Count = 1;
                        _requestItem.Workplace.Woman_Count = 0;
                    }
                    else
                    {
                        _requestItem.Workplace.Man_Count = 0;
                        _requestItem.Workplace.Woman_Count = 1;
                    }
                    _requestItem.Per_Cost = 0;
                }
                // Each row brings one hazard. A hazard already on the item is not added again, so
                // an item's hazard list holds distinct IDs.
                HazardInfo HazInfo = new HazardInfo((int)_dataRow["HAZ_ID"], (string)_dataRow["HAZ_NAME"]);
                if (!_requestItem.Hazards.Exists(x => x.Haz_ID == HazInfo.Haz_ID))
                {
                    _requestItem.Hazards.Add(HazInfo);
                }
            }
            // This adds the item still being built when the rows run out.
            _RequestItems.Add(_requestItem);


            // Группируем элементы по вредностям
            List<RequestItemsGroup> _GroupedRequestItems = new List<RequestItemsGroup>();
            // Each item joins the first group whose hazards match its own as a set. Every hazard
            // of the item must be in the group and the counts must agree, so {1,4} joins {4,1} but
            // not {1,4,7}.
            if (_GroupType.Contains(RequestItemsGroupType.ByHazards))
            {
                foreach (RequestItem _requestItem1 in _RequestItems)
                {
                    bool bNotGrouped = true;
                    for (int i = 0; i < _GroupedRequestItems.Count; i++)
                    {
                        bool Diffrence = false;
                        foreach (HazardInfo haz in _requestItem1.Hazards)
                        {
                            if (!_GroupedRequestItems[i].Hazards.Any(x => x.Haz_ID == haz.Haz_ID))
                            {
                                Diffrence = true;
                                break;
                            }
                        }

                        if (!Diffrence && _GroupedRequestItems[i].Hazards.Count == _requestItem1.Hazards.Count)
                        {
                            // The group is taken into a local, updated, and then written back at
                            // index i.
                            RequestItemsGroup _newGroup = _GroupedRequestItems[i];
                            _newGroup.Items.Add(_requestItem1);
                            if (_requestItem1.Sex == "Муж")
                            {
                                _newGroup.ManCount++;
                                // The per-head cost is overwritten by the latest item of that sex,
                                // while Total_Summ adds up the cost of every item.
                                _newGroup.Man_Cost = _requestItem1.Per_Cost;
                            }
                            else
                            {
                                _newGroup.WomanCount++;
                                _newGroup.Woman_Cost = _requestItem1.Per_Cost;
                            }
                            _newGroup.Total_Summ += _requestItem1.Per_Cost;

                            // Перечень мест работы
                            bool diff = true;
                            for (int j = 0; j < _newGroup.Workplaces.Count; j++)
                            {
                                WorkplaceInformation WorkInf = _newGroup.Workplaces[j];
                                // Workplaces are matched with IsEqual, which compares departments
                                // only when _bUseDepartments is set. A match gets its man or woman
                                // count raised; otherwise the item's workplace is appended with
                                // its own one-person count.
                                if (WorkInf.IsEqual(_requestItem1.Workplace, _bUseDepartments))
                                {
                                    if (_requestItem1.Sex == "Муж")
                                    {
                                        WorkInf.Man_Count++;
                                    }
                                    else
                                    {
                                        WorkInf.Woman_Count++;
                                    }
                                    diff = false;
                                    _newGroup.Workplaces[j] = WorkInf;
                                    break;
                                }
                            }
                            if (diff)
                            {
                                _newGroup.Workplaces.Add(_requestItem1.Workplace);
                            }
                            _GroupedRequestItems[i] = _newGroup;

                            bNotGrouped = false;
                            break;
                        }
                    }
                    if (bNotGrouped)
                    {
                        // When no group matches, a new one starts with this item's hazards, its
                        // workplace and a count of one for its sex.
                        RequestItemsGroup _newGroup = new RequestItemsGroup();

                        foreach (HazardInfo _newHaz in _requestItem1.Hazards)
                        {
                            _newGroup.Hazards.Add(_newHaz);
                        }
                        _newGroup.Items.Add(_requestItem1);
                        _newGroup.Workplaces.Add(_requestItem1.Workplace);
                        if (_requestItem1.Sex == "Муж")
                        {
                            _newGroup.ManCount = 1;
                            _newGroup.Man_Cost = _requestItem1.Per_Cost;
                        }
                        else
                        {
                            _newGroup.WomanCount = 1;
                            _newGroup.Woman_Cost = _requestItem1.Per_Cost;
                        }
                        _newGroup.Total_Summ = _requestItem1.Per_Cost;
                        _GroupedRequestItems.Add(_newGroup);
                    }
                }
            }
            else
            {
                // Without hazard grouping, all items go into one group with an empty hazard list.
                // Sexes are still counted and workplaces still merged.
                RequestItemsGroup _newGroup = new RequestItemsGroup();
                foreach (RequestItem _requestItem1 in _RequestItems)
                {
                    if (_requestItem1.Sex == "Муж")
                    {
                        _newGroup.ManCount++;
                    }
                    else
                    {
                        _newGroup.WomanCount++;
                    }

                    bool diff = true;
                    for (int i = 0; i < _newGroup.Workplaces.Count; i++)
                    {
                        WorkplaceInformation WorkInf = _newGroup.Workplaces[i];
                        if (WorkInf.IsEqual(_requestItem1.Workplace, _bUseDepartments))
                        {
                            if (_requestItem1.Sex == "Муж")
                            {
                                WorkInf.Man_Count++;
                            }
                            else
                            {
                                WorkInf.Woman_Count++;
                            }
                            diff = false;
                            _newGroup.Workplaces[i] = WorkInf;
                            break;
                        }
                    }
                    if (diff)
                    {
                        _newGroup.Workplaces.Add(_requestItem1.Workplace);
                    }

                    _newGroup.Items.Add(_requestItem1);
                }
                _GroupedRequestItems.Add(_newGroup);
            }


            // Группируем элементы по полу
            if (_GroupType.Contains(RequestItemsGroupType.BySex))
            {
                // Each group is split into a men's group and a women's group, and each is created
                // only if it has anyone. Total_Summ is recomputed as count times per-head cost, so
                // 3 men at 500 give 1500.
                List<RequestItemsGroup> NewList = new List<RequestItemsGroup>();

                foreach (RequestItemsGroup _RequestGroup in _GroupedRequestItems)
                {
                    if (_RequestGroup.ManCount > 0)
                    {
                        RequestItemsGroup _grp = new RequestItemsGroup();
                        _grp.ManCount = _RequestGroup.ManCount;
                        _grp.Man_Cost = _RequestGroup.Man_Cost;
                        _grp.Total_Summ = _RequestGroup.ManCount * _RequestGroup.Man_Cost;
                        foreach (HazardInfo haz in _RequestGroup.Hazards)
                        {
                            _grp.Hazards.Add(haz);
                        }

                        foreach (RequestItem itm in _RequestGroup.Items)
                        {
                            // The men's group takes only items with sex "Муж" and rebuilds its
                            // workplace list from those items alone.
                            if (itm.Sex == "Муж")
                            {
                                _grp.Items.Add(itm);

                                // Перечень мест работы
                                bool diff = true;
                                for (int i = 0; i < _grp.Workplaces.Count; i++)
                                {
                                    WorkplaceInformation WorkInf = _grp.Workplaces[i];
                                    if (WorkInf.IsEqual(itm.Workplace, _bUseDepartments))
                                    {
                                        WorkInf.Man_Count++;
                                        diff = false;
                                        _grp.Workplaces[i] = WorkInf;
                                        break;
                                    }
                                }
                                if (diff)
                                {
                                    // A new workplace entry is copied from the item's workplace
                                    // with the women's count set to zero, since this group holds
                                    // only men.
                                    WorkplaceInformation WorkInf = new WorkplaceInformation(itm.Workplace);
                                    WorkInf.Woman_Count = 0;
                                    _grp.Workplaces.Add(WorkInf);
                                }
                            }
                        }
                        NewList.Add(_grp);
                    }

                    if (_RequestGroup.WomanCount > 0)
                    {
                        RequestItemsGroup _grp = new RequestItemsGroup();
                        _grp.WomanCount = _RequestGroup.WomanCount;
                        _grp.Woman_Cost = _RequestGroup.Woman_Cost;
                        _grp.Total_Summ = _RequestGroup.WomanCount * _RequestGroup.Woman_Cost;
                        foreach (HazardInfo haz in _RequestGroup.Hazards)
                        {
                            _grp.Hazards.Add(haz);
                        }

                        foreach (RequestItem itm in _RequestGroup.Items)
                        {
                            if (itm.Sex == "Жен")
                            {
                                _grp.Items.Add(itm);

                                // Перечень мест работы
                                bool diff = true;
                                for (int i = 0; i < _grp.Workplaces.Count; i++)
                                {
                                    WorkplaceInformation WorkInf = _grp.Workplaces[i];
                                    if (WorkInf.IsEqual(itm.Workplace, _bUseDepartments))
                                    {
                                        WorkInf.Woman_Count++;
                                        diff = false;
                                        _grp.Workplaces[i] = WorkInf;
                                        break;
                                    }
                                }
                                if (diff)
                                {
                                    // The women's counterpart of the entry above, with the men's
                                    // count set to zero.
                                    WorkplaceInformation WorkInf = new WorkplaceInformation(itm.Workplace);
                                    WorkInf.Man_Count = 0;
                                    _grp.Workplaces.Add(WorkInf);
                                }
                            }
                        }
                        NewList.Add(_grp);
                    }
                }

                _GroupedRequestItems.Clear();
                _GroupedRequestItems = NewList;
            }


            // Группируем элементы по строкам перечней рабочих мест
            if (_GroupType.Contains(RequestItemsGroupType.ByWorkplaces))
            {
                // Each workplace of each group becomes its own group. It keeps the parent's
                // hazards and holds the items whose workplace IsEqual to it, and here costs are
                // summed per sex instead of overwritten. The stages run in the order hazards, sex,
                // workplaces, so each applied stage splits the result of the one before.
                List<RequestItemsGroup> NewList = new List<RequestItemsGroup>();

                foreach (RequestItemsGroup _RequestGroup in _GroupedRequestItems)
                {
                    foreach (WorkplaceInformation wp in _RequestGroup.Workplaces)
                    {
                        RequestItemsGroup _grp = new RequestItemsGroup();
                        foreach (HazardInfo haz in _RequestGroup.Hazards)
                        {
                            _grp.Hazards.Add(haz);
                        }
                        _grp.Workplaces.Add(wp);

                        foreach (RequestItem itm in _RequestGroup.Items)
                        {
                            if (wp.IsEqual(itm.Workplace, _bUseDepartments))
                            {
                                _grp.Items.Add(itm);
                                if (itm.Sex == "Муж")
                                {
                                    _grp.ManCount++;
                                    _grp.Man_Cost += itm.Per_Cost;
                                }
                                else
                                {
                                    _grp.WomanCount++;
                                    _grp.Woman_Cost += itm.Per_Cost;
                                }
                                _grp.Total_Summ += itm.Per_Cost;
                            }
                        }
                        NewList.Add(_grp);
                    }
                }

                _GroupedRequestItems.Clear();
                _GroupedRequestItems = NewList;
            }

            return _GroupedRequestItems;
        }

        #region Работа с документами мед.осмотров

        public bool CreateMedInspectionDocuments(DateTime _MedInspectionDocumentsDate, MedInspectionResultType _ResultType)
        {
            dtsRequestsTableAdapters.StoredFunctionTableAdapter FDQTableAdapter = new dtsRequestsTableAdapters.StoredFunctionTableAdapter();
            // The stored function is allowed up to 300 seconds before the command times out.
            FDQTableAdapter.CreateMedInspectionDocumentsForNominalRequestCommandTimeout = 300;
            try
            {
                // Documents are created in the database for this request with the given date, the
                // current user's F_IO and the result type passed as its integer value.
                FDQTableAdapter.CreateMedInspectionDocumentsForNominalRequest(m_RequestRow.MI_REQ_ID,
                                                                            _MedInspectionDocumentsDate,
                                                                            ProgramStart.ClinicApp.SecurityToken.User.F_IO,
                                                                            (int)_ResultType);
            }
            catch (Exception _exc)
            {
                // The log message carries the request ID, so a failure can be traced back to its
                // request.
                ProgramStart.ClinicApp.SaveExceptionToLog(_exc, GetType().Name,
                    "Заявка <" + m_RequestRow.MI_REQ_ID.ToString() + ">: ошибка создания документов мед.осмотров");
                m_LastException = _exc;
                return false;
            }

            return true;
        }

        public DataView GetMedinspectionDocuments()
        {
            DataView dv = null;
            try
            {
                dtsRequestsTableAdapters.REQUESTS_MEDINSPECTION_DOCUMENTSTableAdapter taMedinspectionDocuments = new dtsRequestsTableAdapters.REQUESTS_MEDINSPECTION_DOCUMENTSTableAdapter();
                // Results are loaded into the request dataset's table and a new view over that
                // table is returned. On failure, dv stays null and null is returned.
                taMedinspectionDocuments.Fill(m_dtsRequest.REQUESTS_MEDINSPECTION_DOCUMENTS, m_RequestRow.MI_REQ_ID);
                dv = new DataView(m_dtsRequest.REQUESTS_MEDINSPECTION_DOCUMENTS);
            }
            catch (Exception _exc)
            {
                m_LastException = _exc;
                ProgramStart.ClinicApp.SaveExceptionToLog(_exc, GetType().Name,
                    "Заявка <" + m_RequestRow.MI_REQ_ID.ToString() + ">: ошибка запроса списка документов мед.осмотров");
            }
            return dv;
        }
        #endregion
    }
}

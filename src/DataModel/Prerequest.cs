/*
 * Implements a preliminary medical inspection request on top of the shared Request logic. The
 * constructor fills request-level defaults. The Create*DataView methods return fresh views over
 * the request's context, special-inspection and hazard tables, and the Remove* methods mark rows
 * deleted in the in-memory dataset. Commit and RemoveContextRow both renumber the remaining
 * context rows 1..n, so positions have no gaps after deletions. GetRequestItemsGroups loads
 * per-person hazard rows from the database and folds them into worker groups, split by hazard set,
 * sex and workplace as the requested group types say. The Remove methods log failures, keep them
 * in m_LastException and return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Предварительная завка на мед. осмотр
    /// </summary>
    internal class Prerequest : Request
    {
        // <summary>
        // Конструктор предварительной заявки
        // </summary>
        public Prerequest(dtsRequests _dtsRequest)
            : base(_dtsRequest)
        {
            // Set before the checks below, because the type column is filled from this value.
            m_RequestType = RequestType.Prerequest;

            // A type id equal to RequestType.None counts as unset, so such a row is also switched
            // to the preliminary type; any other existing type id is kept.
            if (m_RequestRow.IsNull("MI_REQ_TYPE_ID") || m_RequestRow.MI_REQ_TYPE_ID == (int)RequestType.None)
            {
                m_RequestRow["MI_REQ_TYPE_ID"] = m_RequestType;
            }
            if (m_RequestRow.IsNull("MEDORG_ID"))
            {
                // Organization and branch come from the current user's general options only when
                // the row has none, so values loaded with an existing request are kept.
                m_RequestRow["MEDORG_ID"] = ProgramStart.ClinicApp.Options.GeneralUserOptions.nMedOrganizationID;
            }
            if (m_RequestRow.IsNull("BRA_ID"))
            {
                m_RequestRow["BRA_ID"] = ProgramStart.ClinicApp.Options.GeneralUserOptions.nBranchID;
            }
        }

        // <summary>
        // Метод, возвращающий представление по доп. заявкам
        // </summary>
        public override DataView CreateRequestContextDataView()
        {
            // Each call builds a new DataView, so sorting or filtering one view does not affect
            // views handed out earlier or the table's DefaultView.
            DataView View = new DataView(m_dtsRequest.MEDINSPECTION_PREREQ_CONTEXT);
            return View;
        }

        // <summary>
        // Метод, возвращающий представление по специальным осмотрам на предварительной заявке
        // </summary>
        public DataView CreateSpecialInspectionsDataView()
        {
            DataView View = new DataView(m_dtsRequest.MI_PREREQUEST_INSPECTIONS);
            return View;
        }

        // <summary>
        // Метод, возвращающий представление по вредностям на предварительной заявке
        // </summary>
        public DataView CreateHazardsContextDataView()
        {
            DataView View = new DataView(m_dtsRequest.MI_PREREQUEST_HAZARDS);
            return View;
        }

        // <summary>
        // Метод, коммитящий загруженные данные в БД
        // </summary>
        public override bool Commit()
        {
            // Renumbering runs only once the request row has an MI_REQ_ID; without it, context
            // rows reach the base commit with no numbers set and no request link filled in here.
            if (!m_RequestRow.IsNull("MI_REQ_ID"))
            {
                // Для не удалённых записей проставим номер п/п в заявке по порядку (оно может не совпадать с последовательностью автоинкремента IDENTITY)
                int nPosNum = 1;
                // Rows are numbered in collection order; for example, rows A, B (deleted) and C
                // give A number 1 and C number 2.
                foreach (dtsRequests.MEDINSPECTION_PREREQ_CONTEXTRow row in m_dtsRequest.MEDINSPECTION_PREREQ_CONTEXT.Rows)
                {
                    // Deleted rows are skipped because reading or writing the current fields of a
                    // deleted row throws.
                    if (row.RowState != DataRowState.Deleted)
                    {
                        // New context rows take the request id here; rows that are already linked
                        // keep theirs.
                        if (row.IsNull("MI_REQ_ID"))
                        {
                            row["MI_REQ_ID"] = m_RequestRow["MI_REQ_ID"];
                        }
                        row["MI_PREREQ_CONT_NUM"] = nPosNum;
                        nPosNum++;
                    }
                }
            }

            return base.Commit();
        }

        /// <summary>
        /// Only delegates to the base rollback.
        /// </summary>
        public override bool Rollback()
        {
            return base.Rollback();
        }

        // Метод, удаляющий строку из набора записей по доп. заявкам (в том числе и все вредности по этой записи), !!! НЕ удаляет сотрудника из табл. MEDINSPECTION_PERSON!!!
        public bool RemoveContextRow(int _MI_PREREQ_CONT_ID)
        {
            try
            {
                // The hazard loop walks backwards because Delete on a row still in the Added state
                // removes it from Rows at once and shifts later indices; a forward walk would skip
                // the row after it.
                int i;

                // Сначала перебираем набор записей со вредностями у предварительной заявки и удаляем строки по данному работнику
                for (i = m_dtsRequest.MI_PREREQUEST_HAZARDS.Rows.Count - 1; i >= 0; i--)
                {
                    // The state check comes first so deleted rows are never read, and the null
                    // check guards the int cast of MI_PREREQ_CONT_ID.
                    if (m_dtsRequest.MI_PREREQUEST_HAZARDS.Rows[i].RowState != DataRowState.Deleted &&
                        !m_dtsRequest.MI_PREREQUEST_HAZARDS.Rows[i].IsNull("MI_PREREQ_CONT_ID") &&
                         (int)m_dtsRequest.MI_PREREQUEST_HAZARDS.Rows[i]["MI_PREREQ_CONT_ID"] == _MI_PREREQ_CONT_ID)
                    {
                        m_dtsRequest.MI_PREREQUEST_HAZARDS.Rows[i].Delete();
                    }
                }

                // Looked up by primary key. An unknown id deletes no context row, and the method
                // still returns true after removing any matching hazards.
                dtsRequests.MEDINSPECTION_PREREQ_CONTEXTRow tempRow = m_dtsRequest.MEDINSPECTION_PREREQ_CONTEXT.FindByMI_PREREQ_CONT_ID(_MI_PREREQ_CONT_ID);

                if (tempRow != null)
                {
                    tempRow.Delete();
                }

                // Переупорядочиваем оставшиеся записи по номеру п/п
                int nPosNum = 1;
                // Same 1..n renumbering as in Commit, which closes the gap left by the removed
                // row; for example, removing number 2 of 3 turns number 3 into 2.
                foreach (dtsRequests.MEDINSPECTION_PREREQ_CONTEXTRow row in m_dtsRequest.MEDINSPECTION_PREREQ_CONTEXT.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        row["MI_PREREQ_CONT_NUM"] = nPosNum;
                        nPosNum++;
                    }
                }
            }
            // Ошибка при удалении
            catch (Exception ex)
            {
                // Deletions made before the failure stay in place; the caller sees only false and
                // the stored exception.
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }

            return true;
        }

        // <summary>
        // Метод, удаляющий строку из набора записей специальных осмотров на предварительной заявке
        // </summary>
        public bool RemoveInspectionRow(int _MI_PREREQ_INSP_ID)
        {
            try
            {
                // Hazards are not touched and context numbers are not redone here; an unknown id
                // is not treated as an error.
                dtsRequests.MI_PREREQUEST_INSPECTIONSRow tempRow = m_dtsRequest.MI_PREREQUEST_INSPECTIONS.FindByMI_PREREQ_INSP_ID(_MI_PREREQ_INSP_ID);
                if (tempRow != null)
                {
                    tempRow.Delete();
                }

            }
            // Ошибка при удалении
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }

            return true;
        }


        /// <summary>
        /// Измененный метод получения сгруппированных по каким-либо признакам данных по заявке (для предварительной заявки)
        /// </summary>
        /// <param name="_GroupType"> Набор типов признаком для группировки</param>
        /// <param name="_bUseDepartments">использовать ли поле "Подразделения"</param>
        /// <returns>Объект, состоящий в сгруппированных данных по заявке. Внутри
        /// списка с данными хранится набор групп работников, имеющих одинаковые вредности. 
        /// Каждая такая группа может быть разбита по полу или по местам работы в зависимости от _GroupType</returns>
        public override List<RequestItemsGroup> GetRequestItemsGroups(HashSet<RequestItemsGroupType> _GroupType, bool _bUseDepartments)
        {
            // Unlike the other methods, this one has no try/catch, so adapter or cast failures
            // reach the caller.
            dtsRequestsTableAdapters.PREREQUEST_ITEMSTableAdapter adapter = new dtsRequestsTableAdapters.PREREQUEST_ITEMSTableAdapter();

            // Loads the per-person hazard rows of this request, passing the hazard-name mode from
            // the system options to the query. MI_REQ_ID must already be set, because a DBNull
            // there fails the int cast.
            adapter.Fill(m_dtsRequest.PREREQUEST_ITEMS,
                         ProgramStart.ClinicApp.Options.GeneralSystemOptions.nHazardNames_Mode,
                         (int)m_RequestRow["MI_REQ_ID"]);

            List<RequestItem> ItemsList = new List<RequestItem>(); //промежуточный набор для работников
            // Placeholder that the loop replaces on the first row; the Per_ID check keeps it out
            // of the list.
            RequestItem tmpItem = new RequestItem();

            foreach (DataRow Row in m_dtsRequest.PREREQUEST_ITEMS.Rows)
            {
                // One RequestItem is built per run of consecutive rows with the same context id
                // and sex, and each row adds one hazard. The rows must therefore arrive ordered by
                // these keys; if a pair reappears after another pair, it becomes a second item.
                // Example: rows (5,Муж,h1), (5,Муж,h2), (6,Жен,h1) give two items, and the first
                // has hazards h1 and h2.
                if (tmpItem.Per_ID != (int)Row["MI_PREREQ_CONT_ID"]
                    || tmpItem.Sex != (string)Row["PER_SEX"])
                {
                    // Closes the previous item before starting a new one, skipping the initial
                    // placeholder.
                    if (tmpItem.Per_ID != 0)
                    {
                        ItemsList.Add(tmpItem);
                    }
                    tmpItem = new RequestItem();
                    tmpItem.Per_ID = (int)Row["MI_PREREQ_CONT_ID"];
                    tmpItem.Sex = (string)Row["PER_SEX"];
                    // Count, sex and workplace come from the first row of the run; later rows of
                    // the run only add hazards.
                    tmpItem.Count = (int)Row["PER_COUNT"];
                    if (!Row.IsNull("POST_NAME"))
                    {
                        tmpItem.Workplace.Post_Name = (string)Row["POST_NAME"];
                    }
                    if (!Row.IsNull("POST_DEPARTMENT"))
                    {
                        tmpItem.Workplace.Post_Department = (string)Row["POST_DEPARTMENT"];
                    }
                    else
                    {
                        // A missing department gets the text "<...>", which is then stored as this
                        // workplace's department name.
                        tmpItem.Workplace.Post_Department = "<...>";
                    }
                    // Any sex value other than "Муж" is counted as female, both here and in the
                    // grouping below.
                    if (tmpItem.Sex == "Муж")
                    {
                        tmpItem.Workplace.Man_Count = (int)Row["PER_COUNT"];
                        tmpItem.Workplace.Woman_Count = 0;
                    }
                    else
                    {
                        tmpItem.Workplace.Man_Count = 0;
                        tmpItem.Workplace.Woman_Count = (int)Row["PER_COUNT"];
                    }
                    // Per_Cost is zero for every item built here, so the cost sums in the grouping
                    // below add nothing.
                    tmpItem.Per_Cost = 0;
                }
                HazardInfo tmpHaz = new HazardInfo((int)Row["HAZ_ID"], (string)Row["HAZ_NAME"]);
                tmpItem.Hazards.Add(tmpHaz);
            }
            // Adds the last open item; with an empty result table, the unused placeholder is added
            // too.
            ItemsList.Add(tmpItem);

            List<RequestItemsGroup> RetListRet = new List<RequestItemsGroup>(); //итоговый набор для работников
            // Hazard grouping puts each item into the first existing group with the same hazard
            // set, or opens a new group for it.
            if (_GroupType.Contains(RequestItemsGroupType.ByHazards))
            {
                foreach (RequestItem Item in ItemsList)
                {
                    bool bHasNotFoundGroup = true;//false если хоть один работник не попал в одну из групп
                    //проверяем сначала группы, которые являются полным подмножеством Item
                    for (int i = 0; i < RetListRet.Count; i++)
                    {
                        // A group matches when it holds each of the item's hazard ids and has the
                        // same number of hazards. With distinct ids this means the same hazard set
                        // in any order; for example, item {3,7} joins group {7,3} but not {3,7,9}.
                        bool bNotEquals = false;
                        foreach (HazardInfo H in Item.Hazards)
                        {
                            if (!RetListRet[i].Hazards.Any(x => x.Haz_ID == H.Haz_ID))
                            {
                                bNotEquals = true;
                                break;
                            }
                        }
                        if (!bNotEquals && RetListRet[i].Hazards.Count == Item.Hazards.Count)
                        {
                            RequestItemsGroup ItemsGroup = RetListRet[i];
                            ItemsGroup.Items.Add(Item);
                            if (Item.Sex == "Муж")
                            {
                                ItemsGroup.ManCount += Item.Count;
                                // Per-sex cost is overwritten with the latest item's value rather
                                // than summed, while Total_Summ accumulates.
                                ItemsGroup.Man_Cost = Item.Per_Cost;
                            }
                            else
                            {
                                ItemsGroup.WomanCount += Item.Count;
                                ItemsGroup.Woman_Cost = Item.Per_Cost;
                            }
                            ItemsGroup.Total_Summ += Item.Per_Cost;
                            //а теперь добавляем место работы
                            bool bNotFindWork = true;
                            // Workplaces are compared with IsEqual under the _bUseDepartments
                            // flag; a match adds the item's count to that workplace under its sex.
                            for (int j = 0; j < ItemsGroup.Workplaces.Count; j++)
                            {
                                WorkplaceInformation wInfo = ItemsGroup.Workplaces[j];
                                if (wInfo.IsEqual(Item.Workplace, _bUseDepartments))
                                {
                                    if (Item.Sex == "Муж")
                                    {
                                        wInfo.Man_Count += Item.Count;
                                    }
                                    else
                                    {
                                        wInfo.Woman_Count += Item.Count;
                                    }
                                    bNotFindWork = false;
                                    // The changed copy is stored back at index j, so the update
                                    // reaches the list even when the element type is copied by
                                    // value.
                                    ItemsGroup.Workplaces[j] = wInfo;
                                    break;
                                }
                            }
                            if (bNotFindWork)
                            {
                                // A new workplace enters with the counts the item's workplace
                                // already carries, that is, the item's own count under its sex.
                                ItemsGroup.Workplaces.Add(Item.Workplace);
                            }
                            RetListRet[i] = ItemsGroup;                            

                            bHasNotFoundGroup = false;
                            // The first matching group wins; no further groups are checked for
                            // this item.
                            break;
                        }
                    }

                    if (bHasNotFoundGroup) //если работник Item не попал в одну из групп - добавляем новую группу
                    {
                        RequestItemsGroup igTmp = new RequestItemsGroup();
                        // ToList gives the group its own hazard list, so hazards later added to
                        // the group do not change the item's list.
                        igTmp.Hazards = Item.Hazards.ToList();
                        igTmp.Items.Add(Item);
                        igTmp.Workplaces.Add(Item.Workplace);
                        if (Item.Sex == "Муж")
                        {
                            igTmp.ManCount = Item.Count;
                            igTmp.Man_Cost = Item.Per_Cost;
                        }
                        else
                        {
                            igTmp.WomanCount = Item.Count;
                            igTmp.Woman_Cost = Item.Per_Cost;
                        }
                        igTmp.Total_Summ = Item.Per_Cost;
                        RetListRet.Add(igTmp);
                    }
                }
            }
            else
            {
                //иначе считаем, что рабочая группа всё-таки только одна - созвучно GetRequestItemsContext()
                RequestItemsGroup igTmp = new RequestItemsGroup();
                // Without hazard grouping, a single group collects all items. Its hazards and
                // costs are not filled here, and only counts, workplaces and items are set.
                foreach (RequestItem Item in ItemsList)
                {
                    if (Item.Sex == "Муж")
                    {
                        igTmp.ManCount += Item.Count;
                    }
                    else
                    {
                        igTmp.WomanCount += Item.Count;
                    }
                    //а теперь добавляем место работы
                    bool bNotFindWork = true;
                    for (int j = 0; j < igTmp.Workplaces.Count; j++)
                    {
                        WorkplaceInformation wInfo = igTmp.Workplaces[j];
                        if (wInfo.IsEqual(Item.Workplace, _bUseDepartments))
                        {
                            if (Item.Sex == "Муж")
                            {
                                wInfo.Man_Count += Item.Count;
                            }
                            else
                            {
                                wInfo.Woman_Count += Item.Count;
                            }
                            bNotFindWork = false;
                            igTmp.Workplaces[j] = wInfo;
                            break;
                        }
                    }
                    if (bNotFindWork)
                    {
                        igTmp.Workplaces.Add(Item.Workplace);
                    }
                    igTmp.Items.Add(Item);
                }
                RetListRet.Add(igTmp);
            }

            // Sex splitting runs on the result of the previous step. It turns each group into at
            // most two groups, male-only first and then female-only, and each copies the source
            // group's hazards.
            if (_GroupType.Contains(RequestItemsGroupType.BySex))
            {
                List<RequestItemsGroup> tmpList = new List<RequestItemsGroup>();
                foreach (RequestItemsGroup ItemGr in RetListRet)
                {
                    if (ItemGr.ManCount > 0)//группа работников мужского пола
                    {
                        RequestItemsGroup tmpGroup = new RequestItemsGroup();
                        tmpGroup.ManCount = ItemGr.ManCount;
                        tmpGroup.Man_Cost = ItemGr.Man_Cost;
                        // Total is count times the source group's per-person cost; for example, 4
                        // men at cost 0 give 0. ManCount is copied from the source group, not
                        // recounted from items.
                        tmpGroup.Total_Summ = ItemGr.ManCount * ItemGr.Man_Cost;
                        foreach (HazardInfo haz in ItemGr.Hazards)
                        {
                            tmpGroup.Hazards.Add(haz);
                        }
                        //проходим по всем работам
                        foreach (RequestItem Item in ItemGr.Items)
                        {
                            // Only items marked "Муж" go to the male group, and its workplaces are
                            // rebuilt from those items alone.
                            if (Item.Sex == "Муж")
                            {
                                tmpGroup.Items.Add(Item);
                                //добавляем/обновляем их места работ
                                bool bNotFindWorkPlace = true;
                                for (int i = 0; i < tmpGroup.Workplaces.Count; i++)
                                {
                                    WorkplaceInformation tmpWorkInfo = tmpGroup.Workplaces[i];
                                    if (tmpWorkInfo.IsEqual(Item.Workplace, _bUseDepartments))
                                    {
                                        tmpWorkInfo.Man_Count += Item.Count;
                                        bNotFindWorkPlace = false;
                                        tmpGroup.Workplaces[i] = tmpWorkInfo;
                                        break;
                                    }
                                }
                                if (bNotFindWorkPlace)
                                {
                                    // A new workplace copy starts from the item's workplace with
                                    // the female count cleared, so the male group's workplaces
                                    // show male counts only.
                                    tmpGroup.Workplaces.Add(new WorkplaceInformation(Item.Workplace) { Woman_Count = 0 });
                                }
                            }
                        }
                        tmpList.Add(tmpGroup);
                    }
                    //аналогично для только женщин
                    if (ItemGr.WomanCount > 0)//группа работников женского пола
                    {
                        RequestItemsGroup tmpGroup = new RequestItemsGroup();
                        tmpGroup.WomanCount = ItemGr.WomanCount;
                        tmpGroup.Woman_Cost = ItemGr.Woman_Cost;
                        tmpGroup.Total_Summ = ItemGr.WomanCount * ItemGr.Woman_Cost;
                        foreach (HazardInfo haz in ItemGr.Hazards)
                        {
                            tmpGroup.Hazards.Add(haz);
                        }
                        foreach (RequestItem Item in ItemGr.Items)
                        {
                            // Only items with exactly "Жен" are copied here, while WomanCount
                            // above came from every item not marked "Муж".
                            if (Item.Sex == "Жен")
                            {
                                tmpGroup.Items.Add(Item);
                                //добавляем/обновляем их места работ
                                bool bNotFindWorkPlace = true;
                                for (int i = 0; i < tmpGroup.Workplaces.Count; i++)
                                {
                                    WorkplaceInformation tmpWorkInfo = tmpGroup.Workplaces[i];
                                    if (tmpWorkInfo.IsEqual(Item.Workplace, _bUseDepartments))
                                    {
                                        tmpWorkInfo.Woman_Count += Item.Count;
                                        bNotFindWorkPlace = false;
                                        tmpGroup.Workplaces[i] = tmpWorkInfo;
                                        break;
                                    }
                                }
                                if (bNotFindWorkPlace)
                                {
                                    tmpGroup.Workplaces.Add(new WorkplaceInformation(Item.Workplace) { Man_Count = 0 });
                                }
                            }
                        }
                        tmpList.Add(tmpGroup);
                    }
                }
                RetListRet.Clear();
                RetListRet = tmpList;
            }
            // Workplace splitting runs last, on whatever the hazard and sex steps produced, and
            // makes one group per workplace of each group.
            if (_GroupType.Contains(RequestItemsGroupType.ByWorkplaces))
            {
                List<RequestItemsGroup> tmpList = new List<RequestItemsGroup>();
                foreach (RequestItemsGroup ItemGr in RetListRet)
                {
                    foreach (WorkplaceInformation wInfo in ItemGr.Workplaces)
                    {
                        RequestItemsGroup tmpGroup = new RequestItemsGroup();
                        foreach (HazardInfo haz in ItemGr.Hazards)
                        {
                            tmpGroup.Hazards.Add(haz);
                        }
                        tmpGroup.Workplaces.Add(wInfo);
                        foreach (RequestItem Item in ItemGr.Items)
                        {
                            // Items are assigned by IsEqual against the workplace, and counts,
                            // costs and the total are summed from them; here costs are added, not
                            // overwritten. For example, a group with workplaces W1 and W2 becomes
                            // two groups, each holding only its own items.
                            if (wInfo.IsEqual(Item.Workplace, _bUseDepartments))
                            {
                                tmpGroup.Items.Add(Item);
                                if (Item.Sex == "Муж")
                                {
                                    tmpGroup.ManCount += Item.Count;
                                    tmpGroup.Man_Cost += Item.Per_Cost;
                                }
                                else
                                {
                                    tmpGroup.WomanCount += Item.Count;
                                    tmpGroup.Woman_Cost += Item.Per_Cost;
                                }
                                tmpGroup.Total_Summ += Item.Per_Cost;
                            }
                        }
                        tmpList.Add(tmpGroup);
                    }
                }
                RetListRet.Clear();
                RetListRet = tmpList;
            }
            // With none of the three group types set, the list holds only the single all-items
            // group.
            return RetListRet;
        }
    }
}

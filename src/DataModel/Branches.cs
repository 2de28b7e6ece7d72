using System;
using System.Data;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.dtsDictionariesTableAdapters;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Класс поликлиник
    /// </summary>
    internal class Branches
    {
        public const string AllBranches = "<Все поликлиники>";

        private dtsDictionaries.BRANCHESDataTable m_dtBranches;

        // Последняя ошибка - для диагностики
        private Exception m_LastException;
        public Exception LastException { get { return m_LastException; } }

        public DataView DefaultDataView { get { return m_dtBranches.DefaultView; } }

        public Branches(dtsDictionaries.BRANCHESDataTable _dtBranches)
        {
            m_dtBranches = _dtBranches;
        }
       
        /// <summary>
        /// Unlike Load, the default here keeps the rows already in the table instead of clearing it
        /// first.
        /// </summary>
        public bool Reload(bool _ClearBeforeFill = false)
        {
            return Load(_ClearBeforeFill);
        }

        /// <summary>
        /// Загрузить описание поликлиник из БД (последняя версия)
        /// </summary>
        public bool Load(bool _ClearBeforeFill = true)
        {
            try
            {
                BRANCHESTableAdapter taBranches = new BRANCHESTableAdapter();
                taBranches.ClearBeforeFill = _ClearBeforeFill;
                taBranches.Fill(m_dtBranches);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Создать вью для спсика поликлиник
        /// </summary>
        /// <param name="_SelectedMedOrg_ID">ID выбранного мед. учреждения (0 - все МО)</param>
        /// <param name="_bShowAllBranches">Признак необходимости добавить в список пункт <Все поликлиники></param>
        /// <returns></returns>
        public DataView CreateDataView(int _SelectedMedOrg_ID = 0, bool _bShowAllBranches = false)
        {
            DataView dvBranches = new DataView(m_dtBranches);
            // Фильтруем элементы списка в таблице в зависимости от заданных параметров
            string sFilter = "";
            // Row BRA_ID = 0 is the "<All branches>" item. For organisation 5, showing it gives
            // "(MEDORG_ID = 5 OR BRA_ID = 0)" and hiding it gives "MEDORG_ID = 5 AND BRA_ID > 0".
            // With organisation 0 and the item shown, the filter stays empty and every row is
            // visible.
            if (_bShowAllBranches)
            {
                if (_SelectedMedOrg_ID != 0)
                    sFilter = "(MEDORG_ID = " + _SelectedMedOrg_ID.ToString() + " OR BRA_ID = 0)";
            }
            else
            {
                if (_SelectedMedOrg_ID != 0)
                    sFilter = "MEDORG_ID = " + _SelectedMedOrg_ID.ToString() + " AND BRA_ID > 0";
                else
                    sFilter = "BRA_ID > 0";
            }

            dvBranches.RowFilter = sFilter;

            return dvBranches;
        }

        /// <summary>
        /// Создание вью для списка поликлиник
        /// </summary>
        /// <param name="_SelectedBranch_IDs">ID поликлиник для отображения</param>
        /// <param name="_bShowAllBranches">Признак добавления в список строки с надписью <Все Поликлиники> BRA_ID = 0</param>
        public DataView CreateDataView(List<int> _SelectedBranch_IDs, bool _bShowAllBranches = false)
        {
            DataView dvBranches = new DataView(m_dtBranches);
            // An empty list returns an unfiltered view, even when _bShowAllBranches is false.
            if (_SelectedBranch_IDs.Count == 0)
                return dvBranches;

            // For IDs 3 and 7 with the all-branches item, the filter becomes "BRA_ID IN (3,7,0)".
            // The text is built only from int values.
            string idlist = "(" + _SelectedBranch_IDs[0].ToString();
            for (int i = 1; i < _SelectedBranch_IDs.Count; i++)
                idlist += "," + _SelectedBranch_IDs[i].ToString();
            if(_bShowAllBranches)
                idlist += "," + 0.ToString();
            idlist += ")";

            dvBranches.RowFilter = "BRA_ID IN " + idlist;

            return dvBranches;

        }

        /// <summary>
        /// Загрузить информацию о поликлинике из БД ( _Branch_ID = 0 - информация о новой поликлинике) 
        /// </summary>
        /// <param name="_Branch_ID"></param>
        private bool FillBranch(dtsDictionaries _dtsDictionaries, int _Branch_ID = 0)
        {
            try
            {
                BRANCH_ADDRESSTableAdapter taBranchAddress = new BRANCH_ADDRESSTableAdapter();
                BRANCHTableAdapter taBranch = new BRANCHTableAdapter();
                // Both fills take the same branch ID. With the default 0, whatever the query
                // returns is kept, and when BRANCH comes back empty the Branch constructor adds
                // new rows.
                taBranch.Fill(_dtsDictionaries.BRANCH, _Branch_ID);
                taBranchAddress.Fill(_dtsDictionaries.BRANCH_ADDRESS, _Branch_ID);
            }
			catch(Exception ex)
			{
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return false;
			}
            return true;
        }

        /// <summary>
        /// Создать новый экземпляр поликлиники
        /// </summary>
        /// <returns></returns>
        public Branch CreateBranch()
        {
            // Each branch gets its own data set, so its edits and Commit touch only those tables
            // and never m_dtBranches.
            dtsDictionaries ds_local = new dtsDictionaries();
            // A null result means loading failed, and the cause is in LastException.
            if (!FillBranch(ds_local))
                return null;
            Branch branchObject = new Branch(ds_local.BRANCH, ds_local.BRANCH_ADDRESS);
            return branchObject;
        }

        /// <summary>
        /// Экземпляр поликлиники, соответствующей заданному ID
        /// </summary>
        /// <param name="_Branch_ID"></param>
        /// <returns></returns>
        public Branch GetBranch(int _Branch_ID)
        {
            dtsDictionaries ds_local = new dtsDictionaries();
            // If no branch has this ID, the Branch constructor creates a new branch instead of
            // returning null.
            if (!FillBranch(ds_local, _Branch_ID))
                return null;
            Branch branchObject = new Branch(ds_local.BRANCH, ds_local.BRANCH_ADDRESS);
            return branchObject;
        }

        /// <summary>
        /// Удалить информацию о поликлинике из БД
        /// </summary>
        /// <param name="_Branch_ID"></param>
        /// <returns></returns>
        public bool DeleteBranch(int _Branch_ID)
        {
            // Удаляем информацию о поликлинике из БД
            try
            {
                BRANCHESTableAdapter taBRANCHES = new BRANCHESTableAdapter();
                // The adapter only supplies the connection. The ID is passed as a parameter, not
                // pasted into the SQL text.
                taBRANCHES.Connection.Open();
                string sSQLCommand = "DELETE FROM BRANCH WHERE BRA_ID=@BRA_ID";
                using (taBRANCHES.Connection)
                using (SqlCommand command = new SqlCommand(sSQLCommand, taBRANCHES.Connection))
                {
                    command.Parameters.AddWithValue("@BRA_ID", _Branch_ID);
                    // The affected row count is not checked, so an ID that matches no row still yields
                    // true.
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
                return false;
            }
            return true;
        }
    }

}

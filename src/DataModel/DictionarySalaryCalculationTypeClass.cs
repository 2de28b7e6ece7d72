using System;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Перечислимый тип, содержащий варианты формул расчета зарплаты
    /// </summary>
    internal enum SalaryCalculationFormula
    {
        /// <summary>
        /// The numeric values are stored in SAL_CALC_FORM_ID by ChangeFormula, so renumbering them
        /// changes the meaning of stored rows.
        /// </summary>
        НеЗадано = 0,
        КонкретнаяСумма = 1,
        ПроцентСтоимости = 2,
        ПроцентОтДоходаМедОрганизации = 3,
        Оклад = 4
    }
    /// <summary>
    /// Класс для работы с "Видами расчета зарплаты" 
    /// </summary>
    class SalaryCalculationTypes
    {
        #region private members
        /// <summary>
        /// Таблица "видов расчета зарплаты"
        /// </summary>
        private dtsDictionaries.SALARY_CALCULATION_TYPEDataTable m_dtSalaryCalculationTypes;

        /// <summary>
        /// Объект последнего Exception
        /// </summary>
        private Exception m_LastException = null;
        #endregion

        #region public accessors
        /// <summary>
        /// Получить объект последнего Exception
        /// </summary>
        public Exception LastException
        {
            get { return m_LastException; }
        }

        /// <summary>
        /// Вид для привязки к DataSource GridControl-а
        /// </summary>
        public System.Data.DataView DefaultDataView
        {
            get { return m_dtSalaryCalculationTypes.DefaultView; }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Создание объекта
        /// </summary>
        /// <param name="_dtSalaryCalculationTypes">Таблица видов расчета зарплаты</param>
        public SalaryCalculationTypes(dtsDictionaries.SALARY_CALCULATION_TYPEDataTable _dtSalaryCalculationTypes)
        {
            m_dtSalaryCalculationTypes = _dtSalaryCalculationTypes;
        }

        /// <summary>
        /// Перезагрузка данных из БД
        /// </summary>
        /// <param name="_ClearBeforeFill"></param>
        /// <returns></returns>
        public bool Reload(bool _ClearBeforeFill = false)
        {
            // Unsaved edits are rejected first so the fill does not merge over them; a failed
            // rollback returns false without loading.
            if (!Rollback())
                return false;

            return Load(_ClearBeforeFill);
        }

        /// <summary>
        /// Загрузка данных из БД
        /// </summary>
        /// <param name="_ClearBeforeFill"></param>
        /// <returns></returns>
        public bool Load(bool _ClearBeforeFill = true)
        {
            dtsDictionariesTableAdapters.SALARY_CALCULATION_TYPETableAdapter daSalaryCalculationTypes =
                new NorbeZa.Clinic.dtsDictionariesTableAdapters.SALARY_CALCULATION_TYPETableAdapter();

            try
            {
                // When false, rows already loaded are kept, so rows deleted in the database remain
                // until a clearing load.
                daSalaryCalculationTypes.ClearBeforeFill = _ClearBeforeFill;

                daSalaryCalculationTypes.Fill(m_dtSalaryCalculationTypes);
            }
            catch (Exception E)
            {
                m_LastException = E;

                ProgramStart.ClinicApp.SaveExceptionToLog(E, this.GetType().Name, "");

                return false;
            }

            return true;
        }

        /// <summary>
        /// Сохранение измененных данных в БД
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            dtsDictionariesTableAdapters.SALARY_CALCULATION_TYPETableAdapter daSalaryCalculationTypes =
                new NorbeZa.Clinic.dtsDictionariesTableAdapters.SALARY_CALCULATION_TYPETableAdapter();

            try
            {
                // Sends all pending row changes, including names set by RefreshName; on failure
                // they stay pending.
                daSalaryCalculationTypes.Update(m_dtSalaryCalculationTypes);
            }
            catch (Exception E)
            {
                m_LastException = E;
                ProgramStart.ClinicApp.SaveExceptionToLog(E, this.GetType().Name, "");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Откат изменений
        /// </summary>
        /// <returns></returns>
        public bool Rollback()
        {
            try
            {
                // Reverts in-memory changes only, including names and formulas set by RefreshName
                // and ChangeFormula since the last save.
                m_dtSalaryCalculationTypes.RejectChanges();
            }
            catch (Exception exp)
            {
                m_LastException = exp;
                ProgramStart.ClinicApp.SaveExceptionToLog(exp, this.GetType().Name, "");

                return false;
            }

            return true;
        }

        /// <summary>
        /// Создание вида DataView для вывода данных в GridControl
        /// </summary>
        /// <returns></returns>
        public System.Data.DataView CreateDataView()
        {
            System.Data.DataView dvSalaryCalculationTypes = new System.Data.DataView(m_dtSalaryCalculationTypes);

            return dvSalaryCalculationTypes;
        }

        /// <summary>
        /// Сформировать наименование особенности расчета зарплаты
        /// </summary>
        /// <param name="_SalCalcType_ID"></param>
        /// <returns>True - формирование наименования прошло успешно</returns>
        public bool RefreshName(int _SalCalcType_ID)
        {
            dtsDictionaries.SALARY_CALCULATION_TYPERow SCTRow = null;

            try
            {
                // Only rows already in the local table are searched; an ID that is not loaded
                // yields null and the method returns false.
                SCTRow = m_dtSalaryCalculationTypes.FindBySAL_CALC_TYPE_ID(_SalCalcType_ID);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
                return false;
            }

            if (SCTRow == null)
                return false; // такой особенности расчета зарплаты не найдено

            string newName = "";
            dtsDictionariesTableAdapters.QueriesTableAdapter daQueries;

            try
            {
                daQueries = new NorbeZa.Clinic.dtsDictionariesTableAdapters.QueriesTableAdapter();
                // The name is built by a database query from the formula and the two percent and
                // two sum values, so the row must hold its final parameters before this call.
                daQueries.GetSalaryCalculationTypeNameWrapper(SCTRow.SAL_CALC_FORM_ID, SCTRow.SAC_CALC_TYPE_PERCENT1,
                    SCTRow.SAC_CALC_TYPE_PERCENT2, SCTRow.SAC_CALC_TYPE_SUMM1, SCTRow.SAC_CALC_TYPE_SUMM2, ref newName);

                // The name is changed only in memory and reaches the database on the next Save.
                SCTRow.SAL_CALC_TYPE_NAME = newName;
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Изменить формулу  расчета зарплаты
        /// </summary>
        /// <param name="_SalCalcType_ID"></param>
        /// <param name="_NewFormula"></param>
        /// <remarks>
        /// Также производится формирование наименования особенности расчета зарплаты
        /// </remarks>
        /// <returns></returns>
        public bool ChangeFormula(int _SalCalcType_ID, SalaryCalculationFormula _NewFormula)
        {
            dtsDictionaries.SALARY_CALCULATION_TYPERow SCTRow = null;

            try
            {
                SCTRow = m_dtSalaryCalculationTypes.FindBySAL_CALC_TYPE_ID(_SalCalcType_ID);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
                return false;
            }

            if (SCTRow == null)
                return false; // такой особенности расчета зарплаты не найдено

            // The formula is stored before the name is rebuilt, because RefreshName reads the new
            // value back from the row.
            SCTRow.SAL_CALC_FORM_ID = (int)_NewFormula;
            
            // If the name rebuild fails the new formula stays in the row, so a false result can
            // leave the formula changed with its old name.
            return RefreshName(_SalCalcType_ID);
        }

        /// <summary>
        /// Проверить, можно ли удалить особенность расчета зарплаты
        /// </summary>
        /// <param name="_Sal_Calc_Type_ID"></param>
        /// <remarks>
        /// Можно - если нет зависимостей в таблицах SalaryParameter и SalaryPayment
        /// </remarks>
        /// <returns></returns>
        public bool IsSalaryCalcTypeCanBeDeleted(int _Sal_Calc_Type_ID)
        {
            bool canBeDeleted = true;

            try
            {
                dtsDictionariesTableAdapters.QueriesTableAdapter daQueries = new dtsDictionariesTableAdapters.QueriesTableAdapter();
                // A null count is taken as no dependent rows, so deletion is allowed.
                int? depSalParamCount = daQueries.IsSalaryCalcTypeUsing(_Sal_Calc_Type_ID);
                if ((depSalParamCount.HasValue) && (depSalParamCount > 0))
                    canBeDeleted = false;
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
                // A query failure returns false, so deletion is blocked when usage cannot be
                // checked.
                return false;
            }

            return canBeDeleted;
        }
        #endregion
    }
}

using System;
using System.Linq;

using System.Data;

namespace NorbeZa.Clinic.DataModel
{
     // Класс, реализующий навигацию по единицам измерения
    internal class Measures
    {
        private dtsDictionaries.MEASUREDataTable m_dtMeasures;

        // хранится последнее возникшее исключение (при работе с данными, связанными с измерениями)
        private Exception m_LastException;
        public Exception LastException
        {
            get { return m_LastException; }
        }

        // стандартное представление по признакам для измерений
        public DataView DefaultDataView
        {
            get
            {
                return m_dtMeasures.DefaultView;
            }
        }
        
        // Конструктор класса навигации по единицам измерения
        public Measures(dtsDictionaries.MEASUREDataTable _dtMeasures)
        {
            m_dtMeasures = _dtMeasures;
            m_LastException = null;
        }

        // Метод, сначала вызывающий метод RollBack(), а потом, если всё нормально отработало, вызывающий загрузку из БД
        public bool Reload(bool _ClearBeforeFill = false)
        {
            // Unsaved edits are discarded before loading, so the fresh data does not mix with
            // them. If the rollback fails, nothing is loaded.
            if (!Rollback())
                return false;

            // Вызов метода, загружающего измерения
            return Load(_ClearBeforeFill);
        }

        // Метод, загружающий единицы измерения из БД
        public bool Load(bool _ClearBeforeFill = true)
        { 
           // Установка начальных переменных
            dtsDictionariesTableAdapters.MEASURETableAdapter adapter = new dtsDictionariesTableAdapters.MEASURETableAdapter();

            try
            {                
                // Reload defaults to false and Load to true. Reload keeps existing rows and merges
                // the fetched rows into them by key, if the table has one.
                adapter.ClearBeforeFill = _ClearBeforeFill;
                // Загрузка данных по единицам измерения
                adapter.Fill(m_dtMeasures);
            }
            // Ошибка о загрузки единиц измерения из БД
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }

            return true;
        }

        // Метод, сохраняющий данные в БД
        public bool Save()
        {
            // Установка начальных переменных
            dtsDictionariesTableAdapters.MEASURETableAdapter adapter = new dtsDictionariesTableAdapters.MEASURETableAdapter();

            try
            {
                // Обновление данных по единицам измерения в БД
                adapter.Update(m_dtMeasures);
            }
            // Ошибка о обновлении единиц измерения в БД
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }

            return true;
        }

        // Метод, удаляющий несохранённые данные по единицам измерения
        public bool Rollback()
        {
            try
            {
                // Удаление несохранённых данных
                m_dtMeasures.RejectChanges();
            }
            catch(Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }

            return true;
        }

        // Метод, создающий представление таблицы единиц измерения
        public DataView CreateDataView()
        {
            DataView DataView = new DataView(m_dtMeasures);
            return DataView;
        }

        // Метод, получающий единицу измерения из БД по её идентификатору
        public dtsDictionaries.MEASURERow GetMeasureByID(int _ID)
        {
            // Select filters the rows already in memory and does not query the database. Only the
            // first match is returned, or null when none is loaded.
            DataRow[] ret = m_dtMeasures.Select("MEAS_ID = " + _ID.ToString());
            if(ret.Length > 0)
            {
                return (dtsDictionaries.MEASURERow)ret[0];
            }
            return null;
        }
    }
}

using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Работник клиники в собственном наборе данных: сведения, врачебные специальности, шаблон графика
    /// </summary>
    class Worker
    {
        private dtsWorker m_dtsWorker;
        private dtsWorker.WORKERRow m_WorkerRow;
        private WorkerScheduleTemplate m_ScheduleTemplate;

        public Worker(dtsWorker _dtsWorker)
        {
            m_dtsWorker = _dtsWorker;
            m_WorkerRow = m_dtsWorker.WORKER[0];
            m_ScheduleTemplate = new WorkerScheduleTemplate(m_dtsWorker);
        }

        public dtsWorker.WORKERRow WorkerInfo
        {
            get { return m_WorkerRow; }
        }

        /// <summary>
        /// Шаблон графика работы
        /// </summary>
        public WorkerScheduleTemplate ScheduleTemplate
        {
            get { return m_ScheduleTemplate; }
        }

        /// <summary>
        /// Фамилия Имя Отчество
        /// </summary>
        public string FIO
        {
            get { return (m_WorkerRow["WORK_SURNAME"] + " " + m_WorkerRow["WORK_NAME"] + " " + m_WorkerRow["WORK_PATRONIMIC"]).Trim(); }
        }

        /// <summary>
        /// Фамилия И.О.
        /// </summary>
        public string F_IO
        {
            get { return (m_WorkerRow["WORK_SURNAME"] + " " + Initial("WORK_NAME") + Initial("WORK_PATRONIMIC")).Trim(); }
        }

        private string Initial(string _Column)
        {
            string s = m_WorkerRow[_Column].ToString().Trim();
            return s.Length > 0 ? s.Substring(0, 1) + "." : "";
        }

        /// <summary>
        /// Ведет ли работник прием по специальности _Doct_ID
        /// </summary>
        public bool IsTheDoctor(int _Doct_ID)
        {
            foreach (dtsWorker.WORKER_DOCTORRow row in m_dtsWorker.WORKER_DOCTOR)
                if (row.DOCT_ID == _Doct_ID)
                    return true;
            return false;
        }

        /// <summary>
        /// Первая специальность работника; 0, если их нет
        /// </summary>
        public int GetFirstDoctor_ID()
        {
            if (m_dtsWorker.WORKER_DOCTOR.Count == 0)
                return 0;
            return m_dtsWorker.WORKER_DOCTOR[0].DOCT_ID;
        }
    }
}

using System;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Шаблон графика работника: несколько недель (1, 2, ...), которые повторяются по кругу
    /// </summary>
    class WorkerScheduleTemplate
    {
        private dtsWorker m_dtsWorker;

        public WorkerScheduleTemplate(dtsWorker _dtsWorker)
        {
            m_dtsWorker = _dtsWorker;
        }

        public bool IsTemplateExist
        {
            get { return m_dtsWorker.WORKER_SCHEDULE_TEMPLATE.Count > 0; }
        }

        /// <summary>
        /// Число недель шаблона - наибольший номер недели
        /// </summary>
        public int WeeksCount
        {
            get
            {
                int count = 0;
                foreach (dtsWorker.WORKER_SCHEDULE_TEMPLATERow row in m_dtsWorker.WORKER_SCHEDULE_TEMPLATE)
                    count = Math.Max(count, row.WORK_SCHED_TEMP_WEEK);
                return count;
            }
        }

        /// <summary>
        /// Неделя шаблона с номером _Week; null, если такой нет
        /// </summary>
        public dtsWorker.WORKER_SCHEDULE_TEMPLATERow GetTemplateForWeek(int _Week)
        {
            foreach (dtsWorker.WORKER_SCHEDULE_TEMPLATERow row in m_dtsWorker.WORKER_SCHEDULE_TEMPLATE)
                if (row.WORK_SCHED_TEMP_WEEK == _Week)
                    return row;
            return null;
        }
    }
}

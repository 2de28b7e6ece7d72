using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using NorbeZa.Clinic.DataModel;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    [Collection("Database")]
    public class WorkersTests
    {
        private readonly DatabaseFixture m_Database;

        public WorkersTests(DatabaseFixture _Database)
        {
            m_Database = _Database;
        }

        private object Scalar(string _SQL)
        {
            using (SqlConnection connection = new SqlConnection(m_Database.ConnectionString))
            {
                connection.Open();
                return new SqlCommand(_SQL, connection).ExecuteScalar();
            }
        }

        /// <summary>
        /// Работник с двухнедельным шаблоном: 1-я неделя - пн 9:00-13:00 и ср 14:00-18:00, 2-я - пт 10:00-12:00
        /// </summary>
        private Worker AddWorkerWithTemplate(string _Surname)
        {
            int doct_ID = Convert.ToInt32(Scalar("INSERT INTO DOCTOR (DOCT_NAME) VALUES (N'Терапевт'); SELECT SCOPE_IDENTITY()"));
            int serv_ID = Convert.ToInt32(Scalar("INSERT INTO SERVICE (SERV_NAME, SERV_TYPE_ID, DOCT_ID) VALUES (N'Прием', 1, " + doct_ID + "); SELECT SCOPE_IDENTITY()"));
            int work_ID = Convert.ToInt32(Scalar("INSERT INTO WORKER (WORK_SURNAME, WORK_NAME, DEG_ID) VALUES (N'" + _Surname + "', N'Анна', 1); SELECT SCOPE_IDENTITY()"));
            Scalar("INSERT INTO WORKER_DOCTOR (WORK_ID, DOCT_ID) VALUES (" + work_ID + ", " + doct_ID + ")");
            int[][] days = { new int[] { 1, 1, 9, 13 }, new int[] { 1, 3, 14, 18 }, new int[] { 2, 5, 10, 12 } };
            int[] templates = new int[3];
            for (int week = 1; week <= 2; week++)
                templates[week] = Convert.ToInt32(Scalar("INSERT INTO WORKER_SCHEDULE_TEMPLATE (WORK_ID, WORK_SCHED_TEMP_WEEK) VALUES (" + work_ID + ", " + week + "); SELECT SCOPE_IDENTITY()"));
            foreach (int[] d in days)
                Scalar(string.Format("INSERT INTO WORKER_SCHEDULE_TEMPLATE_CONTEXT (WORK_SCHED_TEMP_ID, WORK_SCHED_TEMP_CONT_DAY, WORK_SCHED_TEMP_CONT_BEGIN, "
                    + "WORK_SCHED_TEMP_CONT_END, SERV_ID, BRA_ID) VALUES ({0}, {1}, '1900-01-01 {2:00}:00:00', '1900-01-01 {3:00}:00:00', {4}, 1)",
                    templates[d[0]], d[1], d[2], d[3], serv_ID));
            Worker worker = ProgramStart.ClinicApp.CurrentDB.Workers.GetWorker(work_ID);
            Assert.Equal(_Surname + " Анна", worker.FIO);
            Assert.True(worker.IsTheDoctor(doct_ID));
            Assert.Equal(doct_ID, worker.GetFirstDoctor_ID());
            return worker;
        }

        private static List<string> LoadedPeriods(Worker _Worker, DateTime _Begin, DateTime _End)
        {
            WorkerSchedule schedule = new WorkerSchedule(new dtsWorkerSchedule());
            Assert.True(schedule.Load(_Begin, _End));
            List<string> periods = new List<string>();
            foreach (DataRowView row in schedule.GetScheduleForWorker(_Worker.WorkerInfo.WORK_ID))
                periods.Add(((DateTime)row["WORK_SCHED_BEGIN"]).ToString("dd HH") + "-" + ((DateTime)row["WORK_SCHED_END"]).ToString("HH") + " " + row["SERV_NAME"]);
            periods.Sort();
            return periods;
        }

        [Fact]
        public void WorkerScheduleIsGeneratedFromTemplateCommittedAndLoaded()
        {
            Worker worker = AddWorkerWithTemplate("Графикова");
            WorkerSchedule schedule = new WorkerSchedule(new dtsWorkerSchedule());
            // Среда 6 марта - вторник 12 марта 2024: две недели, с первой недели шаблона
            Assert.True(schedule.FillWorkersSchedule(new List<Worker> { worker }, new DateTime(2024, 3, 6), new DateTime(2024, 3, 12), 1));
            Assert.Equal(new List<string> { "04 09-13 Прием", "06 14-18 Прием", "15 10-12 Прием" },
                LoadedPeriods(worker, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31)));
        }

        [Fact]
        public void ScheduleWeeksFollowTheTemplateInTurnAndReplaceTheOldPlan()
        {
            Worker worker = AddWorkerWithTemplate("Неделина");
            WorkerSchedule schedule = new WorkerSchedule(new dtsWorkerSchedule());
            // Три недели (4-24 марта), со второй недели шаблона: 2, 1, 2
            Assert.True(schedule.FillWorkersSchedule(new List<Worker> { worker }, new DateTime(2024, 3, 10), new DateTime(2024, 3, 18), 2));
            Assert.Equal(new List<string> { "08 10-12 Прием", "11 09-13 Прием", "13 14-18 Прием", "22 10-12 Прием" },
                LoadedPeriods(worker, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31)));

            // Новый план за те же недели заменяет прежний; номер недели больше числа недель - с первой
            Assert.True(new WorkerSchedule(new dtsWorkerSchedule()).FillWorkersSchedule(new List<Worker> { worker }, new DateTime(2024, 3, 10), new DateTime(2024, 3, 18), 3));
            Assert.Equal(new List<string> { "04 09-13 Прием", "06 14-18 Прием", "15 10-12 Прием", "18 09-13 Прием", "20 14-18 Прием" },
                LoadedPeriods(worker, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31)));
        }
    }
}

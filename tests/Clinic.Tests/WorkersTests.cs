/*
 * Checks that a worker's schedule, generated from a two-week template, takes the template weeks in
 * turn, and that a second generation over the same weeks replaces the first. AddWorkerWithTemplate
 * inserts the doctor, service, worker and template rows with raw SQL through the shared fixture,
 * then reads the worker back through the program. The test fills a schedule for that worker, and
 * LoadedPeriods loads it back as sorted "day hours service" strings to compare.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NorbeZa.Clinic.DataModel;
using Xunit;
using static NorbeZa.Clinic.Tests.DatabaseFixture;

namespace NorbeZa.Clinic.Tests
{
    /// <summary>
    /// The collection shares the DatabaseFixture with the other database tests; the constructor
    /// parameter makes xUnit supply it, and nothing is kept from it.
    /// </summary>
    [Collection("Database")]
    public class WorkersTests
    {
        public WorkersTests(DatabaseFixture _Database)
        {
        }

        /// <summary>
        /// Работник с двухнедельным шаблоном: 1-я неделя - пн 9:00-13:00 и ср 14:00-18:00, 2-я - пт 10:00-12:00
        /// </summary>
        private Worker AddWorkerWithTemplate(string _Surname)
        {
            // SCOPE_IDENTITY returns a decimal, so each new key goes through Convert.ToInt32.
            int doct_ID = Convert.ToInt32(Sql("INSERT INTO DOCTOR (DOCT_NAME) VALUES (N'Терапевт'); SELECT SCOPE_IDENTITY()"));
            int serv_ID = Convert.ToInt32(Sql("INSERT INTO SERVICE (SERV_NAME, SERV_TYPE_ID, DOCT_ID) VALUES (N'Прием', 1, @DOCT_ID); SELECT SCOPE_IDENTITY()", "@DOCT_ID", doct_ID));
            int work_ID = Convert.ToInt32(Sql("INSERT INTO WORKER (WORK_SURNAME, WORK_NAME, DEG_ID) VALUES (@SURNAME, N'Анна', 1); SELECT SCOPE_IDENTITY()", "@SURNAME", _Surname));
            Sql("INSERT INTO WORKER_DOCTOR (WORK_ID, DOCT_ID) VALUES (@WORK_ID, @DOCT_ID)", "@WORK_ID", work_ID, "@DOCT_ID", doct_ID);
            // Each row is template week, weekday, begin hour and end hour; the dates asserted
            // below show weekday 1 landing on a Monday.
            int[][] days = { new int[] { 1, 1, 9, 13 }, new int[] { 1, 3, 14, 18 }, new int[] { 2, 5, 10, 12 } };
            // Indexed by week number, so slot 0 stays unused.
            int[] templates = new int[3];
            for (int week = 1; week <= 2; week++)
                templates[week] = Convert.ToInt32(Sql("INSERT INTO WORKER_SCHEDULE_TEMPLATE (WORK_ID, WORK_SCHED_TEMP_WEEK) VALUES (@WORK_ID, @WEEK); SELECT SCOPE_IDENTITY()",
                    "@WORK_ID", work_ID, "@WEEK", week));
            foreach (int[] d in days)
                Sql("INSERT INTO WORKER_SCHEDULE_TEMPLATE_CONTEXT (WORK_SCHED_TEMP_ID, WORK_SCHED_TEMP_CONT_DAY, WORK_SCHED_TEMP_CONT_BEGIN, "
                    + "WORK_SCHED_TEMP_CONT_END, SERV_ID, BRA_ID) VALUES (@TEMP_ID, @DAY, @BEGIN, @END, @SERV_ID, 1)", "@TEMP_ID", templates[d[0]], "@DAY", d[1],
                    "@BEGIN", new DateTime(1900, 1, 1, d[2], 0, 0), "@END", new DateTime(1900, 1, 1, d[3], 0, 0), "@SERV_ID", serv_ID);
            // Reads the worker back through the program's own data layer, checking the
            // surname-then-name order and the doctor link made above.
            Worker worker = ProgramStart.ClinicApp.CurrentDB.Workers.GetWorker(work_ID);
            Assert.Equal(_Surname + " Анна", worker.FIO);
            Assert.True(worker.IsTheDoctor(doct_ID));
            Assert.Equal(doct_ID, worker.GetFirstDoctor_ID());
            return worker;
        }

        private static List<string> LoadedPeriods(Worker _Worker, DateTime _Begin, DateTime _End)
        {
            // A new WorkerSchedule reads only what was stored, not what the schedule that did the
            // filling holds.
            WorkerSchedule schedule = new WorkerSchedule(new dtsWorkerSchedule());
            Assert.True(schedule.Load(_Begin, _End));
            List<string> periods = new List<string>();
            foreach (DataRowView row in schedule.GetScheduleForWorker(_Worker.WorkerInfo.WORK_ID))
                periods.Add(((DateTime)row["WORK_SCHED_BEGIN"]).ToString("dd HH") + "-" + ((DateTime)row["WORK_SCHED_END"]).ToString("HH") + " " + row["SERV_NAME"]);
            // Sorting on the zero-padded day first makes the comparison independent of row order.
            periods.Sort();
            return periods;
        }

        [Fact]
        public void ScheduleWeeksFollowTheTemplateInTurnAndReplaceTheOldPlan()
        {
            Worker worker = AddWorkerWithTemplate("Неделина");
            WorkerSchedule schedule = new WorkerSchedule(new dtsWorkerSchedule());
            // Три недели (4-24 марта), со второй недели шаблона: 2, 1, 2
            Assert.True(schedule.FillWorkersSchedule(new List<Worker> { worker }, new DateTime(2024, 3, 10), new DateTime(2024, 3, 18), 2));
            // Week 2 gives Fri 8, week 1 gives Mon 11 and Wed 13, and week 2 again gives Fri 22.
            Assert.Equal(new List<string> { "08 10-12 Прием", "11 09-13 Прием", "13 14-18 Прием", "22 10-12 Прием" },
                LoadedPeriods(worker, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31)));

            // Новый план за те же недели заменяет прежний; номер недели больше числа недель - с первой
            Assert.True(new WorkerSchedule(new dtsWorkerSchedule()).FillWorkersSchedule(new List<Worker> { worker }, new DateTime(2024, 3, 10), new DateTime(2024, 3, 18), 3));
            // Week 1 gives Mon 4 and Wed 6, week 2 gives Fri 15, and week 1 gives Mon 18 and Wed
            // 20; the dates 8, 11, 13 and 22 from the first plan are gone.
            Assert.Equal(new List<string> { "04 09-13 Прием", "06 14-18 Прием", "15 10-12 Прием", "18 09-13 Прием", "20 14-18 Прием" },
                LoadedPeriods(worker, new DateTime(2024, 3, 1), new DateTime(2024, 3, 31)));
        }
    }
}

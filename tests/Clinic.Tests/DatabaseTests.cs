/*
 * Tests against the shared database. They cover a full add, edit, rollback, save and delete cycle
 * of the time periods dictionary, checked through a second, independent instance. They also cover
 * a server constraint error reaching the program as its own exception, and id generation under
 * concurrent calls.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using NorbeZa.Clinic.DataModel;
using Xunit;

namespace NorbeZa.Clinic.Tests
{
    [Collection("Database")]
    public class DatabaseTests
    {
        private readonly DatabaseFixture m_Database;

        /// <summary>
        /// xUnit passes in the collection's fixture, which this class uses for its connection
        /// string.
        /// </summary>
        public DatabaseTests(DatabaseFixture _Database)
        {
            m_Database = _Database;
        }

        [Fact]
        public void TimePeriodsAreAddedEditedDeletedAndRolledBack()
        {
            // Each TimePeriods works over a table of a new dataset, so the two instances share no
            // rows, and what `loaded` reads is what the database holds.
            TimePeriods periods = new TimePeriods(new dtsDictionaries().TIME_PERIOD);
            Assert.True(periods.Load());
            int before = periods.DefaultDataView.Count;

            // The row is added through the view; EndEdit puts it into the table before Save.
            System.Data.DataRowView row = periods.DefaultDataView.AddNew();
            row["TIME_PER_NAME"] = "Утро";
            row["TIME_PER_BEGIN"] = 8;
            row["TIME_PER_END"] = 12;
            row["TIME_PER_PERSON_COUNT"] = 10;
            row.EndEdit();
            Assert.True(periods.Save());

            TimePeriods loaded = new TimePeriods(new dtsDictionaries().TIME_PERIOD);
            Assert.True(loaded.Load());
            Assert.Equal(before + 1, loaded.DefaultDataView.Count);
            // The new row is taken as the last row of the view, which depends on the view listing
            // it last.
            System.Data.DataRowView saved = loaded.DefaultDataView[loaded.DefaultDataView.Count - 1];
            TimePeriodInfo info = new TimePeriodInfo((dtsDictionaries.TIME_PERIODRow)saved.Row);
            Assert.Equal("Утро", info.Name);
            Assert.True(info.ID > 0);

            saved["TIME_PER_END"] = 13;
            saved.EndEdit();
            // Rollback drops the unsaved change from 12 to 13 and brings 12 back.
            Assert.True(loaded.Rollback());
            Assert.Equal(12, (int)saved["TIME_PER_END"]);

            saved["TIME_PER_END"] = 14;
            saved.EndEdit();
            Assert.True(loaded.Save());
            // Reload(true) rereads the first instance from the database, so it sees the 14 saved
            // through the second.
            Assert.True(periods.Reload(true));
            Assert.Equal(14, (int)periods.DefaultDataView[periods.DefaultDataView.Count - 1]["TIME_PER_END"]);

            saved.Delete();
            Assert.True(loaded.Save());
            Assert.True(periods.Reload(true));
            Assert.Equal(before, periods.DefaultDataView.Count);
        }

        [Fact]
        public void SqlErrorReachesTheProgram()
        {
            using (SqlConnection connection = new SqlConnection(m_Database.ConnectionString))
            {
                connection.Open();
                // A generator named Person already exists in the schema's data, so this insert
                // breaks a constraint.
                SqlCommand command = new SqlCommand("INSERT INTO ID_GENERATOR (GEN_NAME, GEN_VALUE) VALUES (@NAME, 0)", connection);
                command.Parameters.AddWithValue("@NAME", "Person");
                DatabaseInteractionException wrapped = Assert.Throws<SqlDatabaseInteractionException>(
                    () => DbHelpers.ProcessFunction(command.ExecuteNonQuery));
                Assert.True(wrapped.IsConstraintError);
                Assert.False(wrapped.IsConnectionError);
            }
        }

        [Fact]
        public void NewIdsAreDistinctAndIncreasingAcrossConnections()
        {
            ClinicDB db = ProgramStart.ClinicApp.CurrentDB;
            int[] ids = new int[20];
            // Twenty parallel calls may run on separate connections. After sorting, the ids must
            // rise strictly, which rules out duplicates.
            Parallel.For(0, ids.Length, i => ids[i] = db.GetNewID("MedicalRecord"));
            Array.Sort(ids);
            for (int i = 1; i < ids.Length; i++)
                Assert.True(ids[i] > ids[i - 1]);
            Assert.True(db.GetNewID("MedicalRecord") > ids[ids.Length - 1]);
            // An unknown generator name gives ArgumentException.
            Assert.Throws<ArgumentException>(() => db.GetNewID("Nothing"));
        }
    }
}

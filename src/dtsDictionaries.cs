using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Справочники: таблицы набора данных (поля tableX и relationX читает InitVars из dtsDictionaries.Designer.cs)
    /// </summary>
    [Serializable]
    public partial class dtsDictionaries : DataSet
    {
        private TIME_PERIODDataTable tableTIME_PERIOD;

        public dtsDictionaries()
        {
            DataSetName = "dtsDictionaries";
            tableTIME_PERIOD = new TIME_PERIODDataTable();
            Tables.Add(tableTIME_PERIOD);
        }

        public TIME_PERIODDataTable TIME_PERIOD { get { return tableTIME_PERIOD; } }

        public class TIME_PERIODDataTable : ClinicDataTable<TIME_PERIODRow>
        {
            public TIME_PERIODDataTable() : base("TIME_PERIOD")
            {
                Key("TIME_PER_ID", typeof(int), true);
                Column("TIME_PER_NAME", typeof(string));
                Column("TIME_PER_BEGIN", typeof(int));
                Column("TIME_PER_END", typeof(int));
                Column("TIME_PER_PERSON_COUNT", typeof(int));
            }
            public TIME_PERIODRow NewTIME_PERIODRow() { return (TIME_PERIODRow)NewRow(); }
            public void AddTIME_PERIODRow(TIME_PERIODRow _Row) { Rows.Add(_Row); }
            public TIME_PERIODRow FindByTIME_PER_ID(int _ID) { return Find(_ID); }
        }

        public class TIME_PERIODRow : ClinicDataRow
        {
            internal TIME_PERIODRow(DataRowBuilder _Builder) : base(_Builder) { }
            public int TIME_PER_ID { get { return Get<int>("TIME_PER_ID"); } set { this["TIME_PER_ID"] = value; } }
            public string TIME_PER_NAME { get { return Get<string>("TIME_PER_NAME"); } set { this["TIME_PER_NAME"] = value; } }
            public int TIME_PER_BEGIN { get { return Get<int>("TIME_PER_BEGIN"); } set { this["TIME_PER_BEGIN"] = value; } }
            public int TIME_PER_END { get { return Get<int>("TIME_PER_END"); } set { this["TIME_PER_END"] = value; } }
            public int TIME_PER_PERSON_COUNT { get { return Get<int>("TIME_PER_PERSON_COUNT"); } set { this["TIME_PER_PERSON_COUNT"] = value; } }
        }
    }
}

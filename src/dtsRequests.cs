using System.Data;

namespace NorbeZa.Clinic
{
    // ВРЕМЕННО (ветка reports): набор данных заявок пишется вместе с классами заявок; при слиянии остается их
    // конструктор, в который переносится строка Tables.Add(new ProfOsmotrsDataTable())
    public partial class dtsRequests : DataSet
    {
        public dtsRequests()
        {
            DataSetName = "dtsRequests";
            Tables.Add(new ProfOsmotrsDataTable());
        }
    }
}

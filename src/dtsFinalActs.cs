using System;
using System.Data;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Набор данных списка заключительных актов. Форма акта держит поле этого типа (FormFinalAct.cs),
    /// но ничего из него не читает, поэтому таблиц в нем нет
    /// </summary>
    [Serializable]
    public class dtsFinalActs : DataSet
    {
        public dtsFinalActs()
        {
            DataSetName = "dtsFinalActs";
        }
    }
}

/*
 * Gives a document one MED_REFERENCE_MIGRANT detail row. The constructor reuses the table's first
 * row or adds a new one carrying the parent DOC_ID. Commit copies DOC_ID again if it is still null
 * before deferring to the base commit. The data view exposes every row of the detail table.
 */
using System.Data;
using System.Windows.Forms;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Класс объекта данных документа Акт освидетельствования иностранного гражданина
    /// </summary>
    class MigrantRefDocument : Document
    {
        private dtsDocuments.MED_REFERENCE_MIGRANTRow m_MigrantReferenceRow;

        public dtsDocuments.MED_REFERENCE_MIGRANTRow MigrantReference
        {
            get { return m_MigrantReferenceRow; }
        }

        public MigrantRefDocument(dtsDocuments _dtsDocument, Person _Person) : base(_dtsDocument, _Person)
        {
            m_CommonName = "Акт освид. иностр.гражданина";
            m_NumeratorName = "DocMedRefMigrant";
            // An existing row is taken as is, so a dataset that already holds detail rows gains no
            // extra row here.
            if (m_dtsDocument.MED_REFERENCE_MIGRANT.Rows.Count == 0)
            {
                m_MigrantReferenceRow = m_dtsDocument.MED_REFERENCE_MIGRANT.NewMED_REFERENCE_MIGRANTRow();
                m_MigrantReferenceRow["DOC_ID"] = m_DocumentRow["DOC_ID"];
                m_dtsDocument.MED_REFERENCE_MIGRANT.Rows.Add(m_MigrantReferenceRow);
            }
            else
                m_MigrantReferenceRow = (dtsDocuments.MED_REFERENCE_MIGRANTRow)m_dtsDocument.MED_REFERENCE_MIGRANT.Rows[0];
        }

        public override bool Commit()
        {
            // A detail row whose link is still null at commit takes the parent's current DOC_ID,
            // so it does not reach the base commit unlinked.
            if (m_MigrantReferenceRow.IsNull("DOC_ID"))
            {
                m_MigrantReferenceRow["DOC_ID"] = m_DocumentRow["DOC_ID"];
            }
            return base.Commit();
        }

        public override bool Rollback()
        {
            return base.Rollback();
        }

        //Данные для таблицы
        public DataView CreateMigrantReferenceDataView()
        {
            DataView dv = new DataView(m_dtsDocument.MED_REFERENCE_MIGRANT);
            return dv;
        }
    }
}

using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    // Документ "Справка для госслужбы"
    internal class GovernmentRefDocument : Document
    {
        // Строка набора данных с информацией о справке для госслужбы
        private dtsDocuments.MED_REFERENCE_GOVERNMENTRow m_GovernmentReferenceRow;
        public dtsDocuments.MED_REFERENCE_GOVERNMENTRow GovernmentReference
        {
            get
            {
                return m_GovernmentReferenceRow;
            }
        }


        // Конструктор
        public GovernmentRefDocument(dtsDocuments _dtsDocument, Person _Person)
            :base(_dtsDocument, _Person)
        {
            m_CommonName = "Справка для госслужбы";
            m_NumeratorName = "DocMedRefGovernment";

            // Если записей в таблице MED_REFERENCE_GOVERNMENT больше нет, то создаем новую
            if (m_dtsDocument.MED_REFERENCE_GOVERNMENT.Rows.Count == 0)
            {
                m_GovernmentReferenceRow = m_dtsDocument.MED_REFERENCE_GOVERNMENT.NewMED_REFERENCE_GOVERNMENTRow();
                m_GovernmentReferenceRow["DOC_ID"] = m_DocumentRow["DOC_ID"];
                m_dtsDocument.MED_REFERENCE_GOVERNMENT.Rows.Add(m_GovernmentReferenceRow);
            }
            else // иначе получаем первую строку
            {
                m_GovernmentReferenceRow = (dtsDocuments.MED_REFERENCE_GOVERNMENTRow)m_dtsDocument.MED_REFERENCE_GOVERNMENT.Rows[0];
            }
        }

        // Определение метода для завершения редактирования документа с проверкой всех его реквизитов
        public override bool Commit()
        {
            // DOC_ID is copied again because the document id may be assigned only after the
            // constructor has run.
            if (m_GovernmentReferenceRow.IsNull("DOC_ID"))
            {
                m_GovernmentReferenceRow["DOC_ID"] = m_DocumentRow["DOC_ID"];
            }
            return base.Commit();
        }


        // Определение метода для отката всех неподтвержденных изменений
        public override bool Rollback()
        {
            return base.Rollback();
        }


        public DataView CreateGovernmentReferenceDataView()
        {
            DataView dvDocumentPerson = new DataView(m_dtsDocument.MED_REFERENCE_GOVERNMENT);
            return dvDocumentPerson;
        }
    }
}

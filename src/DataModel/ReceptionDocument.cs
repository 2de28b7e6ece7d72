using System;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Документ "Прием специалиста": одна строка RECEPTION_DOCUMENT (запись на прием, направление, работник,
    /// специальность) с услугами и материалами приема
    /// </summary>
    class ReceptionDocument : Document
    {
        private dtsDocuments.RECEPTION_DOCUMENTRow m_ReceptionDocumentRow;

        public dtsDocuments.RECEPTION_DOCUMENTRow ReceptionDocumentRow
        {
            get { return m_ReceptionDocumentRow; }
        }

        public ReceptionDocument(dtsDocuments _dtsDocument, Person _Person)
            : base(_dtsDocument, _Person)
        {
            m_CommonName = "Прием специалиста";
            m_NumeratorName = "DocReception";
            // Новый документ: строка приема создается с кодом, который назначит БД (временный отрицательный)
            if (m_dtsDocument.RECEPTION_DOCUMENT.Count == 0)
            {
                m_ReceptionDocumentRow = m_dtsDocument.RECEPTION_DOCUMENT.NewRECEPTION_DOCUMENTRow();
                m_ReceptionDocumentRow.DOC_ID = m_DocumentRow.DOC_ID;
                m_dtsDocument.RECEPTION_DOCUMENT.AddRECEPTION_DOCUMENTRow(m_ReceptionDocumentRow);
            }
            else
                m_ReceptionDocumentRow = m_dtsDocument.RECEPTION_DOCUMENT[0];
        }
    }
}

using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Документ - справка на оружие
    /// </summary>
    internal class SportRefDocument : Document
    {
        private dtsDocuments.MED_REFERENCE_SPORTRow m_SportReferenceRow;
        /// <summary>
        /// Справка на оружие
        /// </summary>
        public dtsDocuments.MED_REFERENCE_SPORTRow SportReference
        {
            get { return m_SportReferenceRow; }
        }

        /// <summary>
        /// Конструктор - создание справки и присоединение её к документу
        /// </summary>
        /// <param name="_dtsDocument">Набор данных документов</param>
        /// <param name="_Person">Персона, которой пренадлежит документ</param>
        public SportRefDocument(dtsDocuments _dtsDocument, Person _Person)
            : base(_dtsDocument, _Person)
        {
            m_CommonName = "Справка на оружие";
            m_NumeratorName = "DocMedRefSport";

            // разделим присоединение данных к таблицам
            if (m_dtsDocument.MED_REFERENCE_SPORT.Rows.Count == 0)
            {// мы в режиме создания
                // An empty table means a new document. Exactly one reference row is created and
                // linked to the document row.
                m_SportReferenceRow = m_dtsDocument.MED_REFERENCE_SPORT.NewMED_REFERENCE_SPORTRow();
                m_SportReferenceRow["DOC_ID"] = m_DocumentRow["DOC_ID"];
                m_dtsDocument.MED_REFERENCE_SPORT.Rows.Add(m_SportReferenceRow);
            }
            else
            {// мы в режиме просмотра
                // Only the first row is used; the table is expected to hold this one document's
                // reference.
                m_SportReferenceRow = (dtsDocuments.MED_REFERENCE_SPORTRow)m_dtsDocument.MED_REFERENCE_SPORT.Rows[0];
            }
        }

        /// <summary>
        /// Фиксация изменений в данных документа
        /// </summary>
        /// <returns>true - если все было выполнено успешно</returns>
        public override bool Commit()
        {
            // DOC_ID is re-copied if still empty, so the reference row gets its parent key before
            // base.Commit writes it. It must stay ahead of that call.
            if (m_SportReferenceRow["DOC_ID"] == DBNull.Value)
            {
                // обновим ссылку на родителя
                m_SportReferenceRow["DOC_ID"] = m_DocumentRow["DOC_ID"];
            }

            // Success depends entirely on the base commit; this class adds no own error handling.
            return base.Commit();
        }

        /// <summary>
        /// Отмена всех изменений в данных документа
        /// </summary>
        /// <returns>true - если все было выполнено успешно</returns>
        public override bool Rollback()
        {
            // Nothing specific to undo here; the reference row is reverted with the rest of the
            // dataset.
            return base.Rollback();
        }

        /// <summary>
        /// Create new data view - SportReference
        /// </summary>
        /// <returns>Reference to new danta view</returns>
        public DataView CreateSportReferenceDataView()
        {
            DataView newView = new DataView(m_dtsDocument.MED_REFERENCE_SPORT);
            return newView;
        }
    }
}

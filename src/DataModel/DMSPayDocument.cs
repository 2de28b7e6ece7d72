using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Расчетный документ. класс хранит информацию о документе оплаты за счет ДМС
    /// Серийя номер полиса и т.д.
    /// </summary>
    class DMSPayDocument : PayDocument
    {
        //Строка вспомогательного документа, в котором хранится информация о ДМС-документе
        dtsPayDocuments.PAY_DOC_DMSRow m_DMSDocRow;

        /// <summary>
        /// Информация о документе ДМС
        /// </summary>
        public dtsPayDocuments.PAY_DOC_DMSRow DMSDocInfo
        {
            get { return m_DMSDocRow; }
        }
        /// <summary>
        /// Конструктор. 
        /// </summary>
        /// <param name="_dtsPayDocument">Таблички с расчетными документами</param>
        /// <param name="_Person">Пациента</param>
        /// <param name="_ParentDocument">Документ-основание, с которым связан этот расчетный документ</param>
        public DMSPayDocument(dtsPayDocuments _dtsPayDocument, Person _Person, Document _ParentDocument = null)
            : base(_dtsPayDocument, _Person, _ParentDocument)
        {
            m_CommonName = "За счет ДМС";
            m_NumeratorName = "PayDocDMSNumber";
            // Only one DMS row is expected per document: the first existing row is reused, and a
            // new one is made only when the table is empty.
            if (m_dtsPayDocument.PAY_DOC_DMS.Rows.Count == 0)
            {
                m_DMSDocRow = m_dtsPayDocument.PAY_DOC_DMS.NewPAY_DOC_DMSRow();
                // The new row takes the id the payment row has now; Commit fills it in again if it
                // is still null by then.
                m_DMSDocRow.PAY_DOC_ID = m_PayDocumentRow.PAY_DOC_ID;
                m_dtsPayDocument.PAY_DOC_DMS.Rows.Add(m_DMSDocRow);
                // The source-document text is set only for a newly created DMS row; an existing
                // row keeps whatever text is already stored.
                SetDMSPolicyInfo();
            }
            else
                m_DMSDocRow = m_dtsPayDocument.PAY_DOC_DMS.Rows[0] as dtsPayDocuments.PAY_DOC_DMSRow;
        }
        /// <summary>
        /// Выполнение всех изменений
        /// </summary>
        /// <returns></returns>
        public override bool Commit()
        {
            // The base Commit runs after the id is copied, so the DMS row is not saved with an
            // empty document id.
            if (m_DMSDocRow.IsNull("PAY_DOC_ID"))
            {
                m_DMSDocRow["PAY_DOC_ID"] = m_PayDocumentRow["PAY_DOC_ID"];
            }
            return base.Commit();
        }
        /// <summary>
        /// Откат изменений
        /// </summary>
        /// <returns></returns>
        public override bool Rollback()
        {
            return base.Rollback();
        }
        /// <summary>
        /// Получить вьюшку, представляющую таблицу, содержащую ДМС-данные
        /// </summary>
        /// <returns></returns>
        public DataView CreateDMSDocDataView()
        {
            DataView tab = new DataView(m_dtsPayDocument.PAY_DOC_DMS);
            return tab;
        }
        /// <summary>
        /// Подстановка информации о ДМС-документе в поле PAY_DOC_SOURCE_DOCUMENT расчетного документа
        /// </summary>
        void SetDMSPolicyInfo()
        {
            // With no policy the source-document text is cleared to an empty string instead of
            // being left with an old policy's text.
            if (!m_DMSDocRow.IsNull("DMS_POL_ID"))
            {
                m_PayDocumentRow.PAY_DOC_SOURCE_DOCUMENT = m_Person.GetDMSPolicyInfo(m_DMSDocRow.DMS_POL_ID);
            }
            else
                m_PayDocumentRow.PAY_DOC_SOURCE_DOCUMENT = "";
        }
        /// <summary>
        /// Смена ДМС-документа для данного расчетного документа
        /// </summary>
        /// <param name="_DMS_POL_ID"></param>
        /// <returns></returns>
        public bool ChangeDMSPolicy(int _DMS_POL_ID)
        {
            // Zero means "no policy" and is stored as DBNull, not as the number 0.
            if (_DMS_POL_ID != 0)
                m_DMSDocRow.DMS_POL_ID = _DMS_POL_ID;
            else
                m_DMSDocRow["DMS_POL_ID"] = DBNull.Value;
            SetDMSPolicyInfo();
            // Always returns true; there is no failure path here.
            return true;
        }
    }
}

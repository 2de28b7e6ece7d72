/*
 * Extends Document with the single MED_REFERENCE_POOL row that belongs to the document. It sets
 * the name and numerator key the base class uses, and makes sure the pool row carries the
 * document's DOC_ID before the base commit runs.
 */
using System.Data;
using NorbeZa.Clinic;

namespace NorbeZa.Clinic.DataModel
{
    class PoolRefDocument : Document {
        private dtsDocuments.MED_REFERENCE_POOLRow m_PoolReferenceRow;
        public dtsDocuments.MED_REFERENCE_POOLRow PoolReference {
            get {
                return m_PoolReferenceRow;
            }
        }
        public PoolRefDocument(dtsDocuments _dtsDocument, Person _Person) : base(_dtsDocument, _Person)
        {
            m_CommonName = "Справка в бассейн";
            m_NumeratorName = "DocMedRefPool";
            // A dataset with no pool row gets a new one linked to the current DOC_ID. Otherwise
            // the first existing row is used and any further rows are ignored.
            if (m_dtsDocument.MED_REFERENCE_POOL.Rows.Count == 0)
            {
                m_PoolReferenceRow = m_dtsDocument.MED_REFERENCE_POOL.NewMED_REFERENCE_POOLRow();
                m_PoolReferenceRow["DOC_ID"] = m_DocumentRow["DOC_ID"];
                m_dtsDocument.MED_REFERENCE_POOL.Rows.Add(m_PoolReferenceRow);
            }else
                m_PoolReferenceRow = (dtsDocuments.MED_REFERENCE_POOLRow) m_dtsDocument.MED_REFERENCE_POOL.Rows[0];
        }
        /// <summary>
        /// Фиксирование изменений
        /// </summary>
        /// <returns></returns>
        public override bool Commit() {
            // Copies DOC_ID again only when the pool row still lacks one; an existing value is
            // never overwritten.
            if (m_PoolReferenceRow.IsNull("DOC_ID"))
                m_PoolReferenceRow["DOC_ID"] = m_DocumentRow["DOC_ID"];
                
            return base.Commit();
        }
        /// <summary>
        /// Отмена изменений
        /// </summary>
        /// <returns></returns>
        public override bool Rollback() {
            return base.Rollback();
        }
        public DataView CreatePoolReferenceDataView() {
            DataView _DataView = new DataView(m_dtsDocument.MED_REFERENCE_POOL);
            return _DataView;
        }
    }
}

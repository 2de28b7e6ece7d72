/*
 * Adds a medical-commission referral part to a Document: a single MED_REFERENCE_COMMISSION row
 * held in the document's dataset. The constructor reuses the first existing row or creates one
 * linked to the document by DOC_ID. Commit fills that link in again if it is still empty, then
 * hands over to the base document's commit.
 */
using System.Windows.Forms;
using System.Data;
using System.ServiceModel;
using System.Security.Cryptography;
using System.Management;

namespace NorbeZa.Clinic.DataModel
{
    class CommissionRefDocument : Document
    {
        dtsDocuments.MED_REFERENCE_COMMISSIONRow m_CommissionReferenceRow;
        public dtsDocuments.MED_REFERENCE_COMMISSIONRow CommissionReference
        {
            get { return m_CommissionReferenceRow; }
        }

        public CommissionRefDocument(dtsDocuments _dtsDocument, Person _Person) : base(_dtsDocument, _Person)
        {
            //если есть в базе данных у себя -будем брать его из базы
            m_CommonName = "Медицинская комиссия";
            m_NumeratorName = "DocMedRefCommission";
            // Only the first row is ever used, so the table is treated as holding at most one
            // referral per document.
            if (m_dtsDocument.MED_REFERENCE_COMMISSION.Rows.Count == 0)
            {
                m_CommissionReferenceRow = m_dtsDocument.MED_REFERENCE_COMMISSION.NewMED_REFERENCE_COMMISSIONRow();
                // Copies the document's DOC_ID as it is at construction; if it is null then,
                // Commit copies it again before saving.
                m_CommissionReferenceRow["DOC_ID"] = m_DocumentRow["DOC_ID"];
                
                m_dtsDocument.MED_REFERENCE_COMMISSION.Rows.Add(m_CommissionReferenceRow);
            }
            else
            {
                m_CommissionReferenceRow = (dtsDocuments.MED_REFERENCE_COMMISSIONRow)m_dtsDocument.MED_REFERENCE_COMMISSION.Rows[0];
            }

            
        }

        public override bool Commit()
        {
            // Ensures the referral row is saved pointing at its document even when the id was
            // assigned after construction.
            if (m_CommissionReferenceRow.IsNull("DOC_ID"))
            {
                m_CommissionReferenceRow["DOC_ID"] = m_DocumentRow["DOC_ID"];

            }
            return base.Commit();
        }

        public override bool Rollback()
        {
            return base.Rollback();
        }

        public DataView CreateCommissionReferenceDataView()
        {
            // Each call returns a new, independent view over the whole referral table.
            DataView dvr = new DataView(m_dtsDocument.MED_REFERENCE_COMMISSION);
            return dvr;
        }
    }
}

/*
 * Gives a payment document one credit-card detail row to edit. The constructor reuses the first
 * row already in the card table, or else adds a new row linked to the parent payment row's
 * PAY_DOC_ID. Commit fills in that link if it is still null and then hands off to the base commit.
 * The data view exposes the whole card table.
 */
using System.Windows.Forms;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    class CreditCardPayDocument : PayDocument
    {
        private dtsPayDocuments.PAY_DOC_CREDITCARDRow m_CreditCardRow;

        public dtsPayDocuments.PAY_DOC_CREDITCARDRow CreditCardDocInfo
        {
            get { return m_CreditCardRow; }
        }

        public CreditCardPayDocument(dtsPayDocuments _dtsPayDocument, Person _Person, Document _ParentDocument = null) : 
            base(_dtsPayDocument, _Person, _ParentDocument)
        {
            this.m_CommonName = "Кредитная карта";
            this.m_NumeratorName = "PayDocCardNumber";
            // If the dataset already holds card rows, the first one is edited and no further row
            // is added.
            if (m_dtsPayDocument.PAY_DOC_CREDITCARD.Rows.Count == 0)
            {
                m_CreditCardRow = m_dtsPayDocument.PAY_DOC_CREDITCARD.NewPAY_DOC_CREDITCARDRow();
                m_CreditCardRow.PAY_DOC_ID = m_PayDocumentRow.PAY_DOC_ID;
                // A terminal id of 0 means none is chosen. A nonzero id is copied only if the
                // current database's terminal list finds it, so an unknown id leaves PAY_TERM_ID
                // unset.
                if (ProgramStart.ClinicApp.Options.GeneralUserOptions.nTermID != 0)
                {
                    if (ProgramStart.ClinicApp.CurrentDB.PayTerminals.FindByID(ProgramStart.ClinicApp.Options.GeneralUserOptions.nTermID) != null)
                        m_CreditCardRow.PAY_TERM_ID = ProgramStart.ClinicApp.Options.GeneralUserOptions.nTermID;
                }
                m_dtsPayDocument.PAY_DOC_CREDITCARD.Rows.Add(m_CreditCardRow);
            }
            else
                m_CreditCardRow = (dtsPayDocuments.PAY_DOC_CREDITCARDRow)m_dtsPayDocument.PAY_DOC_CREDITCARD.Rows[0];
        }

        public override bool Commit()
        {
            // If the card row's link is still null at commit, it takes the parent's current
            // PAY_DOC_ID. This keeps the row from reaching the base commit without a link.
            if (m_CreditCardRow.IsNull("PAY_DOC_ID"))
            {
                m_CreditCardRow["PAY_DOC_ID"] = m_PayDocumentRow["PAY_DOC_ID"];
            }
            return base.Commit();
        }

        public override bool Rollback()
        {
            return base.Rollback();
        }

        //Данные для таблицы
        public DataView CreateCreditCardDocDataView()
        {
            // The view spans every row of the card table, not only m_CreditCardRow.
            DataView dv = new DataView(m_dtsPayDocument.PAY_DOC_CREDITCARD);
            return dv;
        }
    }
}

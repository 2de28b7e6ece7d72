/*
 * Adds an employer-payment part to a PayDocument: a single PAY_DOC_ORGANIZATION row holding the
 * paying organization. The row is created on first use and linked by PAY_DOC_ID, or the existing
 * first row is reused. ORG_ID is taken from the person's post; when the parent document is a
 * medical inspection with a contract, the contract name becomes the document's source-document
 * text. Changing or refreshing the person runs the base logic first and then copies ORG_ID again.
 * Changing the parent document also runs the base logic first and then resets the contract text.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.ServiceModel;
using System.Security.Cryptography;
using System.Management;

namespace NorbeZa.Clinic.DataModel
{
    class OrganizationPayDocument : PayDocument
    {
        #region Properties
        dtsPayDocuments.PAY_DOC_ORGANIZATIONRow m_OrganizationDocRow;
        public dtsPayDocuments.PAY_DOC_ORGANIZATIONRow OrganizationDocInfo
        {
            get { return m_OrganizationDocRow; }
        }
        #endregion

        public OrganizationPayDocument(dtsPayDocuments _dtsPayDocument, Person _Person, Document _ParentDocument = null)
            : base(_dtsPayDocument, _Person, _ParentDocument)
        {
            //если есть в базе данных у себя -будем брать его из базы
            m_CommonName = "За счет работодателя";
            m_NumeratorName = "PayDocOrgNumber";
            // Only a newly created row gets ORG_ID and contract text here; an existing row is used
            // as loaded.
            if (m_dtsPayDocument.PAY_DOC_ORGANIZATION.Rows.Count == 0)
            {
                m_OrganizationDocRow = m_dtsPayDocument.PAY_DOC_ORGANIZATION.NewPAY_DOC_ORGANIZATIONRow();
                m_OrganizationDocRow.PAY_DOC_ID = m_PayDocumentRow.PAY_DOC_ID;

                // ORG_ID stays unset when there is no person or the person's post has no
                // organization.
                if (m_Person != null && (!m_Person.PostInfo.IsNull("ORG_ID")))
                {
                    m_OrganizationDocRow.ORG_ID = m_Person.PostInfo.ORG_ID;
                }

                m_dtsPayDocument.PAY_DOC_ORGANIZATION.Rows.Add(m_OrganizationDocRow);
                SetContractInfo();
            }
            else
            {
                m_OrganizationDocRow = (dtsPayDocuments.PAY_DOC_ORGANIZATIONRow)m_dtsPayDocument.PAY_DOC_ORGANIZATION.Rows[0];
            }
        }
        #region Methods
        public override bool Commit()
        {
            // Re-links the row if PAY_DOC_ID was still null when the row was created, so it is
            // saved under its pay document.
            if (m_OrganizationDocRow.IsNull("PAY_DOC_ID"))
            {
                m_OrganizationDocRow["PAY_DOC_ID"] = m_PayDocumentRow["PAY_DOC_ID"];
            }
            return base.Commit();
        }

        public override bool Rollback()
        {
            return base.Rollback();
        }

        public DataView CreateOrganizationDocDataView()
        {
            DataView dvr = new DataView(m_dtsPayDocument.PAY_DOC_ORGANIZATION);
            return dvr;
        }

        /// <summary>
        /// Изменение посителя для Оплатного документа и загрузка оплаты по услугам для него
        /// </summary>
        /// <param name="_Per_ID"></param>
        /// <returns></returns>
        public override bool ChangePerson(int _Per_ID)
        {
            // A failed base change returns false before ORG_ID is touched. If the new person has
            // no organization, the previous ORG_ID is kept, not cleared.
            bool ch_PP = base.ChangePerson(_Per_ID);
            if (!ch_PP) return false;
            try
            {
                if (m_Person != null && (!m_Person.PostInfo.IsNull("ORG_ID")))
                {
                    m_OrganizationDocRow.ORG_ID = m_Person.PostInfo.ORG_ID;
                }
            }
            catch (Exception Ex)
            {
                //сохраним ошибку
                m_LastException = Ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(Ex, this.GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Обновление посителя для Оплатного документа и загрузка оплаты по услугам для него
        /// </summary>
        /// <returns></returns>
        public override bool RefreshPerson()
        {
            // Same sync as ChangePerson after the base has reloaded the current person.
            bool ch_PP = base.RefreshPerson();
            if (!ch_PP) return false;
            try
            {
                if (m_Person != null && (!m_Person.PostInfo.IsNull("ORG_ID")))
                {
                    m_OrganizationDocRow.ORG_ID = m_Person.PostInfo.ORG_ID;
                }
            }
            catch (Exception Ex)
            {
                //сохраним ошибку
                m_LastException = Ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(Ex, this.GetType().Name, "");
                return false;
            }
            return true;
        }

        private void SetContractInfo()
        {
            // Only a MedInspection parent with a CONT_ID sets the source text; in any other case
            // PAY_DOC_SOURCE_DOCUMENT keeps its current value. The cast relies on DocType matching
            // the object's real type.
            if (m_ParentDocument != null && m_ParentDocument.DocType == DocType.MedInspection)
            {
                MedInspectionDocument medInspection = (MedInspectionDocument)m_ParentDocument;
                if (!medInspection.MedInspection.IsNull("CONT_ID"))
                {
                    m_PayDocumentRow.PAY_DOC_SOURCE_DOCUMENT = ProgramStart.ClinicApp.CurrentDB.Organizations.GetContractName(medInspection.MedInspection.CONT_ID);
                }
            }
        }

        public override bool ChangeParentDocument(int _Doc_ID)
        {
            bool PDR = base.ChangeParentDocument(_Doc_ID);
            if (!PDR)
            {
                return false;
            }
            // Runs only after the base has switched the parent, so m_ParentDocument already points
            // to the new document.
            SetContractInfo();
            return true;
        }
        #endregion
    }
}

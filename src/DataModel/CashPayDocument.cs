using System;
namespace NorbeZa.Clinic.DataModel
{
	// Класс, хранящий информацию о кассовом платежном документе. 

	// **************

	internal class CashPayDocument: PayDocument
	{
		// поля

		// ****

		// ряд в таблице кассовых платежных документов
		dtsPayDocuments.PAY_DOC_CASHRow m_CashRow;
		// организация, от которой получен/которой выдан платеж
		Organization m_Organization;


		// свойства

		// **********

		// возвращает ряд с кассовой информацией
		public dtsPayDocuments.PAY_DOC_CASHRow CashDocInfo
		{
			get { return m_CashRow; }
		}

		// возвращает организацию, от которой получен/которой выдан платеж
		public Organization Organization
		{
			get
			{
				// A null ORG_ID means the payer is not an organisation. In that case this returns
				// null and does not touch the cached object.
				if (m_CashRow.IsNull("ORG_ID"))
				{
					return null;
				}
				else
				{
					// The cached organisation is reused only while its ID still matches the row. A
					// changed ORG_ID causes it to be fetched again.
					if (m_Organization != null && m_Organization.OrganizationInfo.ORG_ID == m_CashRow.ORG_ID)
					{
						return m_Organization;
					}
					// создаем объект организации
					m_Organization = ProgramStart.ClinicApp.CurrentDB.Organizations.GetOrganization(OrgType.Other, m_CashRow.ORG_ID);
				}
				return m_Organization;
			}
		}

		// методы

		// *****

		// конструктор
		public CashPayDocument(dtsPayDocuments _dtsPayDocument, Person _Person, Document _ParentDocument = null)
			: base(_dtsPayDocument, _Person, _ParentDocument)
		{
			m_CommonName = "Наличные";
			m_NumeratorName = "PayDocCashNumber";

			// если кассовых записей у документа еще нет - создаем одну
			if (m_dtsPayDocument.PAY_DOC_CASH.Rows.Count == 0)
			{
				m_CashRow = m_dtsPayDocument.PAY_DOC_CASH.NewPAY_DOC_CASHRow();
				m_CashRow.PAY_DOC_ID = m_PayDocumentRow.PAY_DOC_ID;
				// The cash from the user options is applied only if it is non-zero and still found
				// among the pay cashes. If it is not found, PAY_CASH_ID stays unset.
				if (ProgramStart.ClinicApp.Options.GeneralUserOptions.nCashID != 0)
				{
					dtsDictionaries.PAY_CASHRow Row = ProgramStart.ClinicApp.CurrentDB.PayCashes.FindByID(ProgramStart.ClinicApp.Options.GeneralUserOptions.nCashID);
					if (Row != null)
						m_CashRow.PAY_CASH_ID = ProgramStart.ClinicApp.Options.GeneralUserOptions.nCashID;
				}
				m_dtsPayDocument.PAY_DOC_CASH.Rows.Add(m_CashRow);
			}
			else
				m_CashRow = (dtsPayDocuments.PAY_DOC_CASHRow)m_dtsPayDocument.PAY_DOC_CASH.Rows[0];
		}

		// дополняет платеж (фиксирует изменения)
		public override bool Commit()
		{
			// Links the cash row to the document row before the base Commit, so it carries the
			// document's ID. This covers cases where it was not set when the row was created.
			if (m_CashRow.IsNull("PAY_DOC_ID"))
			{
				m_CashRow["PAY_DOC_ID"] = m_PayDocumentRow["PAY_DOC_ID"];
			}			
			return base.Commit();
		}

		// откатывает изменения, сделанные в платеже со времени его создания или со времени последнего вызова Commit
		public override bool Rollback()
		{
			return base.Rollback();
		}

		// создает надстройку над справочником
		public System.Data.DataView CreateCashDocDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsPayDocument.PAY_DOC_CASH);
			return Result;
		}

		// меняет организацию, от которой получен/которой выдан платеж
		public bool ChangeOrganization(int _Org_ID)
		{
			// Setting the same organisation again changes nothing and returns true.
			if (!m_CashRow.IsNull("ORG_ID") && m_CashRow.ORG_ID == _Org_ID)
				return true;
			try
			{
				// An ID of 0 clears the organisation, and the payment source falls back to the
				// person's name if there is a person.
				if (_Org_ID == 0)
				{
					m_CashRow["ORG_ID"] = System.DBNull.Value;
					if (this.Person != null)
						m_PayDocumentRow.PAY_DOC_SOURCE = this.Person.FIO;
					return true;
				}
				m_CashRow.ORG_ID = _Org_ID;
				// The source name is taken from the newly set ORG_ID. If no organisation is found,
				// PAY_DOC_SOURCE keeps its previous value.
				if (this.Organization != null)
					m_PayDocumentRow.PAY_DOC_SOURCE = this.Organization.OrganizationInfo.ORG_FULLNAME;
				return true;
			}
			catch (Exception ex)
			{
				m_LastException = ex;
				ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
				return false;
			}
		}

		// источником платежа может быть и человек, и организация
		public override bool ChangePerson(int _Per_ID)
		{
			bool res = base.ChangePerson(_Per_ID);
			if (!res)
				return false; 
			try
			{
				// After the base class sets the person, a linked organisation takes priority and
				// becomes the payment source again.
				if (this.Organization != null)
					m_PayDocumentRow.PAY_DOC_SOURCE = this.Organization.OrganizationInfo.ORG_FULLNAME;
			}
			catch (Exception ex)
			{
				m_LastException = ex;
				ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
				return false;
			}
			return true;
		}
	}
}

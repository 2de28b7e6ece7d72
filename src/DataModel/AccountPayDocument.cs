/*
 * Manages an account pay document: a pay document with one extra row in PAY_DOC_ACCOUNT, linked to
 * the base pay document row by PAY_DOC_ID. The constructor reuses the first account row or creates
 * one. Commit links that row to its pay document and, for rest corrections, derives PAY_DOC_SUMM
 * from NEG_PAY_DOC_SUMM before the base commit runs. For income operations, filling and refreshing
 * cap the sum at the person's account rest read from the database, and CheckAccountSum tells
 * whether that rest covers the sum. Fill copies data from another pay document and sets the sum
 * from what that document left unpaid, storing any exception in m_LastException and returning
 * false.
 */
using System;
using System.Linq;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
	internal class AccountPayDocument : PayDocument
	{
		private dtsPayDocuments.PAY_DOC_ACCOUNTRow m_AccountDocRow;

		public dtsPayDocuments.PAY_DOC_ACCOUNTRow AccountDocRow
		{
			get { return m_AccountDocRow; }
		}

		/// <summary>
		/// The base constructor runs first, so m_PayDocumentRow already supplies the PAY_DOC_ID
		/// given to a new account row. Only row 0 of PAY_DOC_ACCOUNT is ever used.
		/// </summary>
		public AccountPayDocument(dtsPayDocuments _dtsPayDocument, Person _Person, Document _ParentDocument = null)
			: base(_dtsPayDocument, _Person, _ParentDocument)
		{
			m_CommonName = "Лицевой счета";
			m_NumeratorName = "PayDocAccountNumber";

			if (m_dtsPayDocument.PAY_DOC_ACCOUNT.Rows.Count == 0)
			{
				m_AccountDocRow = m_dtsPayDocument.PAY_DOC_ACCOUNT.NewPAY_DOC_ACCOUNTRow();
				m_AccountDocRow.PAY_DOC_ID = m_PayDocumentRow.PAY_DOC_ID;
				m_dtsPayDocument.PAY_DOC_ACCOUNT.AddPAY_DOC_ACCOUNTRow(m_AccountDocRow);
			}
			else
			{
				m_AccountDocRow = (dtsPayDocuments.PAY_DOC_ACCOUNTRow)m_dtsPayDocument.PAY_DOC_ACCOUNT.Rows[0];
			}
		}

		public override bool Commit()
		{
			// The id is copied again when the account row still has none, so the row is linked to
			// its pay document before the base commit.
			if (m_AccountDocRow.IsNull("PAY_DOC_ID"))
			{
				m_AccountDocRow["PAY_DOC_ID"] = m_PayDocumentRow["PAY_DOC_ID"];
			}

			if (Operation == PayOperation.RestCorrection)
			{
				// For a rest correction, PAY_DOC_SUMM is kept as the negation of NEG_PAY_DOC_SUMM;
				// for example, NEG_PAY_DOC_SUMM 150 gives PAY_DOC_SUMM -150. EndEdit runs only
				// when the value changed.
				if (m_PayDocumentRow.PAY_DOC_SUMM != -m_PayDocumentRow.NEG_PAY_DOC_SUMM)
				{
					m_PayDocumentRow.PAY_DOC_SUMM = -m_PayDocumentRow.NEG_PAY_DOC_SUMM;
					m_PayDocumentRow.EndEdit();
				}
			}
			return base.Commit();
		}

		public override bool Rollback()
		{
			return base.Rollback();
		}

		public DataView CreateAccountDocDataView()
		{
			DataView dv = new DataView(m_dtsPayDocument.PAY_DOC_ACCOUNT);

			return dv;
		}

		protected override bool FillDetailPaymentData()
		{
			bool B = base.FillDetailPaymentData();
			if (!B)
			{
				return false;
			}

			// Only new documents get their sum capped; existing documents keep the stored sum.
			if (!this.IsNew()) return true;

			try
			{
				if (Operation != PayOperation.Income) return true;
				if (this.Person == null) return true;

				double RestSum = ProgramStart.ClinicApp.CurrentDB.PayDocuments.GetPersonAccountRest(this.Person.PersonInfo.PER_ID, m_PayDocumentRow.PAY_DOC_DATE, m_PayDocumentRow.PAY_DOC_ID);

				// The sum is capped at the account rest: with a rest of 80 and a sum of 100,
				// SetSum(80) is called, while a rest of 120 leaves 100 as it is.
				if (RestSum >= m_PayDocumentRow.PAY_DOC_SUMM) return true;

				return SetSum(RestSum);
			}
			catch (Exception E)
			{
				m_LastException = E;
				return false;
			}
		}

		/// <summary>
		/// Applies the same cap as FillDetailPaymentData after the base recalculation, but without
		/// the check for a new document.
		/// </summary>
		public override bool RefreshSum(bool _bRecalculateServiceSum = false)
		{
			bool B = base.RefreshSum(_bRecalculateServiceSum);
			if (!B) return false;

			try
			{
				if (Operation != PayOperation.Income) return true;
				if (this.Person == null) return true;

				double RestSum = ProgramStart.ClinicApp.CurrentDB.PayDocuments.GetPersonAccountRest(this.Person.PersonInfo.PER_ID, m_PayDocumentRow.PAY_DOC_DATE, m_PayDocumentRow.PAY_DOC_ID);

				if (RestSum >= m_PayDocumentRow.PAY_DOC_SUMM) return true;

				return SetSum(RestSum);
			}
			catch (Exception E)
			{
				m_LastException = E;
				return false;
			}
		}

		public bool Fill(PayDocument _PayDocument)
		{
			try
			{
				this.m_PayDocumentRow.PAY_FF_ID = _PayDocument.PayDocumentInfo.PAY_FF_ID;
				m_PayDocumentRow.PAY_DOC_REASON = "Занесение денежных средств на лицевой счет пациента";
				m_PayDocumentRow.PAY_DOC_COMMENT = "Введен на основании " + _PayDocument.GetDocumentsString();

				// When the source has no DOC_ID, its whole sum is taken.
				if (_PayDocument.PayDocumentInfo.IsNull("DOC_ID"))
				{
					m_PayDocumentRow.PAY_DOC_SUMM = _PayDocument.PayDocumentInfo.PAY_DOC_SUMM;
				}
				else
				{
					if (_PayDocument.ParentDocument.DocType != DocType.Reception)
					{
						// The sum is the part of the source payment above the parent's rest: a
						// payment of 500 with a rest of 200 gives 300, and a rest at or above the
						// payment gives 0.
						double RestSumm = _PayDocument.ParentDocument.GetRestSumm(_PayDocument.PayDocumentInfo.PAY_DOC_ID);

						if (RestSumm > _PayDocument.PayDocumentInfo.PAY_DOC_SUMM)
						{
							m_PayDocumentRow.PAY_DOC_SUMM = 0;
						}
						else
						{
							m_PayDocumentRow.PAY_DOC_SUMM = _PayDocument.PayDocumentInfo.PAY_DOC_SUMM - RestSumm;
						}
					}
					else
					{
						//Заполняем не оплаченные услуги.
						foreach (DataRow DR in m_dtsPayDocument.PAY_DOC_SERVICES_DATA.Select())
						{
							dtsPayDocuments.PAY_DOC_SERVICES_DATARow PayServRow = (dtsPayDocuments.PAY_DOC_SERVICES_DATARow)DR;

							bool bFound = false;
							// Each service row is matched by REC_DOC_CONT_ID and takes the
							// source's paid amount above its rest; for example, 100 paid with a
							// rest of 40 gives 60 and USING true. A row with no match gets 0, and
							// USING is left unchanged.
							foreach (DataRowView DRV in _PayDocument.CreatePayDocumentServicesDataView())
							{
								dtsPayDocuments.PAY_DOC_SERVICES_DATARow SD = (dtsPayDocuments.PAY_DOC_SERVICES_DATARow)DRV.Row;
								if (SD.REC_DOC_CONT_ID == PayServRow.REC_DOC_CONT_ID)
								{
									if (SD.SERV_REST_SUMM < SD.PAY_DOC_SERV_SUMM)
									{
										PayServRow.PAY_DOC_SERV_SUMM = SD.PAY_DOC_SERV_SUMM - SD.SERV_REST_SUMM;
										PayServRow.USING = true;
									}
									else
									{
										PayServRow.PAY_DOC_SERV_SUMM = 0;
										PayServRow.USING = false;
									}

									bFound = true;
									break;
								}
							}

							if (!bFound) PayServRow.PAY_DOC_SERV_SUMM = 0;
						}

						//Заполняем не оплаченные материалы.
						foreach (DataRow DR in m_dtsPayDocument.PAY_DOC_MATERIALS_DATA.Select())
						{
							dtsPayDocuments.PAY_DOC_MATERIALS_DATARow PayMatRow = (dtsPayDocuments.PAY_DOC_MATERIALS_DATARow)DR;

							bool bFound = false;
							foreach (DataRowView DRV in _PayDocument.CreatePayDocumentMaterialsDataView())
							{
								dtsPayDocuments.PAY_DOC_MATERIALS_DATARow MD = (dtsPayDocuments.PAY_DOC_MATERIALS_DATARow)DRV.Row;
								// Materials follow the same rule as services, matched by
								// REC_DOC_MAT_ID.
								if (MD.REC_DOC_MAT_ID == PayMatRow.REC_DOC_MAT_ID)
								{
									if (MD.MAT_REST_SUMM < MD.PAY_DOC_MAT_SUMM)
									{
										PayMatRow.PAY_DOC_MAT_SUMM = MD.PAY_DOC_MAT_SUMM - MD.MAT_REST_SUMM;
										PayMatRow.USING = true;
									}
									else
									{
										PayMatRow.PAY_DOC_MAT_SUMM = 0;
										PayMatRow.USING = false;
									}

									bFound = true;
									break;
								}
							}

							if (!bFound) PayMatRow.PAY_DOC_MAT_SUMM = 0;
						}

						// For a reception parent, the total is rebuilt from the service and
						// material rows, and the result of RefreshSum becomes the result of Fill.
						return RefreshSum(false);
					}
				}
			}
			catch (Exception E)
			{
				m_LastException = E;
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns true when there is no person or when the rest covers the sum. Returns false on a
		/// shortfall or on an exception.
		/// </summary>
		public bool CheckAccountSum(ref double _RestSum)
		{
			if (this.Person == null) return true;
			
			try
			{
				_RestSum = ProgramStart.ClinicApp.CurrentDB.PayDocuments.GetPersonAccountRest(m_Person.PersonInfo.PER_ID, m_PayDocumentRow.PAY_DOC_DATE, m_PayDocumentRow.PAY_DOC_ID);

				// Only payments from the account (an income of the clinic, as the sum caps above
				// take it) are checked against the rest. _RestSum is still filled for every
				// operation and stays untouched when there is no person.
				if (m_PayDocumentRow.PAY_OPER_ID == (int)PayOperation.Income)
				{
					if (_RestSum < m_PayDocumentRow.PAY_DOC_SUMM)
					{
						return false;
					}
				}

				return true;
			}
			catch (Exception E)
			{
				m_LastException = E;
				return false;
			}
		}
	}
}

/*
 * Loads medical inspection result rows into a dataset supplied by the caller, either for one
 * request or for a period filtered by organization, contract, inspection type, medical
 * organization and branch. It remembers which query and arguments were used, so Refresh can repeat
 * them. The count properties and GetDocumentsCountForPerson count rows through fresh filtered
 * views and leave DefaultDataView untouched. SaveToExchangePackage turns the loaded rows into an
 * exchange package sent from a medical organization to another organization. Failures are stored
 * in LastException, logged, and reported as false or null.
 */
using NorbeZa.Exchange;
using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
	class MedInspectionResults
	{
		/// <summary>
		/// These hold the arguments of the last FillByRequest or FillByPeriod call for Refresh.
		/// They are stored before the query runs, even if it then fails.
		/// </summary>
		private int m_MI_REQ_ID = 0;
		private int m_Org_ID = 0;
		private int m_Cont_ID = 0;
		private DateTime m_BeginDate;
		private DateTime m_EndDate;
		private MedInspectionType m_MedInspectionType;
		private int m_MedOrg_ID = 0;
		private int m_Branch_ID = 0;
		private dtsRequests m_dtsRequest;
		private Exception m_LastException = null;

		public enum MedInspectionResultsType
		{
			None,
			FillByRequest,
			FillByPeriod
		};
		/// <summary>
		/// Set only after a fill succeeds, so it stays None until the first successful load and
		/// keeps its previous value when a later fill throws.
		/// </summary>
		public MedInspectionResultsType ResultType { get; private set; }
		public DataView DefaultDataView { get { return m_dtsRequest.MEDINSPECTION_RESULTS.DefaultView; } }
		public Exception LastException { get { return m_LastException; } }

		/// <summary>
		/// Each count builds its own DataView, which skips deleted rows by default, and matches
		/// PER_SEX exactly against a fixed text value. Rows with any other value, including null,
		/// are in neither count.
		/// </summary>
		public int ManCount { get { DataView dvMedInspectionResults = new DataView(m_dtsRequest.MEDINSPECTION_RESULTS); dvMedInspectionResults.RowFilter = "PER_SEX = 'Муж'"; return dvMedInspectionResults.Count; } }
		public int WomanCount { get { DataView dvMedInspectionResults = new DataView(m_dtsRequest.MEDINSPECTION_RESULTS); dvMedInspectionResults.RowFilter = "PER_SEX = 'Жен'"; return dvMedInspectionResults.Count; } }
		/// <summary>
		/// Any row with a result code other than 4 or 5 counts as finished, so these three counts
		/// split such rows by code.
		/// </summary>
		public int MedInspectionFinishedCount { get { DataView dvMedInspectionResults = new DataView(m_dtsRequest.MEDINSPECTION_RESULTS); dvMedInspectionResults.RowFilter = "MI_RES_ID NOT IN (4,5)"; return dvMedInspectionResults.Count; } }
		public int MedInspectionNotFinishedCount { get { DataView dvMedInspectionResults = new DataView(m_dtsRequest.MEDINSPECTION_RESULTS); dvMedInspectionResults.RowFilter = "MI_RES_ID = 4"; return dvMedInspectionResults.Count; } }
		public int MedInspectionNotExistCount { get { DataView dvMedInspectionResults = new DataView(m_dtsRequest.MEDINSPECTION_RESULTS); dvMedInspectionResults.RowFilter = "MI_RES_ID = 5"; return dvMedInspectionResults.Count; } }

		public MedInspectionResults(dtsRequests _dtsRequest)
		{
			m_dtsRequest = _dtsRequest;
		}
		public bool FillByRequest(int _MI_REQ_ID)
		{
			try
			{
				m_MI_REQ_ID = _MI_REQ_ID;
				NorbeZa.Clinic.dtsRequestsTableAdapters.MEDINSPECTION_RESULTSTableAdapter mir = new NorbeZa.Clinic.dtsRequestsTableAdapters.MEDINSPECTION_RESULTSTableAdapter();
				mir.FillByRequest(m_dtsRequest.MEDINSPECTION_RESULTS, _MI_REQ_ID, (int)MedInspectionResultType.NotFinished, ProgramStart.ClinicApp.Options.FinalActOptions.nIllnessNameMode);
				ResultType = MedInspectionResultsType.FillByRequest;
			}
			catch (Exception ex)
			{
				m_LastException = ex;
				ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
				return false;
			}
			return true;
		}
		public bool FillByPeriod(int _Org_ID, int _Cont_ID, DateTime _BeginDate, DateTime _EndDate, MedInspectionType _MedInspectionType, int _MedOrg_ID, int _Branch_ID)
		{
			try
			{
				m_Org_ID = _Org_ID;
				m_Cont_ID = _Cont_ID;
				m_BeginDate = _BeginDate;
				m_EndDate = _EndDate;
				m_MedInspectionType = _MedInspectionType;
				m_MedOrg_ID = _MedOrg_ID;
				m_Branch_ID = _Branch_ID;

				NorbeZa.Clinic.dtsRequestsTableAdapters.MEDINSPECTION_RESULTSTableAdapter mir = new NorbeZa.Clinic.dtsRequestsTableAdapters.MEDINSPECTION_RESULTSTableAdapter();
				mir.FillByPeriod(m_dtsRequest.MEDINSPECTION_RESULTS, _Org_ID, _Cont_ID, _BeginDate, _EndDate, (int)_MedInspectionType, _MedOrg_ID, _Branch_ID, ProgramStart.ClinicApp.Options.SheduleOptions.nUseRequestInfoForMedInspectionResults, (int)MedInspectionResultType.NotFinished, ProgramStart.ClinicApp.Options.FinalActOptions.nIllnessNameMode);
				ResultType = MedInspectionResultsType.FillByPeriod;
			}
			catch (Exception ex)
			{
				m_LastException = ex;
				ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Repeats the last successful kind of fill with the stored arguments. When nothing has
		/// been loaded yet (None), it falls back to FillByRequest with the stored request ID, which
		/// is 0 until set.
		/// </summary>
		public bool Refresh()
		{
			if (ResultType == MedInspectionResultsType.FillByPeriod)
				return FillByPeriod(m_Org_ID, m_Cont_ID, m_BeginDate, m_EndDate, m_MedInspectionType, m_MedOrg_ID, m_Branch_ID);
			return FillByRequest(m_MI_REQ_ID);
		}

		public DataView CreateDataView()
		{
			DataView dv = new DataView(m_dtsRequest.MEDINSPECTION_RESULTS);
			return dv;
		}
		public int GetDocumentsCountForPerson(int _Per_ID)
		{
			DataView dvMedInspectionResults = new DataView(m_dtsRequest.MEDINSPECTION_RESULTS);
			dvMedInspectionResults.RowFilter = "PER_ID = " + _Per_ID.ToString();
			return dvMedInspectionResults.Count;
		}
		/// <summary>
		/// The sender is the organization that the medical organization row points to through its
		/// ORG_ID column, and the receiver is an organization of type Other. Any exception, such as
		/// a null required column, discards the partly built package and returns null.
		/// </summary>
		public ExchangePackage SaveToExchangePackage(int _Org_ID, int _MedOrg_ID)
		{
			ExchangePackage pkg = new ExchangePackage();
			MedExaminationResultsDocument doc;
			Organization Org;
			dtsOrganization.MEDICALORGANIZATIONSRow rMedOrg;
			Organization MedOrg;

			try
			{
				doc = new MedExaminationResultsDocument();
				// Настраиваем заголовок документа
				Org = ProgramStart.ClinicApp.CurrentDB.Organizations.GetOrganization(OrgType.Other, _Org_ID);
				rMedOrg = ProgramStart.ClinicApp.CurrentDB.Organizations.GetMedOrganizationByID(_MedOrg_ID);
				MedOrg = ProgramStart.ClinicApp.CurrentDB.Organizations.GetOrganization(OrgType.Medical,(int)rMedOrg["ORG_ID"]);
				pkg.Sender = MedOrg.ToPackageSender();
				pkg.Reciever = Org.ToPackageReceiver();
				pkg.Document = doc;			
				doc.Items = new MedExaminationResultsDocument.ItemCollection();
				foreach (DataRow mir in m_dtsRequest.MEDINSPECTION_RESULTS.Rows)
				{
					// Deleted rows are still in Rows but throw when their current values are read,
					// so they are skipped.
					if (mir.RowState == DataRowState.Deleted) continue;
					PersonExaminationResult per = new PersonExaminationResult();
					if (!mir.IsNull("MI_REQ_NUMBER"))
						per.RequestNumber = mir["MI_REQ_NUMBER"].ToString();
					// MI_TYPE_ID, MI_RES_ID and PER_ID are cast without a null check, so a null in
					// any of them fails the whole export. Columns guarded by IsNull are simply
					// left unset.
					per.MedicalExaminationKind = (int)mir["MI_TYPE_ID"];
					if (!mir.IsNull("MI_REQ_DATE")) per.RequestDate = (DateTime)mir["MI_REQ_DATE"];
					// Any failure to read the referral number as an integer gives 0, including a
					// null value, non-digit text or a number too large for int. For example, "123"
					// gives 123 and "12A" gives 0.
					try
					{
						per.ReferralNumber = Convert.ToInt32((string)mir["MED_INSP_REFERENCE_NUMBER"]);
					}
					catch (Exception) { per.ReferralNumber = 0; }
					if (!mir.IsNull("DOC_DATE")) per.DatePassing = (DateTime?)mir["DOC_DATE"];
					per.ResultCode = (int)mir["MI_RES_ID"];
					if (!mir.IsNull("MED_INSP_NEXT_DATE")) per.DateNext = new DateTime?((DateTime)mir["MED_INSP_NEXT_DATE"]);
					Person psn = ProgramStart.ClinicApp.CurrentDB.Persons.GetPerson((int)mir["PER_ID"]);
					per.Person = psn.ToPackagePerson();
					// Inspections stays unset for rows without a document. For rows with one, only
					// the context rows flagged MED_INSP_CONT_USE are exported, each described from
					// the inspection dictionary by its SERV_ID.
					if (!mir.IsNull("DOC_ID"))
					{
						per.Inspections = new PersonExaminationResult.InspectionCollection();
						MedInspectionDocument MedInspDoc = (MedInspectionDocument)ProgramStart.ClinicApp.CurrentDB.Documents.GetDocument(DocType.MedInspection, (int)mir["DOC_ID"],psn);
						foreach (dtsDocuments.MED_INSPECTION_CONTEXTRow row in MedInspDoc.MedInspection.GetMED_INSPECTION_CONTEXTRows())
						{
							if (row.MED_INSP_CONT_USE)
							{
								dtsDictionaries.INSPECTIONRow r = ProgramStart.ClinicApp.CurrentDB.Inspections.GetInspectionByID(row.SERV_ID);
								Inspection insp = new Inspection();
								insp.Id = r.SERV_ID;
								insp.Name = r.INSP_NAME;
								insp.Type = (InspectionType)r.INSPTYPE_ID;
								per.Inspections.Add(insp);
							}
						}
					}
					doc.Items.Add(per);
				}
			}
			catch (Exception ex)
			{
				m_LastException = ex;
				ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name);
				return null;
			}
			return pkg;
		}
	}
}

/*
 * Loads a set of lookup tables into a typed dataset shared with the caller and serves them to the
 * rest of the program. Load fills every table from the database, and callers should run it first,
 * because the lookups find only rows already in the dataset. After that, the Get...ByID methods
 * fetch one row by primary key, the Create...DataView methods return a fresh DataView over a table
 * (some filtered or sorted), and the FillWith methods copy names into a caller's list. Load and
 * the FillWith methods report failure by returning false, after storing the exception in
 * m_LastException and logging it.
 */
using System;

namespace NorbeZa.Clinic.DataModel
{
	// Класс, реализующий загрузку справочников. 

	// **************

	internal class Codificators
	{
		// поля

		// ****

		private dtsCodificators m_dtsCodificators;
		/// <summary>
		/// Set only by the catch blocks of Load, FillWithDocTypes and FillWithPayDocTypes, and
		/// never cleared by a later success, so a caller should read it only right after one of
		/// those methods returns false.
		/// </summary>
		private Exception m_LastException;

		// собственности

		// ***********

		// возвращает последнее исключение, возникшее в процессе работы функций класса
		public Exception LastException
		{
			get { return m_LastException; }
		}

		// методы

		// *****

		// конструктор
		public Codificators(dtsCodificators _dtsCodificators)
		{
			// Keeps a reference to the caller's dataset rather than a copy, so rows that Load
			// writes here are seen by anyone else holding the same dataset object.
			m_dtsCodificators = _dtsCodificators;
		}

		// загружает справочники
		public bool Load()
		{
			// создаем адаптеры таблиц
			dtsCodificatorsTableAdapters.DOCTYPETableAdapter adDocType = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.DOCTYPETableAdapter();
			// The adapters are created before the try block, so an exception thrown while
			// constructing one leaves Load without being caught or logged.
			dtsCodificatorsTableAdapters.HAZARD_TYPETableAdapter adHazardType = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.HAZARD_TYPETableAdapter();
			dtsCodificatorsTableAdapters.INSPECTIONTYPETableAdapter adInspType = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.INSPECTIONTYPETableAdapter();
			dtsCodificatorsTableAdapters.LIMITATION_AGE_TYPETableAdapter adLimAgeType = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.LIMITATION_AGE_TYPETableAdapter();
			dtsCodificatorsTableAdapters.MEDINSPECTION_TYPETableAdapter adMedInspType = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.MEDINSPECTION_TYPETableAdapter();
			dtsCodificatorsTableAdapters.MI_REQUEST_TYPETableAdapter adMedInspRequestType = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.MI_REQUEST_TYPETableAdapter();
			dtsCodificatorsTableAdapters.PERIODTableAdapter adPeriod = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.PERIODTableAdapter();
			dtsCodificatorsTableAdapters.PERSON_DOC_TYPETableAdapter adPersonDocTypeType = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.PERSON_DOC_TYPETableAdapter();
			dtsCodificatorsTableAdapters.MED_INSP_RECOMMENDATIONTableAdapter adMedInspRecom = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.MED_INSP_RECOMMENDATIONTableAdapter();
			dtsCodificatorsTableAdapters.MED_INSP_RESULTTableAdapter adMedInspResType = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.MED_INSP_RESULTTableAdapter();
			dtsCodificatorsTableAdapters.CITIZENSHIPTableAdapter adCitiz = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.CITIZENSHIPTableAdapter();
			dtsCodificatorsTableAdapters.DEGREETableAdapter adDegree = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.DEGREETableAdapter();
			dtsCodificatorsTableAdapters.QUALIFICATIONTableAdapter adQual = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.QUALIFICATIONTableAdapter();
			dtsCodificatorsTableAdapters.SERVICE_TYPETableAdapter adServType = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.SERVICE_TYPETableAdapter();
			dtsCodificatorsTableAdapters.PERSON_TYPETableAdapter adPersonType = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.PERSON_TYPETableAdapter();
			dtsCodificatorsTableAdapters.SPA_TREATMENT_TYPETableAdapter adSpaTreatType = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.SPA_TREATMENT_TYPETableAdapter();
			dtsCodificatorsTableAdapters.MED_INSP_DIAGNOSIS_TYPETableAdapter adDiagType = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.MED_INSP_DIAGNOSIS_TYPETableAdapter();
			dtsCodificatorsTableAdapters.RECEPTION_RECORD_STATETableAdapter adReceptRecordState = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.RECEPTION_RECORD_STATETableAdapter();
			dtsCodificatorsTableAdapters.STATEMENT_TYPETableAdapter adStatementType = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.STATEMENT_TYPETableAdapter();
			dtsCodificatorsTableAdapters.PRICE_CALCULATION_TYPETableAdapter adPriceCalcType = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.PRICE_CALCULATION_TYPETableAdapter();
			dtsCodificatorsTableAdapters.MED_INSP_REJECTION_REASONTableAdapter adRejectReason = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.MED_INSP_REJECTION_REASONTableAdapter();
			dtsCodificatorsTableAdapters.PAY_DOCTYPETableAdapter adPayDocType = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.PAY_DOCTYPETableAdapter();
			dtsCodificatorsTableAdapters.PAY_OPERATIONTableAdapter adPayOperation = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.PAY_OPERATIONTableAdapter();
			dtsCodificatorsTableAdapters.SALARY_CALCULATION_FORMULATableAdapter adSalaryCalculationFormula = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.SALARY_CALCULATION_FORMULATableAdapter();
			dtsCodificatorsTableAdapters.WORKER_POST_TYPETableAdapter adWorkerPostType = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.WORKER_POST_TYPETableAdapter();
			dtsCodificatorsTableAdapters.MED_COMISSION_RESULTTableAdapter adMedCommissionRes = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.MED_COMISSION_RESULTTableAdapter();
			dtsCodificatorsTableAdapters.TRANSPORT_CATEGORYTableAdapter adTranspCat = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.TRANSPORT_CATEGORYTableAdapter();
			dtsCodificatorsTableAdapters.TRANSPORT_MED_CONDITION_TYPETableAdapter adTranspMedCondType = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.TRANSPORT_MED_CONDITION_TYPETableAdapter();
			dtsCodificatorsTableAdapters.TRANSPORT_MED_CONDITIONTableAdapter adTranspMedCond = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.TRANSPORT_MED_CONDITIONTableAdapter();
			dtsCodificatorsTableAdapters.SALES_CHANNEL_TYPETableAdapter adSalesChannelType = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.SALES_CHANNEL_TYPETableAdapter();
			dtsCodificatorsTableAdapters.MED_DIRECTION_STATETableAdapter adMedDirectionState = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.MED_DIRECTION_STATETableAdapter();
			dtsCodificatorsTableAdapters.INTERVAL_TYPETableAdapter adIntervalType = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.INTERVAL_TYPETableAdapter();
			dtsCodificatorsTableAdapters.PROMOTION_FORMULATableAdapter adPromoFormula = new NorbeZa.Clinic.dtsCodificatorsTableAdapters.PROMOTION_FORMULATableAdapter();

			// загружаем данные
			try
			{
				// The tables are filled one after another in this order; if any Fill throws, the
				// tables filled before it keep their new rows, the later ones are not touched, and
				// Load returns false with the dataset partly loaded.
				adDocType.Fill(m_dtsCodificators.DOCTYPE);
				adHazardType.Fill(m_dtsCodificators.HAZARD_TYPE);
				adInspType.Fill(m_dtsCodificators.INSPECTIONTYPE);
				adLimAgeType.Fill(m_dtsCodificators.LIMITATION_AGE_TYPE);
				adMedInspType.Fill(m_dtsCodificators.MEDINSPECTION_TYPE);
				adMedInspRequestType.Fill(m_dtsCodificators.MI_REQUEST_TYPE);
				adPeriod.Fill(m_dtsCodificators.PERIOD);
				adPersonDocTypeType.Fill(m_dtsCodificators.PERSON_DOC_TYPE);
				adMedInspRecom.Fill(m_dtsCodificators.MED_INSP_RECOMMENDATION);
				adMedInspResType.Fill(m_dtsCodificators.MED_INSP_RESULT);
				adCitiz.Fill(m_dtsCodificators.CITIZENSHIP);
				adDegree.Fill(m_dtsCodificators.DEGREE);
				adQual.Fill(m_dtsCodificators.QUALIFICATION);
				adServType.Fill(m_dtsCodificators.SERVICE_TYPE);
				adPersonType.Fill(m_dtsCodificators.PERSON_TYPE);
				adSpaTreatType.Fill(m_dtsCodificators.SPA_TREATMENT_TYPE);
				adDiagType.Fill(m_dtsCodificators.MED_INSP_DIAGNOSIS_TYPE);
				adReceptRecordState.Fill(m_dtsCodificators.RECEPTION_RECORD_STATE);
				adStatementType.Fill(m_dtsCodificators.STATEMENT_TYPE);
				adPriceCalcType.Fill(m_dtsCodificators.PRICE_CALCULATION_TYPE);
				adRejectReason.Fill(m_dtsCodificators.MED_INSP_REJECTION_REASON);
				adPayDocType.Fill(m_dtsCodificators.PAY_DOCTYPE);
				adPayOperation.Fill(m_dtsCodificators.PAY_OPERATION);
				adSalaryCalculationFormula.Fill(m_dtsCodificators.SALARY_CALCULATION_FORMULA);
				adWorkerPostType.Fill(m_dtsCodificators.WORKER_POST_TYPE);
				adMedCommissionRes.Fill(m_dtsCodificators.MED_COMISSION_RESULT);
				adTranspCat.Fill(m_dtsCodificators.TRANSPORT_CATEGORY);
				adTranspMedCondType.Fill(m_dtsCodificators.TRANSPORT_MED_CONDITION_TYPE);
				adTranspMedCond.Fill(m_dtsCodificators.TRANSPORT_MED_CONDITION);
				adSalesChannelType.Fill(m_dtsCodificators.SALES_CHANNEL_TYPE);
				adMedDirectionState.Fill(m_dtsCodificators.MED_DIRECTION_STATE);
				adIntervalType.Fill(m_dtsCodificators.INTERVAL_TYPE);
				adPromoFormula.Fill(m_dtsCodificators.PROMOTION_FORMULA);
			}
			catch (Exception ex)
			{
				// Records the failure for LastException and writes it to the application log under
				// this class's name before reporting false.
				m_LastException = ex;
				ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
				return false;
			}

			// Reached only when all 33 Fill calls finished without an exception.
			return true;
		}

		// справочники
		public dtsCodificators.INTERVAL_TYPERow GetIntervalTypeByID(int _ID)
		{
			// Like every Get...ByID method below, this looks the row up by the table's primary key
			// in memory, without a database call, and returns null when no row has that key, so
			// callers must check for null.
			return m_dtsCodificators.INTERVAL_TYPE.FindByINTERVAL_TYPE_ID(_ID);
		}

		public dtsCodificators.PRICE_CALCULATION_TYPERow GetPriceCalculationTypeByID(int _ID)
		{
			// Returns null for an unknown id, including every id when Load has not filled this
			// table.
			return m_dtsCodificators.PRICE_CALCULATION_TYPE.FindByPRICE_CALC_TYPE_ID(_ID);
		}

		public dtsCodificators.MEDINSPECTION_TYPERow GetMedInspectionTypeByID(int _ID)
		{
			return m_dtsCodificators.MEDINSPECTION_TYPE.FindByMI_TYPE_ID(_ID);
		}

		public dtsCodificators.MED_INSP_RESULTRow GetMedInspectionResultByID(int _ID)
		{
			return m_dtsCodificators.MED_INSP_RESULT.FindByMI_RES_ID(_ID);
		}

		public dtsCodificators.MED_INSP_REJECTION_REASONRow GetMedInspRejectionReasonByID(int _ID)
		{
			return m_dtsCodificators.MED_INSP_REJECTION_REASON.FindByMI_RR_ID(_ID);
		}

		public dtsCodificators.MED_DIRECTION_STATERow GetMedicalDirectionStateByID(int _ID)
		{
			return m_dtsCodificators.MED_DIRECTION_STATE.FindByMED_DIR_STATE_ID(_ID);
		}

		public dtsCodificators.RECEPTION_RECORD_STATERow GetReceptionRecordStateByID(int _ID)
		{
			return m_dtsCodificators.RECEPTION_RECORD_STATE.FindByREC_REC_STATE_ID(_ID);
		}

		public dtsCodificators.PERIODRow GetPeriodByID(int _ID)
		{
			return m_dtsCodificators.PERIOD.FindByPERIOD_ID(_ID);
		}

		public dtsCodificators.STATEMENT_TYPERow GetStatementTypeByID(int _ID)
		{
			return m_dtsCodificators.STATEMENT_TYPE.FindBySTATEMENT_TYPE_ID(_ID);
		}

		public dtsCodificators.DOCTYPERow GetDocTypeByID(int _ID)
		{
			return m_dtsCodificators.DOCTYPE.FindByDOCTYPE_ID(_ID);
		}

		public dtsCodificators.QUALIFICATIONRow GetQualificationByID(int _ID)
		{
			return m_dtsCodificators.QUALIFICATION.FindByQUAL_ID(_ID);
		}

		public dtsCodificators.PAY_DOCTYPERow GetPayDocTypeByID(int _ID)
		{
			return m_dtsCodificators.PAY_DOCTYPE.FindByPAY_DOCTYPE_ID(_ID);
		}

		public dtsCodificators.PAY_OPERATIONRow GetOperationByID(int _ID)
		{
			return m_dtsCodificators.PAY_OPERATION.FindByPAY_OPER_ID(_ID);
		}

		public dtsCodificators.LIMITATION_AGE_TYPERow GetLimitationAgeTypeByID(int _ID)
		{
			// Here the key column is LIM_AGE_TYPE rather than a column ending in _ID, so the
			// generated finder carries that name.
			return m_dtsCodificators.LIMITATION_AGE_TYPE.FindByLIM_AGE_TYPE(_ID);
		}

		public dtsCodificators.SERVICE_TYPERow GetServiceTypeByID(int _ID)
		{
			return m_dtsCodificators.SERVICE_TYPE.FindBySERV_TYPE_ID(_ID);
		}

		public dtsCodificators.SERVICE_TYPERow[] GetServiceTypeByName(string _Name, bool _bOnlyEqual = false)
		{
			// Builds a DataTable.Select filter expression from the name; the matching follows the
			// table's CaseSensitive setting.
			string Filter = "";
			// A null name is treated as empty, and each single quote is doubled so it stays inside
			// the quoted string literal; for example O'Neil becomes O''Neil, giving SERV_TYPE_NAME
			// = 'O''Neil' in exact mode.
			string Name = (_Name ?? "").Replace("'", "''");
			if (_bOnlyEqual)
			{
				// Exact mode returns only rows whose whole name equals the given text.
				Filter = "SERV_TYPE_NAME = '" + Name + "'";
			}
			else
			{
				// Contains mode puts % on both sides and wraps the wildcard and bracket characters
				// in brackets, so a name such as 50% is matched literally through the pattern
				// %50[%]%. Quotes are doubled first, and EscapeLikeValue leaves quotes alone, so
				// the two steps do not interfere.
				Filter = "SERV_TYPE_NAME like '%" + EscapeLikeValue(Name) + "%'";
			}
			// The cast to the typed row array works because DataTable.Select builds its result
			// array with the table's own row type; an empty array comes back when nothing matches.
			return (dtsCodificators.SERVICE_TYPERow[])m_dtsCodificators.SERVICE_TYPE.Select(Filter);
		}

		// экранирует спецсимволы шаблона like
		private static string EscapeLikeValue(string _Value)
		{
			// Copies the text character by character, wrapping each of *, %, [ and ] in square
			// brackets so a LIKE pattern treats it as an ordinary character; for example a*b
			// becomes a[*]b. All other characters pass through unchanged.
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (char c in _Value)
			{
				if (c == '*' || c == '%' || c == '[' || c == ']')
					sb.Append('[').Append(c).Append(']');
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		// создает надстройку над справочником
		public System.Data.DataView CreateDocTypeDataView()
		{
			// Each call returns a new view over the shared table, so a caller's own sorting or
			// filtering does not affect other views, while rows added to or removed from the table
			// show up in every view.
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.DOCTYPE);
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreateIntervalTypeDataView(IntervalType[] _PossibleIntervals = null)
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.INTERVAL_TYPE);
			// A null or empty array leaves the view unfiltered, showing every interval type.
			if (_PossibleIntervals != null && _PossibleIntervals.Length > 0)
			{
				string nPers = "";
				foreach(IntervalType intT in _PossibleIntervals)
				{					
					// The comma goes in only once the list already holds a value, so it falls
					// between items and never leads; for enum values 1 and 3 the text becomes 1,3.
					if (!string.IsNullOrEmpty(nPers))
					{
						nPers += ",";
					}
					// Uses the enum's integer value as the row id, so the filter works only while
					// the IntervalType values equal INTERVAL_TYPE_ID values in the table; a
					// repeated value in the array just repeats a number in the list and is
					// harmless.
					nPers += ((int)intT).ToString();
				}
				nPers = "INTERVAL_TYPE_ID IN (" + nPers + ")";
				// With the example above the view's filter becomes INTERVAL_TYPE_ID IN (1,3), and
				// rows with any other id are hidden.
				Result.RowFilter = nPers;
			}
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreateHazardTypeDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.HAZARD_TYPE);
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreateInspectionTypeDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.INSPECTIONTYPE);
			return Result;
		}


		// создает надстройку над справочником
		public System.Data.DataView CreateLimitationAgeTypeDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.LIMITATION_AGE_TYPE);
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreateSalaryCalculationFormulaDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.SALARY_CALCULATION_FORMULA);
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreateMedInspectionTypeDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.MEDINSPECTION_TYPE);
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreateMedInspectionRequestTypeDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.MI_REQUEST_TYPE);
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreateMedInspectionPeriodTypeDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.PERIOD);
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreatePersonDocTypeDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.PERSON_DOC_TYPE);
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreateMedInspRejectionReasonDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.MED_INSP_REJECTION_REASON);
			// Orders the rejection reasons by their id in ascending order instead of the table's
			// own row order.
			Result.Sort = "MI_RR_ID";
			return Result;
		}


		// создает надстройку над справочником
		public System.Data.DataView CreateMedInspectionRecommendationDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.MED_INSP_RECOMMENDATION);
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreateMedInspectionResultDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.MED_INSP_RESULT);
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreateCitizenshipDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.CITIZENSHIP);
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreateWorkerPostTypeDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.WORKER_POST_TYPE);
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreateDegreeDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.DEGREE);
			// Hides rows whose DEG_ID is zero or negative; CreateDegreeFullDataView returns the
			// same table with no filter when those rows are needed too.
			Result.RowFilter = "DEG_ID > 0";
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreateDegreeFullDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.DEGREE);
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreateQualificationDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.QUALIFICATION);
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreateServiceTypeDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.SERVICE_TYPE);
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreatePersonTypeDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.PERSON_TYPE);
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreateSpaTreatmentTypeDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.SPA_TREATMENT_TYPE);
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreateMedInspDiagnosisTypeDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.MED_INSP_DIAGNOSIS_TYPE);
			return Result;
		}
		// создает надстройку над справочником
		public System.Data.DataView CreateReceptionRecordStateDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.RECEPTION_RECORD_STATE);
			return Result;
		}
		// создает надстройку над справочником
		public System.Data.DataView CreateStatementTypeDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.STATEMENT_TYPE);
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreatePriceCalculationTypeDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.PRICE_CALCULATION_TYPE);
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreatePayDocTypeDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.PAY_DOCTYPE);
			return Result;
		}

		public System.Data.DataView CreatePayOperationDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.PAY_OPERATION);
			return Result;
		}

		public System.Data.DataView CreateMedCommissionResultDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.MED_COMISSION_RESULT);
			return Result;
		}

		public System.Data.DataView CreateTransportCategoryDataView(bool _bShowObsolete = false)
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.TRANSPORT_CATEGORY);
			if (!_bShowObsolete)
			{
				// By default rows flagged with TRANSP_CAT_OBSOLETE other than 0 are hidden;
				// passing true gives the whole table.
				Result.RowFilter = "TRANSP_CAT_OBSOLETE = 0";
			}
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreateTransportMedConditionTypeDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.TRANSPORT_MED_CONDITION_TYPE);
			return Result;
		}
		// создает надстройку над справочником
		public System.Data.DataView CreateTransportMedConditionDataView(TransportMedConditionType _Type, bool _bShowObsolete = false)
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.TRANSPORT_MED_CONDITION);
			// Always limits the view to one condition type by its integer value; for a type whose
			// value is 2 with obsolete rows hidden, the full filter reads TRANSP_MED_COND_TYPE_ID
			// = 2 AND TRANSP_MED_COND_OBSOLETE = 0.
			string Filter = "TRANSP_MED_COND_TYPE_ID = " + ((int)_Type).ToString();
			if (!_bShowObsolete)
			{
				// Appended only when obsolete rows are to be hidden, so with _bShowObsolete set to
				// true the type condition is the whole filter.
				Filter += " AND TRANSP_MED_COND_OBSOLETE = 0";
			}
			Result.RowFilter = Filter;
			return Result;
		}

		public System.Data.DataView CreateSalesChannelTypeDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.SALES_CHANNEL_TYPE);
			return Result;
		}

		public System.Data.DataView CreateMedDirectionStateDataView()
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.MED_DIRECTION_STATE);
			return Result;
		}

		// создает надстройку над справочником
		public System.Data.DataView CreatePromotionFormulaDataView(PromotionFormula[] _SelectedFormulas = null)
		{
			System.Data.DataView Result = new System.Data.DataView(m_dtsCodificators.PROMOTION_FORMULA);
			// A null or empty selection returns the view unfiltered, showing all formulas.
			if (_SelectedFormulas == null || _SelectedFormulas.Length == 0)
			{
				return Result;
			}
			string nPers = "";
			foreach (PromotionFormula nTF in _SelectedFormulas)
			{
				// Joins the enum values with commas in the same way as the interval view;
				// selecting values 4 and 5 gives PROMO_FORM_ID IN (4,5).
				if (!string.IsNullOrEmpty(nPers))
				{
					nPers += ",";
				}
				nPers += ((int)nTF).ToString();
			}
			nPers = "PROMO_FORM_ID IN (" + nPers + ")";
			Result.RowFilter = nPers;
			return Result;
		}



		// заполняет автозавершение типами документов
		public bool FillWithDocTypes(System.Collections.Generic.List<string> _List)
		{
			// Appends to the caller's list without clearing it, so items already in it stay and a
			// second call adds every name again.
			try
			{
				// The empty filter selects all rows, and the sort argument orders them by
				// DOCTYPE_ID ascending, so the names come in id order rather than alphabetical
				// order.
				foreach (dtsCodificators.DOCTYPERow Row in m_dtsCodificators.DOCTYPE.Select("", "DOCTYPE_ID"))
				{
					_List.Add(Row.DOCTYPE_NAME);
				}
			}
			catch (Exception ex)
			{
				// Names added before the failure stay in the list; the caller gets false and can
				// read the cause from LastException.
				m_LastException = ex;
				ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
				return false;
			}
			return true;
		}

		public bool FillWithPayDocTypes(System.Collections.Generic.List<string> _List)
		{
			try
			{
				// Works the same way as FillWithDocTypes but over the payment document types,
				// ordered by PAY_DOCTYPE_ID and adding PAY_DOCTYPE_NAME values.
				foreach (dtsCodificators.PAY_DOCTYPERow Row in m_dtsCodificators.PAY_DOCTYPE.Select("", "PAY_DOCTYPE_ID"))
				{
					_List.Add(Row.PAY_DOCTYPE_NAME);
				}
			}
			catch (Exception ex)
			{
				// As above, names appended before the exception remain in the list while the
				// method reports false.
				m_LastException = ex;
				ProgramStart.ClinicApp.SaveExceptionToLog(ex, this.GetType().Name, "");
				return false;
			}
			return true;
		}
	}
}

/*
 * Turns an exchange package holding a preliminary medical examination request into a saved
 * Prerequest. It fills the request header from the package and from the caller's organization,
 * contract, medical organization and branch codes, adds one workplace row per package workplace
 * and one hazard row per workplace hazard through the request's context views, then commits the
 * request. A failure before the commit, including a hazard code missing from the directory, leaves
 * the request unsaved and returns null.
 */
using System;
using System.Data;

using NorbeZa.Exchange;

namespace NorbeZa.Clinic.DataModel
{
    partial class Requests
    {
        /// <summary>
        /// Предварительная заявка из пакета обмена (PreMedExaminationRequestDocument): заявка, ее рабочие места
        /// с числом мужчин и женщин и вредные факторы по справочнику сохраняются в БД
        /// </summary>
        /// <returns>сохраненная заявка; null при ошибке (причина в LastException)</returns>
        public Request LoadRequestFromExchangePackage(ExchangePackage _Package, int _Org_ID, int _Cont_ID, int _MedOrg_ID, int _Bra_ID)
        {
            try
            {
                // A package carrying another document type fails this cast and ends in the catch
                // with null.
                PreMedExaminationRequestDocument document = (PreMedExaminationRequestDocument)_Package.Document;
                Prerequest request = (Prerequest)CreateRequest(RequestType.Prerequest);
                if (request == null)
                    return null;

                request.RequestInfo.MI_REQ_NUMBER = document.Number;
                request.RequestInfo.MI_REQ_DATE = document.Date;
                request.RequestInfo.MI_TYPE_ID = document.MedicalExaminationKind;
                request.RequestInfo.ORG_ID = _Org_ID;
                request.RequestInfo.CONT_ID = _Cont_ID;
                request.RequestInfo.MEDORG_ID = _MedOrg_ID;
                request.RequestInfo.BRA_ID = _Bra_ID;

                DataView workplaces = request.CreateRequestContextDataView();
                DataView hazards = request.CreateHazardsContextDataView();
                foreach (RequestWorkplace workplace in document.Workplaces)
                {
                    DataRowView workplaceRow = workplaces.AddNew();
                    // Links the workplace to the request's code as it stands before Commit.
                    workplaceRow["MI_REQ_ID"] = request.RequestInfo.MI_REQ_ID;
                    workplaceRow["POST_NAME"] = workplace.PostName;
                    // A missing department is written as DBNull so the column reads as empty.
                    workplaceRow["POST_DEPARTMENT"] = workplace.Department == null ? (object)DBNull.Value : workplace.Department;
                    workplaceRow["MI_PREREQ_CONT_MAN_COUNT"] = workplace.ManCount;
                    workplaceRow["MI_PREREQ_CONT_WOMAN_COUNT"] = workplace.WomanCount;
                    // EndEdit must come before the hazard loop: hazard rows copy MI_PREREQ_CONT_ID
                    // from this finished workplace row.
                    workplaceRow.EndEdit();

                    foreach (WorkplaceHazard hazard in workplace.Hazards)
                    {
                        // The package hazard is matched in the directory by its code and type; an
                        // unknown one throws, so a single unmatched hazard discards the whole
                        // import.
                        dtsHazards.HAZARDRow hazardRow = ProgramStart.ClinicApp.CurrentDB.Hazards.GetHazardByCode(hazard.Code, (HazardType)hazard.Type);
                        if (hazardRow == null)
                            throw new ArgumentException("Вредный фактор " + hazard.Code + " не найден в справочнике");
                        DataRowView row = hazards.AddNew();
                        row["MI_PREREQ_CONT_ID"] = workplaceRow["MI_PREREQ_CONT_ID"];
                        row["HAZ_ID"] = hazardRow["HAZ_ID"];
                        row.EndEdit();
                    }
                }

                // A failed commit copies the request's own exception so the caller reads it from
                // this object's LastException.
                if (!request.Commit())
                {
                    m_LastException = request.LastException;
                    return null;
                }
                return request;
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return null;
            }
        }
    }
}

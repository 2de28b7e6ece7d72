using System;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Документ "Медицинский осмотр": одна строка MED_INSPECTION (заявка, организация, договор, вид и результат
    /// медосмотра) с осмотрами (MED_INSPECTION_CONTEXT)
    /// </summary>
    class MedInspectionDocument : Document
    {
        private dtsDocuments.MED_INSPECTIONRow m_MedInspectionRow;

        public dtsDocuments.MED_INSPECTIONRow MedInspection
        {
            get { return m_MedInspectionRow; }
        }

        public MedInspectionDocument(dtsDocuments _dtsDocument, Person _Person)
            : base(_dtsDocument, _Person)
        {
            m_CommonName = "Медосмотр";
            m_NumeratorName = "DocMedInspection";
            // Новый документ: код медосмотра выдается сразу, осмотры ссылаются на него без ограничений набора данных
            if (m_dtsDocument.MED_INSPECTION.Count == 0)
            {
                m_MedInspectionRow = m_dtsDocument.MED_INSPECTION.NewMED_INSPECTIONRow();
                m_MedInspectionRow.MED_INSP_ID = ProgramStart.ClinicApp.CurrentDB.GetNewID("MedInspection");
                m_MedInspectionRow.DOC_ID = m_DocumentRow.DOC_ID;
                // Вид медосмотра - по подтипу документа (30 + вид)
                m_MedInspectionRow.MI_TYPE_ID = m_DocumentRow.SUBDOCTYPE_ID - 30;
                m_dtsDocument.MED_INSPECTION.AddMED_INSPECTIONRow(m_MedInspectionRow);

                // Осмотры медосмотра - осмотры его позиции прейскуранта, подходящие лицу по полу и возрасту
                foreach (int serv_id in ProgramStart.ClinicApp.CurrentDB.Price.GetInspectionsForDocument(DocType.MedInspection, m_DocumentRow.SUBDOCTYPE_ID, m_Person))
                {
                    dtsDocuments.MED_INSPECTION_CONTEXTRow row = m_dtsDocument.MED_INSPECTION_CONTEXT.NewMED_INSPECTION_CONTEXTRow();
                    row.MED_INSP_ID = m_MedInspectionRow.MED_INSP_ID;
                    row.SERV_ID = serv_id;
                    row.MED_INSP_CONT_USE = false;
                    m_dtsDocument.MED_INSPECTION_CONTEXT.AddMED_INSPECTION_CONTEXTRow(row);
                }
            }
            else
                m_MedInspectionRow = m_dtsDocument.MED_INSPECTION[0];
        }
    }
}

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Отчет, к которому относятся печатные формы (CPrintForm) и их настройки печати (CReportsSettings)
    /// </summary>
    enum ClinicReportType
    {
        None,
        MedicalProfOsmotr,
        Dogovor,
        SoglasieVac,
        MedicalRefAmbulator
    }

    /// <summary>
    /// Ориентация страницы формата печатной формы
    /// </summary>
    enum LayoutType
    {
        Portrait,
        Landscape
    }

    /// <summary>
    /// Вид настраиваемого отчета (CustomReport)
    /// </summary>
    enum CustomReportType
    {
        Simple
    }
}

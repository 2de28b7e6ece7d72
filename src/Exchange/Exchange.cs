using System;
using System.Collections.Generic;
using NorbeZa.Clinic.DataModel;

namespace NorbeZa.Exchange
{
    /// <summary>
    /// Пакет обмена между организацией и медицинской организацией: отправитель, получатель и документ
    /// (PreMedExaminationRequestDocument или MedExaminationResultsDocument)
    /// </summary>
    public class ExchangePackage
    {
        public PackageSender Sender { get; set; }
        public PackageReciever Reciever { get; set; }
        public object Document { get; set; }
    }

    /// <summary>
    /// Отправитель пакета
    /// </summary>
    public class PackageSender
    {
        public string Name { get; set; }
        public string Form { get; set; }
        public string INN { get; set; }
        public string KPP { get; set; }
        public string OGRN { get; set; }
        public string OKPO { get; set; }
        public string OKVED { get; set; }
        public Address LegalAddress { get; set; }
    }

    /// <summary>
    /// Получатель пакета
    /// </summary>
    public class PackageReciever
    {
        public string Name { get; set; }
        public string INN { get; set; }
        public string KPP { get; set; }
        public string OGRN { get; set; }
    }

    /// <summary>
    /// Адрес организации в пакете
    /// </summary>
    public class Address
    {
        public string Index { get; set; }
        public string Region { get; set; }
        public string Area { get; set; }
        public string Town { get; set; }
        public string Place { get; set; }
        public string Street { get; set; }
        public string House { get; set; }
        public string Corp { get; set; }
        public string Flat { get; set; }
        public string Phone { get; set; }
    }

    /// <summary>
    /// Физическое лицо в пакете
    /// </summary>
    public class PackagePerson
    {
        public string Surname { get; set; }
        public string Name { get; set; }
        public string Patronimic { get; set; }
        public string Sex { get; set; }
        public DateTime? BornDate { get; set; }
        public string SNILS { get; set; }
    }

    /// <summary>
    /// Предварительная заявка на медосмотр
    /// </summary>
    public class PreMedExaminationRequestDocument
    {
        public string Number { get; set; }
        public DateTime Date { get; set; }
        public int MedicalExaminationKind { get; set; }
        public WorkplaceCollection Workplaces { get; set; }

        public class WorkplaceCollection : List<RequestWorkplace>
        {
        }
    }

    /// <summary>
    /// Рабочее место в предварительной заявке: должность, подразделение, число мужчин и женщин, вредные факторы
    /// </summary>
    public class RequestWorkplace
    {
        public string PostName { get; set; }
        public string Department { get; set; }
        public int ManCount { get; set; }
        public int WomanCount { get; set; }
        public HazardCollection Hazards { get; set; }

        public class HazardCollection : List<WorkplaceHazard>
        {
        }
    }

    /// <summary>
    /// Вредный фактор рабочего места: код и приложение приказа 302н (HAZARD_TYPE: 1 - факторы, 2 - работы)
    /// </summary>
    public class WorkplaceHazard
    {
        public string Code { get; set; }
        public int Type { get; set; }
    }

    /// <summary>
    /// Результаты медосмотров
    /// </summary>
    public class MedExaminationResultsDocument
    {
        public ItemCollection Items { get; set; }

        public class ItemCollection : List<PersonExaminationResult>
        {
        }
    }

    /// <summary>
    /// Результат медосмотра одного лица
    /// </summary>
    public class PersonExaminationResult
    {
        public string RequestNumber { get; set; }
        public DateTime RequestDate { get; set; }
        public int MedicalExaminationKind { get; set; }
        public int ReferralNumber { get; set; }
        public DateTime? DatePassing { get; set; }
        public int ResultCode { get; set; }
        public DateTime? DateNext { get; set; }
        public PackagePerson Person { get; set; }
        public InspectionCollection Inspections { get; set; }

        public class InspectionCollection : List<Inspection>
        {
        }
    }

    /// <summary>
    /// Пройденный осмотр (услуга)
    /// </summary>
    public class Inspection
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public InspectionType Type { get; set; }
    }
}

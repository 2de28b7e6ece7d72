/*
 * Data holders for importing services: one item per service, with names, ids, duration and
 * separate prices for men and women, and a package that is a list of such items sharing one price
 * type id.
 */
using System.Collections.Generic;

namespace NorbeZa.Clinic.Import
{
    class ServiceImportItem
    {
        public string ServiceName { get; set; }
        public string ServiceCode { get; set; }
        public string DoctorName { get; set; }
        public int DoctorID { get; set; }
        public string ServiceTypeName { get; set; }
        public int ServiceTypeID { get; set; }
        public string ServiceGroupName { get; set; }
        public int ServiceDuration { get; set; }
        public double PriceMan { get; set; }
        public double PriceWoman { get; set; }
    }

    class ServiceImportPackage : List<ServiceImportItem>
    {
        public int PriceType_ID { get; set; }
    }
}

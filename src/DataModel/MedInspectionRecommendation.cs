/*
 * Pairs an integer ID with a name, which ToString returns; new objects start as 0 and "-".
 */
namespace NorbeZa.Clinic.DataModel
{
    class MedInspectionRecommendation
    {
        public int ID;
        public string Name;
        public MedInspectionRecommendation()
        {
            ID = 0;
            Name = "-";
        }
        public override string ToString()
        {
            return Name;
        }
    }
}

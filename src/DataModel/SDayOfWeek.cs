/*
 * Day-of-week descriptor pairing the clinic's own number, where 1 is Monday, with a full name, a
 * short name and the matching System.DayOfWeek value.
 */
using System;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// День недели: номер (1 - понедельник), полное и краткое наименование
    /// </summary>
    class SDayOfWeek
    {
        public int Number { get; private set; }
        public string Name { get; private set; }
        public string ShortName { get; private set; }
        /// <summary>
        /// Kept beside Number because System.DayOfWeek starts from Sunday as 0, so Number cannot
        /// simply be cast to it.
        /// </summary>
        public DayOfWeek DayOfWeek { get; private set; }

        public SDayOfWeek(int _Number, string _Name, string _ShortName, DayOfWeek _DayOfWeek)
        {
            Number = _Number;
            Name = _Name;
            ShortName = _ShortName;
            DayOfWeek = _DayOfWeek;
        }
    }
}

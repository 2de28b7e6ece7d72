/*
 * Converts between day numbers 1 to 7 (Monday first), Russian day names and DayOfWeek values,
 * finds the Monday and Sunday of a date's week, and turns comma-separated short names into lists
 * of numbers and back. All lookups read one static table in which each day's number minus one
 * gives its index.
 */
using System;
using System.Collections.Generic;

namespace NorbeZa.Clinic.DataModel
{
    class Week
    {
        /// <summary>
        /// The order must stay Monday through Sunday, because GetDayOfWeek reads entries directly
        /// at index Number - 1.
        /// </summary>
        private static SDayOfWeek[] m_DaysOfWeek = new SDayOfWeek[] { 
            new SDayOfWeek(1, "Понедельник", "Пн", DayOfWeek.Monday),
            new SDayOfWeek(2, "Вторник", "Вт", DayOfWeek.Tuesday),
            new SDayOfWeek(3, "Среда", "Ср", DayOfWeek.Wednesday),
            new SDayOfWeek(4, "Четверг", "Чт", DayOfWeek.Thursday),
            new SDayOfWeek(5, "Пятница", "Пт", DayOfWeek.Friday),
            new SDayOfWeek(6, "Суббота", "Сб", DayOfWeek.Saturday),
            new SDayOfWeek(7, "Воскресенье", "Вс", DayOfWeek.Sunday)
        };

        public static int GetDayNumber(string _ShortName)
        {
            foreach (SDayOfWeek tmpDay in m_DaysOfWeek)
            {
                // The match is exact and case-sensitive with no trimming, so " Вт" with a leading
                // space is not found and gives -1.
                if (tmpDay.ShortName == _ShortName)
                {
                    return tmpDay.Number;
                }
            }
            return -1;
        }

        public static SDayOfWeek GetDayOfWeek(int _Number)
        {
            // An out-of-range number gives a placeholder day that keeps the number it was given
            // but uses DayOfWeek.Monday. It is not taken from the table.
            if (_Number < 1 || _Number > 7)
            {
                //Заменяется на Понедельник
                return new SDayOfWeek(_Number, "?????", "??", DayOfWeek.Monday);
            }
            else
            {
                return m_DaysOfWeek[_Number - 1];
            }
        }

        public static SDayOfWeek GetDayOfWeek(DayOfWeek _DayOfWeek)
        {
            // DayOfWeek counts Sunday as 0, so it is moved to 7. For example, Sunday becomes 7 and
            // is read from index 6.
            int _Number = (int)_DayOfWeek;
            if (_Number == 0)
                _Number = 7;
            return m_DaysOfWeek[_Number - 1];
        }

        public static DateTime LastDateOfWeek(DateTime _Date)
        {
            if (_Date.DayOfWeek == DayOfWeek.Sunday)
                return _Date;
            // Example: Wednesday (3) adds 4 days to reach Sunday. Sunday is handled above because
            // 7 - 0 would jump a whole week ahead. The time of day is kept.
            DateTime LastDate = _Date.AddDays(7 - (int)_Date.DayOfWeek);
            return LastDate;
        }

        public static DateTime FirstDateOfWeek(DateTime _Date)
        {
            if (_Date.DayOfWeek == DayOfWeek.Monday)
                return _Date;
            // Sunday is 0, so 1 - 0 would land on the next Monday. Example: Thursday (4) adds -3
            // days to reach Monday.
            if (_Date.DayOfWeek == DayOfWeek.Sunday)
                return _Date.AddDays(-6);
            DateTime FirstDate = _Date.AddDays(1 - (int)_Date.DayOfWeek);
            return FirstDate;
        }

        public static List<int> ToListOfNumbers(string _SelectedDays)
        {
            List<int> DayNumbers = new List<int>();
            // Items are not trimmed. Unknown or empty items are dropped without an error,
            // duplicates are kept, and an empty string gives an empty list.
            string[] ShortNames = _SelectedDays.Split(',');
            int Number;
            foreach (string sDayOfWeek in ShortNames)
            {
                Number = GetDayNumber(sDayOfWeek);
                if (Number != -1)
                {
                    DayNumbers.Add(Number);
                }
            }
            return DayNumbers;
        }

        public static string FromListOfNumbers(List<int> _DayNumbers)
        {
            string ShortNames = "";
            SDayOfWeek tmpDayOfWeek;
            foreach (int Number in _DayNumbers)
            {
                tmpDayOfWeek = GetDayOfWeek(Number);
                // Order and duplicates are kept, for example [1,3] gives "Пн,Ср". Out-of-range
                // numbers add the placeholder "??".
                ShortNames += tmpDayOfWeek.ShortName + ","; 
            }
            if (ShortNames.Length > 0)
            {
                // Removes the trailing comma. An empty list gives an empty string.
                ShortNames = ShortNames.Substring(0, ShortNames.Length - 1);
            }

            return ShortNames;
        }

        public static List<int> WeekToListOfNumbers()
        {
            List<int> DayNumbers = new List<int>();
            // Lists all seven days in order, from Monday (1) to Sunday (7).
            for (int i = 1; i <= 7; i++)
            {
                DayNumbers.Add(i);
            }
            return DayNumbers;
        }
    }
}

/*
 * Wraps one MKB10_CLASSES row as a tree node; the row is fixed at construction and callers fill
 * the child list.
 */
using System.Collections.Generic;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Узел дерева классов МКБ-10: класс и вложенные в него классы
    /// </summary>
    class MKB10Class
    {
        private dtsMKB10.MKB10_CLASSESRow m_MKB10ClassInfo;
        /// <summary>
        /// Created empty, so Chidren is never null; the getter hands out this same list.
        /// </summary>
        private List<MKB10Class> m_Chidren = new List<MKB10Class>();

        public MKB10Class(dtsMKB10.MKB10_CLASSESRow _MKB10ClassInfo)
        {
            m_MKB10ClassInfo = _MKB10ClassInfo;
        }

        public dtsMKB10.MKB10_CLASSESRow MKB10ClassInfo
        {
            get { return m_MKB10ClassInfo; }
        }

        public List<MKB10Class> Chidren
        {
            get { return m_Chidren; }
        }
    }
}

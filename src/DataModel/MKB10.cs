using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Класс - помощник по работе с классификатором МКБ внутри клиники
    /// </summary>
    class MKB10
    {
        /// <summary>
        /// Таблица, содержащая структуру классификатора
        /// </summary>
        dtsMKB10 m_dtsMKB10;
        /// <summary>
        /// Последнее ислючение из результатов выполнения функций класса
        /// </summary>
        System.Exception m_LastException;
        /// <summary>
        /// Древовидная структура классификатора МКБ для классов
        /// </summary>
        List<MKB10Class> m_ClassesTrees;
        /// <summary>
        /// Сравнение кодов МКБ. Если в коде МКБ есть части кода после точки, то точка и
        /// последующие символы отбрасываются, после чего коды сравниваются как строки.
        /// </summary>
        /// <param name="_MKB_ID_Left"></param>
        /// <param name="_MKB_ID_Right"></param>
        /// <returns></returns>
        static public int Compare(string _MKB_ID_Left, string _MKB_ID_Right)
        {
            // Only the part before the first dot takes part in the comparison, so "A01.1" and
            // "A01" compare equal (0), and "A01.1" against "A02" compares "A01" with "A02".
            int NumCharPosition = _MKB_ID_Left.IndexOf('.');
            if (NumCharPosition >= 0)
                _MKB_ID_Left = _MKB_ID_Left.Substring(0, NumCharPosition);
            NumCharPosition = _MKB_ID_Right.IndexOf('.');
            if (NumCharPosition >= 0)
                _MKB_ID_Right = _MKB_ID_Right.Substring(0, NumCharPosition);
            // String.Compare here is culture-sensitive and case-sensitive, so the ordering of
            // codes follows the current culture's string rules rather than a pure ordinal order.
            return String.Compare(_MKB_ID_Left, _MKB_ID_Right);
        }

        /// <summary>
        /// Древовидная структура классификатора МКБ для классов (Таблица MKB10_CLASSES)
        /// </summary>
        public List<MKB10Class> ClassesTrees
        {
            get { return m_ClassesTrees; }
        }
        /// <summary>
        /// Последнее ислючение из результатов выполнения функций класса
        /// </summary>
        public System.Exception LastException
        {
            get
            {
                return m_LastException;
            }
        }
        /// <summary>
        /// Вьюшка MKB10
        /// </summary>
        public DataView DefaultDataView
        {
            get { return m_dtsMKB10.MKB10.DefaultView; }
        }
        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="_dtsMKB10"></param>
        public MKB10(dtsMKB10 _dtsMKB10)
        {
            m_dtsMKB10 = _dtsMKB10;
        }
        /// <summary>
        /// Загрузка таблицы (кода и классов) из источника
        /// </summary>
        /// <returns>Если ошибка, возвращает false, исключение записано в LastException</returns>
        public bool Load()
        {
            dtsMKB10TableAdapters.MKB10TableAdapter MKB10_TA = new NorbeZa.Clinic.dtsMKB10TableAdapters.MKB10TableAdapter();
            dtsMKB10TableAdapters.MKB10_CLASSESTableAdapter MKB10Classes_TA = new NorbeZa.Clinic.dtsMKB10TableAdapters.MKB10_CLASSESTableAdapter();
            try
            {
                // Classes are filled before codes; the relation between the two tables links codes
                // to classes, so this order keeps the classes present when the codes arrive.
                MKB10Classes_TA.Fill(m_dtsMKB10.MKB10_CLASSES);
                MKB10_TA.Fill(m_dtsMKB10.MKB10);
            }
            catch (System.Exception e)
            {
                m_LastException = e;
                ProgramStart.ClinicApp.SaveExceptionToLog(e, this.GetType().Name, "");
                return false;
            }
            // The tree is rebuilt only after both fills succeed; a failed fill returns false and
            // leaves ClassesTrees as it was before.
            return MakeClassesTree();
        }
        /// <summary>
        /// Добавление класса в структуру древовидного отображения классификатора
        /// </summary>
        /// <param name="_Tree"></param>
        /// <param name="_newMKB10Class"></param>
        /// <returns></returns>
        private bool AddToTree(List<MKB10Class> _Tree, MKB10Class _newMKB10Class)
        {
            // An empty level has no candidate parent, so the search down this branch ends here.
            if (_Tree.Count == 0) return false;
            foreach (MKB10Class _MKB10Class in _Tree)
            {
                // A direct parent match wins; the class is attached to the first node whose code
                // equals its parent code.
                if (_MKB10Class.MKB10ClassInfo.MKB_CLASS_CODE == _newMKB10Class.MKB10ClassInfo.MKB_CLASS_PARENT_CODE)
                {
                    _MKB10Class.Chidren.Add(_newMKB10Class);
                    return true;
                }
                else
                {
                    // Descend only into a node whose range contains, bounds included, the new
                    // class's range, with the bounds compared by Compare, so the part after a dot
                    // is ignored.
                    if ((Compare(_MKB10Class.MKB10ClassInfo.MKB_CLASS_MIN, _newMKB10Class.MKB10ClassInfo.MKB_CLASS_MIN) <= 0) &&
                            (Compare(_MKB10Class.MKB10ClassInfo.MKB_CLASS_MAX, _newMKB10Class.MKB10ClassInfo.MKB_CLASS_MAX) >= 0))
                    {
                        // A failed search in one branch does not stop the loop; the next sibling
                        // is still tried.
                        bool found = AddToTree(_MKB10Class.Chidren, _newMKB10Class);
                        if (found)
                            return true;
                    }
                }
            }
            // A class with no parent found is dropped from the tree without an error; the row
            // itself stays in the table.
            return false;
        }
        /// <summary>
        /// Построение структуры древовидного отображения классификатора
        /// </summary>
        /// <returns></returns>
        private bool MakeClassesTree()
        {
            try
            {
                // The tree is rebuilt from scratch on every call, so earlier node lists are not
                // reused.
                m_ClassesTrees = new List<MKB10Class>();
                // Rows are visited in table order, so a parent row must come before its children
                // or the children will not find it and are left out.
                foreach (dtsMKB10.MKB10_CLASSESRow currentRow in m_dtsMKB10.MKB10_CLASSES.Rows)
                {
                    MKB10Class newClass = new MKB10Class(currentRow);
                    if (newClass.MKB10ClassInfo.IsMKB_CLASS_PARENT_CODENull())
                    {
                        m_ClassesTrees.Add(newClass);
                    }
                    else
                    {
                        //Проходим по списку построенной структуры, в поисках родителя.
                        // Если не получается, продолжаем обход по дочерним элементам и т.д.
                        AddToTree(m_ClassesTrees, newClass);
                    }
                }
            }
            catch (System.Exception e)
            {
                m_LastException = e;
                ProgramStart.ClinicApp.SaveExceptionToLog(e, this.GetType().Name, "");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Сохранение таблиц
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            dtsMKB10TableAdapters.MKB10TableAdapter MKB10_TA = new NorbeZa.Clinic.dtsMKB10TableAdapters.MKB10TableAdapter();
            dtsMKB10TableAdapters.MKB10_CLASSESTableAdapter MKB10Classes_TA = new NorbeZa.Clinic.dtsMKB10TableAdapters.MKB10_CLASSESTableAdapter();
            try
            {
                // Classes are saved before codes, so new class rows exist in the database before
                // the code rows that refer to them are written.
                MKB10Classes_TA.Update(m_dtsMKB10.MKB10_CLASSES);
                // If the class update succeeds and this one throws, the class changes stay saved
                // while the method still returns false.
                MKB10_TA.Update(m_dtsMKB10.MKB10);
            }
            catch (System.Exception e)
            {
                m_LastException = e;
                ProgramStart.ClinicApp.SaveExceptionToLog(e, this.GetType().Name, "");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Откат последних изменений в таблицах
        /// </summary>
        /// <returns></returns>
        public bool Rollback()
        {
            try
            {
                // RejectChanges reverts only unsaved changes; the class tree is not rebuilt, so
                // nodes made from rows that are now rejected stay in ClassesTrees.
                m_dtsMKB10.MKB10.RejectChanges();
                m_dtsMKB10.MKB10_CLASSES.RejectChanges();
            }
            catch (System.Exception e)
            {
                m_LastException = e;
                ProgramStart.ClinicApp.SaveExceptionToLog(e, this.GetType().Name, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Создание вьюшки под таблицу кода классификатора (он же MKB10)
        /// </summary>
        /// <returns></returns>
        public DataView CreateMKB10DataView()
        {
            DataView tab = new DataView(m_dtsMKB10.MKB10);
            return tab;
        }
        /// <summary>
        /// Создание вьюшки под таблицу классов классификатора (он же MKB10_CLASSES)
        /// </summary>
        /// <returns></returns>
        public DataView CreateMKB10ClassesDataView()
        {
            DataView tab = new DataView(m_dtsMKB10.MKB10_CLASSES);
            return tab;
        }
        /// <summary>
        /// Получение отношения между таблицами кода классификатора (он же MKB10)
        /// и его классов (он же MKB10_CLASSES)
        /// </summary>
        /// <returns></returns>
        public DataRelation GetMKB10ClassesDataRelaion()
        {
            return m_dtsMKB10.Relations["FK_MKB10_MKB10_CLA_MKB10_CL"];
        }
        /// <summary>
        /// Получение ряда таблицы кода классификатора с заданным кодом
        /// </summary>
        /// <param name="_Code">Код</param>
        /// <returns></returns>
        public dtsMKB10.MKB10Row GetMKB10ByCode(string _Code)
        {
            DataRow[] foundRows;
            // Single quotes are doubled so a code containing a quote does not break the filter
            // expression; a null code searches for an empty code.
            foundRows = m_dtsMKB10.MKB10.Select("MKB_ID = '" + (_Code ?? "").Replace("'", "''") + "'");
            // When several rows match, only the first is returned; null means no row has this
            // code.
            if (foundRows.Length > 0)
                return foundRows[0] as dtsMKB10.MKB10Row;
            else
                return null;
        }
    }
}

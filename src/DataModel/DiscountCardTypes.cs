using System;
using System.Data;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Типы дисконтных карт
    /// </summary>
    class DiscountCardTypes
    {
        private dtsDictionaries.DISCOUNT_CARD_TYPEDataTable m_dtDiscountTypeCards;
        /// <summary>
        /// Последняя ошибка из результатов работы методов класса
        /// </summary>
        System.Exception m_LastException;

       /// <summary>
        /// Последняя ошибка, если при работе были ошибки
        /// </summary>
        public System.Exception LastException
        {
            get
            {
                return m_LastException;
            }
        }

        /// <summary>
        /// Вьюшка таблицы типов дисконтных карт
        /// </summary>
        public DataView DefaultDataView
        {
            get { return m_dtDiscountTypeCards.DefaultView; }
        }

        /// <summary>
        /// Конструктор класса
        /// </summary>
        /// <param name="_dtDiscountTypeCards"></param>
        public DiscountCardTypes(dtsDictionaries.DISCOUNT_CARD_TYPEDataTable _dtDiscountTypeCards)
        {
            m_dtDiscountTypeCards = _dtDiscountTypeCards;
        }

        /// <summary>
        /// Перезагрузка таблицы типов дисконтных карт (предварительно вызываем Rollback)
        /// </summary>
        /// <param name="_ClearBeforeFill">Очищать или нет таблицу перед вставкой в нее данных</param>
        /// <returns>Если при перезагрузке произошли ошибки, то возвращаем false, ошибка в LastException</returns>
        public bool Reload(bool _ClearBeforeFill = false)
        {
            // Unsaved edits are discarded first; if this fails, nothing is loaded.
            if (!Rollback()) return false;
            // Reload defaults to not clearing, unlike Load, so existing rows are merged with the
            // fetched data rather than removed.
            return Load(_ClearBeforeFill);
        }
        /// <summary>
        /// Загрузка таблицы типов дисконтных карт
        /// </summary>
        /// <param name="_ClearBeforeFill">Очищать или нет таблицу перед вставкой в нее данных</param>
        /// <returns>Если при загрузке произошли ошибки, то возвращаем false, ошибка в LastException</returns>
        public bool Load(bool _ClearBeforeFill = true)
        {
          dtsDictionariesTableAdapters.DISCOUNT_CARD_TYPETableAdapter DCT_TA = new NorbeZa.Clinic.dtsDictionariesTableAdapters.DISCOUNT_CARD_TYPETableAdapter();
            try
            {
                // With clearing off, fetched rows are merged into rows already in the table
                // instead of replacing them.
                DCT_TA.ClearBeforeFill = _ClearBeforeFill;
                DCT_TA.Fill(m_dtDiscountTypeCards);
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
        /// Сохранение изменений в таблице типов дисконтных карт
        /// </summary>
        /// <returns>Если при сохранении произошли ошибки, то возвращаем false, ошибка в LastException</returns>
        public bool Save()
        {
            dtsDictionariesTableAdapters.DISCOUNT_CARD_TYPETableAdapter DCT_TA = new NorbeZa.Clinic.dtsDictionariesTableAdapters.DISCOUNT_CARD_TYPETableAdapter();
            try
            {
                // Update writes the inserted, changed and deleted rows; an exception leaves the
                // table's unsaved changes in place.
                DCT_TA.Update(m_dtDiscountTypeCards);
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
        /// Отмена всех несохраненных изменений в таблице
        /// </summary>
        /// <returns>Если при отмене произошли ошибки, то возвращаем false, ошибка в LastException</returns>
        public bool Rollback()
        {
            try
            {
                // Unsaved edits, added rows and deletions are all undone to the last accepted
                // state.
                m_dtDiscountTypeCards.RejectChanges();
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
        /// Создание новой вьюшки для таблицы типов дисконтных карт
        /// </summary>
        /// <returns></returns>
        public DataView CreateDataView()
        {
            DataView tab = new DataView(m_dtDiscountTypeCards);
            return tab;
        }
    }
}

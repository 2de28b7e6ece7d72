/*
 * Keeps the promotion tables of a caller-supplied dictionaries dataset in step with the database.
 * PROMOTION, PROMOTION_CONTEXT and PROMOTION_MATERIALS are loaded through their table adapters,
 * and changes to all three are saved in one UpdateAll call. It also offers filtered views and
 * lookup by ID. Methods that fail return false or null, store the exception in m_LastException and
 * write it to the application log, so callers read LastException after a failed call. Rollback and
 * Reload both end in a clearing Load, which discards unsaved edits.
 */
using System;

namespace NorbeZa.Clinic.DataModel
{
    class Promotions
    {
        /// <summary>
        /// Supplied by the constructor and not created here; the views, DefaultDataView and
        /// FindByID all read this same dataset.
        /// </summary>
        dtsDictionaries m_dtsDictionaries;
        System.Exception m_LastException;

        /// <summary>
        /// Последнее исключение, суть ошибки
        /// </summary>
        public Exception LastException { get { return m_LastException; } }

        /// <summary>
        /// DataTable.DefaultView is one shared view per table, so a RowFilter or Sort set through
        /// this property is seen by every other user of it.
        /// </summary>
        public System.Data.DataView DefaultDataView { get { return m_dtsDictionaries.PROMOTION.DefaultView; } }

        /// <summary>
        /// Конструктор
        /// </summary>
        public Promotions(dtsDictionaries _dtsDictionaries)
        {
            m_dtsDictionaries = _dtsDictionaries;
        }

        /// <summary>
        /// Перезагружает данные в m_dtsDictionaries
        /// </summary>
        /// <param name="_ClearBeforeFill">True - перед чтением очищает текущую таблицу</param>
        public bool Reload(bool _ClearBeforeFill = false)
        {
            // Откатываем все изменения для данных в таблице
            if (!Rollback()) return false;

            // Rollback has already run Load(true), so this second Load applies the caller's flag.
            // With false, the fetched PROMOTION rows merge onto the rows just reloaded.
            return Load(_ClearBeforeFill);
        }

        /// <summary>
        /// Загружает акции
        /// </summary>
        public bool Load(bool _ClearBeforeFill = true)
        {
            dtsDictionariesTableAdapters.PROMOTIONTableAdapter PromotionTA = new dtsDictionariesTableAdapters.PROMOTIONTableAdapter();
            dtsDictionariesTableAdapters.PROMOTION_CONTEXTTableAdapter PromotionContextTA = new dtsDictionariesTableAdapters.PROMOTION_CONTEXTTableAdapter();
            dtsDictionariesTableAdapters.PROMOTION_MATERIALSTableAdapter PromotionMaterialsTA = new dtsDictionariesTableAdapters.PROMOTION_MATERIALSTableAdapter();

            try
            {
                // Only PROMOTION honours the clear flag. Both child tables are always emptied and
                // refetched in full, so stale context or material rows never survive a load.
                m_dtsDictionaries.PROMOTION_CONTEXT.Clear();
                m_dtsDictionaries.PROMOTION_MATERIALS.Clear();

                PromotionTA.ClearBeforeFill = _ClearBeforeFill;
                PromotionTA.Fill(m_dtsDictionaries.PROMOTION);
                PromotionContextTA.Fill(m_dtsDictionaries.PROMOTION_CONTEXT);
                PromotionMaterialsTA.Fill(m_dtsDictionaries.PROMOTION_MATERIALS);
            }
            catch (System.Exception ex)
            {
                // A throw partway leaves the tables partly refilled. For example, if the materials
                // fill fails, PROMOTION_MATERIALS stays empty while the other two tables hold
                // fresh rows.
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cохраняет акции
        /// </summary>
        public bool Save()
        {
            dtsDictionariesTableAdapters.PROMOTIONTableAdapter PromotionTA = new dtsDictionariesTableAdapters.PROMOTIONTableAdapter();
            dtsDictionariesTableAdapters.PROMOTION_CONTEXTTableAdapter PromotionContextTA = new dtsDictionariesTableAdapters.PROMOTION_CONTEXTTableAdapter();
            dtsDictionariesTableAdapters.PROMOTION_MATERIALSTableAdapter PromotionMaterialsTA = new dtsDictionariesTableAdapters.PROMOTION_MATERIALSTableAdapter();
            // The manager sends the pending inserts, updates and deletes of all three tables
            // through one UpdateAll on the shared dataset.
            dtsDictionariesTableAdapters.TableAdapterManager tm = new dtsDictionariesTableAdapters.TableAdapterManager();

            try
            {
                tm.PROMOTIONTableAdapter = PromotionTA;
                tm.PROMOTION_CONTEXTTableAdapter = PromotionContextTA;
                tm.PROMOTION_MATERIALSTableAdapter = PromotionMaterialsTA;

                tm.UpdateAll(m_dtsDictionaries);
            }
            catch (System.Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Откат изменений с последующей перезагрузкой
        /// </summary>
        public bool Rollback()
        {
            try
            {
                // Load catches its own exceptions and returns false, so the result here is
                // normally Load's own success flag.
                return Load(true);
            }
            catch (System.Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
                return false;
            }
        }

        /// <summary>
        /// Создает представление
        /// </summary>
        /// <param name="_bShowObsolete">True - отображать архивные элементы (PROMO_OBSOLETE = 1)</param>
        /// <param name="_Promo_ID">ID текущей акции. Отображается если не 0 и _bShowObsolete = false</param>
        public System.Data.DataView CreateDataView(bool _bShowObsolete = false, int _Promo_ID = 0)
        {
            System.Data.DataView DView = new System.Data.DataView(m_dtsDictionaries.PROMOTION);

            string Filter = "";
            // With _bShowObsolete false and _Promo_ID 5, the filter is "(PROMO_OBSOLETE = 0 OR
            // PROMO_ID = 5)", which keeps archived promotion 5 visible next to active ones. With
            // _bShowObsolete true the filter stays empty and every row shows.
            if (!_bShowObsolete) Filter = "(PROMO_OBSOLETE = 0 OR PROMO_ID = " + _Promo_ID.ToString() + ")";
            DView.RowFilter = Filter;

            return DView;
        }

        /// <summary>
        /// Поиск акции по идентификатору
        /// </summary>
        /// <param name="_ID">Идентификатор</param>
        public dtsDictionaries.PROMOTIONRow FindByID(int _ID)
        {
            try
            {
                // Returns null when no row has this ID, so a null result can mean either not found
                // or an exception. m_LastException is only set on failure and never cleared.
                return m_dtsDictionaries.PROMOTION.FindByPROMO_ID(_ID);
            }
            catch (Exception ex)
            {
                m_LastException = ex;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, GetType().Name, "");
            }

            return null;
        }
    }
}

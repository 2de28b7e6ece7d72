using System;
using System.Collections;
using NorbeZa.Clinic.Options;

namespace NorbeZa.Clinic.Options
{
    /// <summary>
    /// Базовый класс для групп опций
    /// </summary>
    public abstract class CBaseOptionsGroup : IBaseOptionsGroup
    {
        /// <summary>
        /// Получить список опций
        /// </summary>
        /// <returns></returns>
        public abstract ArrayList GetOptionsList();

        /// <summary>
        /// Установить опции(по "рабски" копирует элементы)
        /// </summary>
        /// <param name="_OptionsGroup">группа с устанавливаемыми опциями</param>
        public void SetOptions(IBaseOptionsGroup _OptionsGroup)
        {
            // Only a group of the exact same runtime type is copied; any other group is silently
            // ignored. Items are matched by position, so both lists must come from the same
            // GetOptionsList order.
            if (_OptionsGroup.GetType() == this.GetType())
            {
                ArrayList _ThisOptionsList = ((IBaseOptionsGroup)this).GetOptionsList();
                ArrayList _NewOptionsList = _OptionsGroup.GetOptionsList();

                // Iterates this list's count and indexes the other list by the same position, so
                // both groups must expose equally long lists.
                for (int i = 0; i < _ThisOptionsList.Count; i++)
                    ((IBaseOptions)_ThisOptionsList[i]).SetOptions(((IBaseOptions)_NewOptionsList[i]).GetOptions());

            }
        }

        /// <summary>
        /// Проверка на равенство всех членов двух объектов
        /// </summary>
        /// <param name="_OptionsGroup">объектов для сравнения</param>
        /// <returns>проеврка на равенство</returns>
        public Boolean IsEqual(IBaseOptionsGroup _OptionsGroup)
        {
            // A group of another type is reported as equal, because the check is skipped and true
            // is returned.
            if (_OptionsGroup.GetType() == this.GetType())
            {
                ArrayList _ThisOptionsList = ((IBaseOptionsGroup)this).GetOptionsList();
                ArrayList _NewOptionsList = _OptionsGroup.GetOptionsList();

                for (int i = 0; i < _ThisOptionsList.Count; i++)
                {
                    // Each item here is cast to CBaseOptions, not only IBaseOptions, so every item
                    // in the list must derive from that class.
                    Boolean _IsEqual = ((CBaseOptions)_ThisOptionsList[i]).IsEqual(((IBaseOptions)_NewOptionsList[i]).GetOptions());
                    if (!_IsEqual)
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Заполнить опции тумолчанию
        /// </summary>
        public void FillDefaults()
        {
            // Resets every item that GetOptionsList returns; an item left out of that list keeps
            // its current values.
            ArrayList _OptionsList = ((IBaseOptionsGroup)this).GetOptionsList();

            for (int i = 0; i < _OptionsList.Count; i++)
                ((IBaseOptions)_OptionsList[i]).FillDefaults();
        }
    }

}

using System.Collections.Generic;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Группа материалов
    /// </summary>
    internal class MaterialGroup
    {
        private dtsDictionaries.MATERIAL_GROUPSRow m_MaterialGroupInfo;
        /// <summary>
        /// The name keeps its spelling; the list is exposed directly through Children.
        /// </summary>
        private List<MaterialGroup> m_Chidren;

        /// <summary>
        /// Ссылка на родительскую группу
        /// </summary>
        public MaterialGroup Parent { get; set; }

        /// <summary>
        /// Ссылка на данные группы материала
        /// </summary>
        public dtsDictionaries.MATERIAL_GROUPSRow MaterialGroupInfo
        {
            get { return m_MaterialGroupInfo; }
        }

        /// <summary>
        /// Дочерние группы
        /// </summary>
        public List<MaterialGroup> Children
        {
            get { return m_Chidren; }
        }

        /// <summary>
        /// Создать группу материалов по ссылке на данные группы материала
        /// </summary>
        /// <param name="_MaterialGroupInfo">Данные группы материала</param>
        public MaterialGroup(dtsDictionaries.MATERIAL_GROUPSRow _MaterialGroupInfo)
        {
            m_MaterialGroupInfo     = _MaterialGroupInfo;
            // Children always starts as an empty list, never null. Adding a child does not set its
            // Parent; callers must set both sides.
            m_Chidren               = new List<MaterialGroup>();
            // A null Parent marks a top level group.
            Parent                  = null;
        }
    }
}

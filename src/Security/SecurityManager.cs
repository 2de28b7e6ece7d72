using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Действие, для которого открывается форма
    /// </summary>
    public enum ActionType
    {
        Add,
        Edit,
        View,
        Choose,
        ChooseOnly
    }
}

namespace NorbeZa.Clinic.Security
{
    /// <summary>
    /// Объект защиты: документ или справочник
    /// </summary>
    public enum SecurityObject
    {
        None,
        DocumentReception,
        DocumentFinalAct,
        DirectoryInsOrganizations,
        DirectoryPersons,
        DirectoryReceptionRecords
    }

    /// <summary>
    /// Действие с объектом защиты
    /// </summary>
    public enum SecurityAction
    {
        Create
    }

    /// <summary>
    /// Объекты защиты форм
    /// </summary>
    static class SecurityRepository
    {
        private static readonly Dictionary<string, SecurityObject> m_FormObjects = new Dictionary<string, SecurityObject>()
        {
            { "FormFinalAct", SecurityObject.DocumentFinalAct },
            { "FormInsOrganization", SecurityObject.DirectoryInsOrganizations },
            { "FormLegalRepPerson", SecurityObject.DirectoryPersons },
            { "FormPersonsReceptionRecords", SecurityObject.DirectoryReceptionRecords }
        };

        /// <summary>
        /// Объект защиты по имени типа формы; None, если форма не защищается
        /// </summary>
        public static SecurityObject GetSecurityObject(string _TypeName)
        {
            SecurityObject result;
            if (m_FormObjects.TryGetValue(_TypeName, out result))
                return result;
            return SecurityObject.None;
        }
    }

    /// <summary>
    /// Пользователь программы
    /// </summary>
    class SecurityUser
    {
        public SecurityUser(string _F_IO)
        {
            F_IO = _F_IO;
        }

        /// <summary>
        /// Имя пользователя (пишется в поля автора)
        /// </summary>
        public string F_IO { get; private set; }
    }

    /// <summary>
    /// Текущий пользователь и его права. Модели ролей в программе нет: пользователь - пользователь
    /// операционной системы, ему разрешено все
    /// </summary>
    class SecurityToken
    {
        public SecurityToken()
        {
            User = new SecurityUser(Environment.UserName);
        }

        public SecurityUser User { get; private set; }

        public bool IsCan(SecurityObject _Object, SecurityAction _Action)
        {
            return true;
        }
    }

    /// <summary>
    /// Проверка прав на форму. Все права разрешены; форма, открытая для просмотра (ActionType.View),
    /// становится только для чтения: элементы ввода отключаются, кроме названных в списке исключений
    /// </summary>
    static class SecurityManager
    {
        public static bool CheckObjectAuthorization(Form _Form, SecurityObject _Object, List<string> _ReadOnlyExclusionComponentList)
        {
            return true;
        }

        public static bool CheckDirectoryItemAuthorization(Form _Form, SecurityObject _Object, ActionType _Action, List<string> _ReadOnlyExclusionComponentList)
        {
            if (_Action == ActionType.View)
                SetReadOnly(_Form, _ReadOnlyExclusionComponentList);
            return true;
        }

        /// <summary>
        /// Список (справочник) проверяется на право _Action (его вызывающий - FormPersonsReceptionRecords - всегда
        /// проверяет просмотр); все права разрешены, поэтому ни изменение, ни добавление, ни удаление не запрещаются
        /// </summary>
        public static bool CheckDirectoryAuthorization(Form _Form, SecurityObject _Object, ActionType _Action,
            List<string> _ReadOnlyEditExclusionComponentList, List<string> _ReadOnlyChooseExclusionComponentList,
            List<string> _DenyCreateItemComponentList, List<string> _DenyDeleteItemComponentList)
        {
            return true;
        }

        public static bool CheckDocumentAuthorization(Form _Form, DateTime _DocDate, SecurityObject _Object, ActionType _Action,
            List<string> _ReadOnlyExclusionComponentList, List<string> _DenyEditPriceComponentList, List<string> _DenyEditMaterialComponentList)
        {
            if (_Action == ActionType.View)
                SetReadOnly(_Form, _ReadOnlyExclusionComponentList);
            return true;
        }

        /// <summary>
        /// Отключает ввод во всех вложенных элементах, кроме исключенных (и их содержимого)
        /// </summary>
        private static void SetReadOnly(Control _Parent, List<string> _Exclusions)
        {
            foreach (Control control in _Parent.Controls)
            {
                if (_Exclusions.Contains(control.Name))
                    continue;
                if (control is TextBoxBase)
                    ((TextBoxBase)control).ReadOnly = true;
                else if (control is DataGridView)
                {
                    DataGridView grid = (DataGridView)control;
                    grid.ReadOnly = true;
                    grid.AllowUserToAddRows = false;
                    grid.AllowUserToDeleteRows = false;
                }
                else if (control is ButtonBase || control is ListControl || control is DateTimePicker || control is UpDownBase
                    || control is MonthCalendar || control is TrackBar)
                    control.Enabled = false;
                else if (control is ToolStrip)
                    SetReadOnly(((ToolStrip)control).Items, _Exclusions);
                else
                    SetReadOnly(control, _Exclusions);
            }
        }

        private static void SetReadOnly(ToolStripItemCollection _Items, List<string> _Exclusions)
        {
            foreach (ToolStripItem item in _Items)
            {
                if (_Exclusions.Contains(item.Name) || item is ToolStripLabel || item is ToolStripSeparator)
                    continue;
                if (item is ToolStripTextBox)
                    ((ToolStripTextBox)item).ReadOnly = true;
                else
                    item.Enabled = false;
            }
        }
    }
}

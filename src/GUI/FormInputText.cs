/*
 * Prompts for one block of multiline text. The caller supplies the caption and the starting text,
 * and reads the result from Data after the dialog closes. On load the caller's security object is
 * checked, and a failed check closes the dialog with Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NorbeZa.Clinic.Security;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// Диалог ввода текста
    /// </summary>
    internal partial class FormInputText : Form
    {
        private SecurityObject m_ParentSecurityObject = SecurityObject.None;
        /// <summary>
        /// Component names passed to the authorization check as exclusions; only the Cancel button
        /// is listed.
        /// </summary>
        private List<string> m_ReadOnlyExclusionComponentList = new List<string>(new string[] { "btnCancel" });

        /// <param name="_Caption">Заголовок окна</param>
        /// <param name="_Value">Текст по умолчанию</param>
        /// <param name="_ParentSecurityObject">Объект защиты вызывающей формы</param>
        public FormInputText(string _Caption, string _Value, SecurityObject _ParentSecurityObject)
        {
            InitializeComponent();
            m_ParentSecurityObject = _ParentSecurityObject;
            Text = _Caption;
            txtData.Text = _Value;
        }

        /// <summary>
        /// Введенный текст
        /// </summary>
        public string Data
        {
            // Read straight from the box, so it also returns text after Cancel; check DialogResult
            // first.
            get { return txtData.Text; }
        }

        private void FormInputText_Load(object sender, EventArgs e)
        {
            if (!SecurityManager.CheckObjectAuthorization(this, m_ParentSecurityObject, m_ReadOnlyExclusionComponentList))
                DialogResult = DialogResult.Cancel;
        }
    }
}

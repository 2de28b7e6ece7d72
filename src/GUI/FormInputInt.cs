using System;
using System.Windows.Forms;
using System.Collections.Generic;
using NorbeZa.Clinic.Security;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// Represent dialog to input Int
    /// </summary>
    internal partial class FormInputInt : Form
    {
        /// <summary>
        /// Security context checked on Load; the default None is passed through as is.
        /// </summary>
        private SecurityObject          m_ParentSecurityObject = SecurityObject.None;
        /// <summary>
        /// Controls named here stay usable when the form is made read-only, so the user can still
        /// close it with Cancel.
        /// </summary>
        private List<string>            m_ReadOnlyExclusionComponentList = 
            new List<string>(new string[] { "btnCancel" });

        /// <summary>
        /// Create dialog to input Int
        /// </summary>
        /// <param name="_Value">Default value</param>
        /// <param name="_ValueName">Value name</param>
        /// <param name="_Min">Min value</param>
        /// <param name="_Max">Max value</param>
        /// <param name="_ParentSecurityObject">Parent security object</param>
        public FormInputInt(int _Value, string _ValueName, int _Min = 0, int _Max = 0, SecurityObject _ParentSecurityObject = SecurityObject.None)
        {
            InitializeComponent();

            this.m_ParentSecurityObject = _ParentSecurityObject;

            lblValueName.Text = _ValueName;

            updValue.Minimum = (decimal)_Min;
            updValue.Maximum = (decimal)_Max;
            // NumericUpDown throws if Value falls outside Minimum..Maximum, so the default is
            // clamped first: Min 1, Max 10, value 0 gives 1. With the default limits 0 and 0, only
            // 0 can be entered.
            updValue.Value    = Math.Min(Math.Max((decimal)_Value, updValue.Minimum), updValue.Maximum);
        }

        private void FormInputInt_Load(object sender, EventArgs e)
        {
            // установим режим защиты данных
            if (!SecurityManager.CheckObjectAuthorization(this, m_ParentSecurityObject, m_ReadOnlyExclusionComponentList))
            {
                // If authorization fails, the dialog ends as soon as it loads and ShowDialog
                // returns Cancel.
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}

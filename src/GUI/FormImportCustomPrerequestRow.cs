/*
 * Edits one imported workplace row. Each text box is filled from the row column named in its Tag,
 * and only the boxes whose columns are mapped from the file can be edited. Column errors already
 * set on the row are shown beside the boxes. On OK the enabled boxes are written back in a single
 * edit and the row is validated again. The dialog closes with OK only when that validation
 * succeeds; otherwise the new values stay in the row and the form stays open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using NorbeZa.Clinic.Import;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// Рабочее место импортируемой предварительной заявки: правка полей, сопоставленных с колонками файла,
    /// и повторная проверка
    /// </summary>
    internal partial class FormImportCustomPrerequestRow : Form
    {
        private DataRowView m_Row;
        private PrerequestImportValidator m_PrerequestImportValidator;

        /// <param name="_Row">рабочее место (строка WORKPLACE)</param>
        /// <param name="_PrerequestImportValidator">проверка рабочих мест</param>
        /// <param name="_SelectedFields">поля, сопоставленные с колонками файла (доступны для правки)</param>
        public FormImportCustomPrerequestRow(DataRowView _Row, PrerequestImportValidator _PrerequestImportValidator, List<string> _SelectedFields)
        {
            InitializeComponent();
            m_Row = _Row;
            m_PrerequestImportValidator = _PrerequestImportValidator;

            // The Tag of each box is the column name, so a new field needs both a Tag and an entry
            // in FieldBoxes. A null column shows as empty text.
            foreach (TextBox txt in FieldBoxes())
            {
                string column = (string)txt.Tag;
                txt.Text = m_Row.Row.IsNull(column) ? "" : (string)m_Row[column];
                txt.Enabled = _SelectedFields.Contains(column);
            }
            ShowErrors();
        }

        private List<TextBox> FieldBoxes()
        {
            // Filling, error display and saving all walk this same list of six boxes.
            return new List<TextBox>(new TextBox[] { txtNumber, txtPostName, txtPostDepartment, txtHazards, txtManCount, txtWomanCount });
        }

        private void ShowErrors()
        {
            foreach (TextBox txt in FieldBoxes())
            {
                // GetColumnError gives an empty string for a column without an error, and that
                // clears any icon left on the box.
                errorProvider.SetError(txt, m_Row.Row.GetColumnError((string)txt.Tag));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Read before the edit so the second ValidateRow argument is true only when the
            // trimmed hazards text differs from the stored value. For example, stored "A1" and box
            // "A1 " compare equal.
            string oldHazards = m_Row.Row.IsNull("WP_HAZARDS") ? "" : (string)m_Row["WP_HAZARDS"];

            m_Row.BeginEdit();
            foreach (TextBox txt in FieldBoxes())
            {
                // Disabled boxes are skipped, so unmapped columns keep their values. Blank or
                // whitespace-only text is stored as DBNull, not as an empty string.
                if (txt.Enabled)
                    m_Row[(string)txt.Tag] = txt.Text.Trim() == "" ? (object)DBNull.Value : txt.Text.Trim();
            }
            m_Row.EndEdit();

            if (!m_PrerequestImportValidator.ValidateRow((dtsImportCustomRequest.WORKPLACERow)m_Row.Row, txtHazards.Text.Trim() != oldHazards, false))
            {
                MessageBox.Show("Произошла ошибка: " + Environment.NewLine + m_PrerequestImportValidator.LastException.Message, "Ошибка",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}

using System.Windows.Forms;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.Security;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// Формы документов по их типу
    /// </summary>
    static class DocumentsManager
    {
        /// <summary>
        /// Открывает форму документа и возвращает ее результат; для документа без формы - None
        /// </summary>
        public static DialogResult OpenDocumentGUIForm(ActionType _Action, Document _Document)
        {
            ReceptionDocument receptionDocument = _Document as ReceptionDocument;
            if (receptionDocument != null)
            {
                using (FormDocReception form = new FormDocReception(_Action, receptionDocument))
                {
                    return form.ShowDialog();
                }
            }
            MessageBox.Show("Для документа \"" + _Document.GetDocumentsString() + "\" нет формы", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return DialogResult.None;
        }
    }
}

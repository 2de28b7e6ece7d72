/*
 * Imports a preliminary request from a workbook file. The menu handler only asks for the file
 * name, and ImportPrerequest does the work: it builds an ImportSource with the predefined columns,
 * parses it, and turns parse failures into messages. Only after a successful parse does it run the
 * import wizard, closing the source afterwards.
 */
using System;
using System.Windows.Forms;

using NorbeZa.Clinic.Import;

namespace NorbeZa.Clinic.GUI
{
    internal partial class MainForm
    {
        /// <summary>
        /// Импорт предварительной заявки: выбор файла Microsoft Excel, затем мастер импорта
        /// </summary>
        private void miImportPrerequest_Click(object sender, EventArgs e)
        {
            string fileName;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = "Файл предварительной заявки";
                dlg.Filter = "Книги Microsoft Excel (*.xls;*.xlsx)|*.xls;*.xlsx|Все файлы (*.*)|*.*";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                fileName = dlg.FileName;
            }
            // The handler ignores the result; ImportPrerequest is internal and returns whether a
            // request was created.
            ImportPrerequest(fileName);
        }

        /// <summary>
        /// Разбор файла и мастер импорта; true, если заявка создана
        /// </summary>
        internal bool ImportPrerequest(string _FileName)
        {
            ImportSource source = new ImportSource(_FileName, PrerequestImportValidator.CreatePredefinedColumns());
            try
            {
                // Parsing happens before the wizard opens, so the wizard always receives a parsed
                // source.
                source.Parse();
            }
            catch (ImportSourceIncorrectedException)
            {
                MessageBox.Show("Выбранный файл импорта не является файлом Microsoft Excel", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (DataNotFoundException)
            {
                MessageBox.Show("Выбранный файл импорта не содержит данных. Проверьте корректность заполнения файла импорта", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            catch (Exception ex)
            {
                // Any other parse error is written to the log under this form's name and also
                // shown with its text.
                string msg = "Ошибка разбора файла импорта. " + Environment.NewLine + "Получена ошибка: " + Environment.NewLine + ex.Message;
                ProgramStart.ClinicApp.SaveExceptionToLog(ex, Name, msg);
                MessageBox.Show(msg, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The finally block closes the source whether the wizard ends with OK, is cancelled or
            // throws.
            try
            {
                using (FormImportCustomPrerequest form = new FormImportCustomPrerequest(source, _FileName))
                {
                    // True only if the wizard closes with OK.
                    return form.ShowDialog(this) == DialogResult.OK;
                }
            }
            finally
            {
                source.Close();
            }
        }
    }
}

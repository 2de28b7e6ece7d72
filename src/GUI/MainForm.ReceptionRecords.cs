/*
 * Opens the reception-records form in Edit mode for a patient chosen in the list, doing nothing if
 * the choice is cancelled or the patient fails to load.
 */
using System;
using NorbeZa.Clinic.DataModel;
using NorbeZa.Clinic.Security;

namespace NorbeZa.Clinic.GUI
{
    partial class MainForm
    {
        /// <summary>
        /// Записи на прием выбранного пациента
        /// </summary>
        private void miPersonsReceptionRecords_Click(object sender, EventArgs e)
        {
            Person patient = ChoosePatient();
            if (patient == null)
                return;
            using (FormPersonsReceptionRecords form = new FormPersonsReceptionRecords(ActionType.Edit, patient))
                form.ShowDialog(this);
        }
    }
}

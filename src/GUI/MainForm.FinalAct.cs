/*
 * Two menu handlers for final acts. A new act is created for an organization chosen from the list
 * and opened in Add mode. An existing act is found by its number, loaded and opened in Edit mode.
 * Failures are reported through ShowError with the act's LastException.
 */
using System;
using System.Windows.Forms;
using NorbeZa.Clinic.DataModel;

namespace NorbeZa.Clinic.GUI
{
    internal partial class MainForm
    {
        /// <summary>
        /// Новый заключительный акт: организация выбирается из списка, затем открывается форма акта
        /// </summary>
        private void miNewFinalAct_Click(object sender, EventArgs e)
        {
            // The chosen ID is read before the chooser is disposed; cancelling ends the handler
            // with nothing created.
            int org_ID;
            using (FormOrganizations choose = new FormOrganizations(ActionType.Choose, OrgType.Other, 0))
            {
                if (choose.ShowDialog(this) != DialogResult.OK)
                    return;
                org_ID = choose.Result_ID;
            }
            FinalAct act = new FinalAct();
            // Create reports failure by returning false, so the form is never opened for an act
            // that was not created.
            if (!act.Create(org_ID))
            {
                ShowError("Не удалось создать заключительный акт", act.LastException);
                return;
            }
            using (FormFinalAct form = new FormFinalAct(ActionType.Add, act))
                form.ShowDialog(this);
        }

        /// <summary>
        /// Сохраненный заключительный акт по номеру (последний акт с этим номером); окна списка актов нет
        /// </summary>
        private void miOpenFinalAct_Click(object sender, EventArgs e)
        {
            int number;
            using (FormInputInt input = new FormInputInt(1, "Номер заключительного акта", 1, int.MaxValue))
            {
                if (input.ShowDialog(this) != DialogResult.OK)
                    return;
                number = (int)input.updValue.Value;
            }
            // The adapter returns 0 when no act has this number, and the user is told it was not
            // found.
            int act_ID = new dtsFinalActDataTableAdapters.FinalActTableAdapter().GetLastActByNumber(number);
            if (act_ID == 0)
            {
                MessageBox.Show("Заключительный акт № " + number.ToString() + " не найден", "Заключительные акты", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            FinalAct act = new FinalAct();
            // Load returns false on failure, and the message then includes the act's
            // LastException.
            if (!act.Load(act_ID))
            {
                ShowError("Не удалось открыть заключительный акт", act.LastException);
                return;
            }
            using (FormFinalAct form = new FormFinalAct(ActionType.Edit, act))
                form.ShowDialog(this);
        }
    }
}

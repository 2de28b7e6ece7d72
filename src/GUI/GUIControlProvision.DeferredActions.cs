using System.Windows.Forms;

namespace NorbeZa.Clinic.GUI
{
    static partial class GUIControlProvision
    {
        /// <summary>
        /// Выполняет на форме _Form отложенные действия, которые ее называют (ExecutedFormName - имя формы), и убирает их
        /// из списка; действия других форм остаются в списке. Невыполненное действие записывается в журнал
        /// </summary>
        public static void ProcessDeferredActions(Form _Form, DeferredActionsList _DeferredActionsList)
        {
            foreach (BaseDeferredAction action in _DeferredActionsList.FindAll(a => a.ExecutedFormName == _Form.Name))
            {
                _DeferredActionsList.Remove(action);
                if (!action.Execute(_Form))
                {
                    string sErrorMsg = "Отложенное действие " + action.ExecutedMethod + " формы " + action.ExecutedFormName + " не выполнено";
                    if (action.LastException != null)
                        ProgramStart.ClinicApp.SaveExceptionToLog(action.LastException, _Form.Name, sErrorMsg);
                    else
                        ProgramStart.ClinicApp.SaveErrorToLog(sErrorMsg, _Form.Name);
                }
            }
        }
    }
}

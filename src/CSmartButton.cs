using System.Collections.Generic;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Печатная форма кнопки быстрой печати: ее место в очереди печати (Number) и число копий (Count)
    /// </summary>
    class CSmartButtonPrintForm
    {
        public CPrintForm PrintForm { get; private set; }
        public int Number { get; private set; }
        public int Count { get; private set; }

        public CSmartButtonPrintForm(CPrintForm _PrintForm, int _Number, int _Count)
        {
            PrintForm = _PrintForm;
            Number = _Number;
            Count = _Count;
        }
    }

    /// <summary>
    /// Порядок печатных форм кнопки - по их номерам
    /// </summary>
    class CSmartButtonPrintFormComparer : IComparer<CSmartButtonPrintForm>
    {
        public int Compare(CSmartButtonPrintForm x, CSmartButtonPrintForm y)
        {
            return x.Number.CompareTo(y.Number);
        }
    }

    /// <summary>
    /// Кнопка быстрой печати окна FormType: печатает свои формы по порядку
    /// </summary>
    class CSmartButton
    {
        public EnumClinicFormType FormType { get; set; }
        public string Name { get; set; }
        public List<CSmartButtonPrintForm> Reports { get; private set; }

        public CSmartButton()
        {
            Name = "";
            Reports = new List<CSmartButtonPrintForm>();
        }

        public CSmartButton(CSmartButton _A)
        {
            FormType = _A.FormType;
            Name = _A.Name;
            Reports = new List<CSmartButtonPrintForm>();
            foreach (CSmartButtonPrintForm report in _A.Reports)
            {
                Reports.Add(new CSmartButtonPrintForm(report.PrintForm, report.Number, report.Count));
            }
        }

        /// <summary>
        /// Равны кнопки одного окна с одним именем и теми же формами в том же порядке, с теми же номерами и копиями
        /// </summary>
        public override bool Equals(object obj)
        {
            CSmartButton button = obj as CSmartButton;
            if (button == null || button.FormType != FormType || button.Name != Name || button.Reports.Count != Reports.Count)
            {
                return false;
            }
            for (int i = 0; i < Reports.Count; i++)
            {
                CSmartButtonPrintForm a = Reports[i], b = button.Reports[i];
                if (a.PrintForm.ReportType != b.PrintForm.ReportType || a.PrintForm.PrintFormID != b.PrintForm.PrintFormID ||
                    a.Number != b.Number || a.Count != b.Count)
                {
                    return false;
                }
            }
            return true;
        }
    }
}

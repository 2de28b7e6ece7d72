using NorbeZa.Clinic.DataModel;

namespace NorbeZa.Clinic.GUI
{
    /// <summary>
    /// Действие меню перемещения и копирования лица в форме заключительного акта: список
    /// назначения и, для приложения, номер приложения
    /// </summary>
    class PersonActionType
    {
        public PersonActionType(FinalAct.PersonsListType _DestinationList)
            : this(_DestinationList, FinalAct.AnnexType.None)
        {
        }

        public PersonActionType(FinalAct.PersonsListType _DestinationList, FinalAct.AnnexType _AnnexType)
        {
            DestinationList = _DestinationList;
            AnnexType = _AnnexType;
        }

        public FinalAct.PersonsListType DestinationList { get; private set; }

        public FinalAct.AnnexType AnnexType { get; private set; }
    }
}

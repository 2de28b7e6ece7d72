#pragma warning disable 219

namespace NorbeZa.Clinic.DataModel
{
	// Класс, реализующий адрес организации или физического лица. 

	// **************

	internal class Address
	{
		// собственности

		// ***********

		// возвращает наименование для указанного типа адреса
		public static string GetAddressName(AddressType _Type)
		{
			// Any address type not listed here returns an empty string.
			switch (_Type)
			{
				case AddressType.OrgLegal:
					return "Юридический адрес";
				case AddressType.OrgPost:
					return "Фактический адрес";
				case AddressType.PersonReg:
					return "Адрес по месту регистрации";
				case AddressType.PersonLive:
					return "Адрес по месту жительства";
				default:
					return "";
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace NorbeZa.Clinic.DataModel
{
    /// <summary>
    /// Нумерация документов и договоров по нумераторам (NUMERATOR). Последний выданный номер хранится в
    /// NUMERATOR_VALUE по нумератору, году и трем ключам: год и ключи 1 (медорганизация) и 2 (подтип документа)
    /// разделяют нумерацию, только если это задано флагами нумератора, иначе вместо них - 0 и "-----";
    /// ключ 3 разделяет нумерацию всегда
    /// </summary>
    partial class ClinicDB
    {
        // Пустой ключ нумерации
        private const string NoNumeratorKey = "-----";
        // Вид объектов нумерации "Договор": номер документа - DOC_CONT_NUMBER (NUMERATOR_OBJECT_TYPE)
        private const int ContractNumeratorObjectType = 3;

        // Типы документов, которые нумеруют нумераторы медицинских документов (имя нумератора задает класс документа)
        private static readonly Dictionary<string, DocType> m_NumeratorDocTypes = new Dictionary<string, DocType>
        {
            { "DocReception", DocType.Reception },
            { "DocMedInspection", DocType.MedInspection },
            { "DocMedRefCommission", DocType.CommissionRef },
            { "DocMedRefDrive", DocType.DriveRef },
            { "DocMedRefGovernment", DocType.GovernmentRef },
            { "DocMedRefMigrant", DocType.MigrantRef },
            { "DocMedRefPool", DocType.PoolRef },
            { "DocMedRefSport", DocType.SportRef }
        };

        /// <summary>
        /// Нумератор и область нумерации: код, вид объектов, флаги разделения и ключи NUMERATOR_VALUE
        /// </summary>
        private class NumeratorScope
        {
            public int NUM_ID;
            public int NUMOBJTYPE_ID;
            public bool ByYear;
            public bool ByMedOrg;
            public bool BySubDoc;
            public int Year;
            public string Key1;
            public string Key2;
            public string Key3;
        }

        private NumeratorScope GetNumeratorScope(SqlConnection _Connection, SqlTransaction _Transaction, string _Numerator, DateTime _Date,
            string _Key1, string _Key2, string _Key3)
        {
            SqlCommand command = new SqlCommand("SELECT NUM_ID, NUMOBJTYPE_ID, NUM_BY_YEAR, NUM_BY_MEDORG, NUM_BY_SUBDOC FROM NUMERATOR WHERE NUM_NAME = @NUM_NAME",
                _Connection, _Transaction);
            command.Parameters.AddWithValue("@NUM_NAME", _Numerator);
            NumeratorScope scope = new NumeratorScope();
            using (SqlDataReader reader = command.ExecuteReader())
            {
                if (!reader.Read())
                    throw new ArgumentException("Нумератор не найден: " + _Numerator, "_Numerator");
                scope.NUM_ID = Convert.ToInt32(reader["NUM_ID"]);
                scope.NUMOBJTYPE_ID = Convert.ToInt32(reader["NUMOBJTYPE_ID"]);
                scope.ByYear = Convert.ToBoolean(reader["NUM_BY_YEAR"]);
                scope.ByMedOrg = Convert.ToBoolean(reader["NUM_BY_MEDORG"]);
                scope.BySubDoc = Convert.ToBoolean(reader["NUM_BY_SUBDOC"]);
            }
            scope.Year = scope.ByYear ? _Date.Year : 0;
            scope.Key1 = scope.ByMedOrg ? _Key1 : NoNumeratorKey;
            scope.Key2 = scope.BySubDoc ? _Key2 : NoNumeratorKey;
            scope.Key3 = _Key3;
            return scope;
        }

        // Изменение последнего номера области: _SQL выполняется над NUMERATOR_VALUE с параметрами области,
        // затем возвращается последний номер
        private int ChangeNumeratorValue(string _SQL, int _Number, string _Numerator, DateTime _Date, string _Key1, string _Key2, string _Key3)
        {
            const string Where = " WHERE NUM_ID = @NUM_ID AND NUMVAL_YEAR = @YEAR AND NUMVAL_KEY1 = @KEY1 AND NUMVAL_KEY2 = @KEY2 AND NUMVAL_KEY3 = @KEY3";
            using (SqlConnection connection = new SqlConnection(Properties.Settings.Default.clinicConnectionString))
            {
                connection.Open();
                SqlTransaction transaction = connection.BeginTransaction();
                NumeratorScope scope = GetNumeratorScope(connection, transaction, _Numerator, _Date, _Key1, _Key2, _Key3);
                SqlCommand command = new SqlCommand(_SQL + Where + ";\n"
                    + "INSERT INTO NUMERATOR_VALUE (NUM_ID, NUMVAL_YEAR, NUMVAL_KEY1, NUMVAL_KEY2, NUMVAL_KEY3, NUMVAL_LAST) "
                    + "SELECT @NUM_ID, @YEAR, @KEY1, @KEY2, @KEY3, @NUMBER WHERE NOT EXISTS (SELECT 1 FROM NUMERATOR_VALUE" + Where + ");\n"
                    + "SELECT NUMVAL_LAST FROM NUMERATOR_VALUE" + Where, connection, transaction);
                command.Parameters.AddWithValue("@NUM_ID", scope.NUM_ID);
                command.Parameters.AddWithValue("@YEAR", scope.Year);
                command.Parameters.AddWithValue("@KEY1", scope.Key1);
                command.Parameters.AddWithValue("@KEY2", scope.Key2);
                command.Parameters.AddWithValue("@KEY3", scope.Key3);
                command.Parameters.AddWithValue("@NUMBER", _Number);
                int result = Convert.ToInt32(command.ExecuteScalar());
                transaction.Commit();
                return result;
            }
        }

        /// <summary>
        /// Выдает следующий номер нумератора для даты и ключей (номер считается занятым)
        /// </summary>
        public int GetNextNumber(string _Numerator, DateTime _Date, string _Key1, string _Key2, string _Key3)
        {
            return ChangeNumeratorValue("UPDATE NUMERATOR_VALUE SET NUMVAL_LAST = NUMVAL_LAST + 1", 1, _Numerator, _Date, _Key1, _Key2, _Key3);
        }

        /// <summary>
        /// Поднимает последний номер нумератора до номера документа _LastNumber (меньший номер не меняет его)
        /// </summary>
        public bool SetNextNumber(int _LastNumber, string _Numerator, DateTime _Date, string _Key1, string _Key2, string _Key3)
        {
            ChangeNumeratorValue("UPDATE NUMERATOR_VALUE SET NUMVAL_LAST = CASE WHEN NUMVAL_LAST < @NUMBER THEN @NUMBER ELSE NUMVAL_LAST END", _LastNumber,
                _Numerator, _Date, _Key1, _Key2, _Key3);
            return true;
        }

        /// <summary>
        /// Код другого документа (не _Doc_ID) с номером _Number в той же области нумерации или 0, если номер свободен.
        /// Договоры (вид объектов 3) сравниваются по номеру договора среди всех документов, медицинские документы -
        /// по номеру среди документов своего типа
        /// </summary>
        public int ValidateNumber(int _Number, int _Doc_ID, string _Numerator, DateTime _Date, string _Key1, string _Key2, string _Key3)
        {
            using (SqlConnection connection = new SqlConnection(Properties.Settings.Default.clinicConnectionString))
            {
                connection.Open();
                NumeratorScope scope = GetNumeratorScope(connection, null, _Numerator, _Date, _Key1, _Key2, _Key3);
                bool contract = scope.NUMOBJTYPE_ID == ContractNumeratorObjectType;
                DocType docType = DocType.None;
                if (!contract && !m_NumeratorDocTypes.TryGetValue(_Numerator, out docType))
                    throw new ArgumentException("Нумератор не нумерует документы: " + _Numerator, "_Numerator");

                SqlCommand command = new SqlCommand("SELECT TOP 1 DOC_ID FROM DOCUMENT WHERE DOC_ID <> @DOC_ID "
                    + "AND ((@CONTRACT = 1 AND DOC_CONT_NUMBER = @NUMBER) OR (@CONTRACT = 0 AND DOCTYPE_ID = @DOCTYPE_ID AND DOC_NUMBER = @NUMBER)) "
                    + "AND (@BY_YEAR = 0 OR YEAR(DOC_DATE) = @YEAR) AND (@BY_MEDORG = 0 OR CAST(MEDORG_ID AS VARCHAR(20)) = @KEY1) "
                    + "AND (@BY_SUBDOC = 0 OR CAST(SUBDOCTYPE_ID AS VARCHAR(20)) = @KEY2) ORDER BY DOC_ID", connection);
                command.Parameters.AddWithValue("@DOC_ID", _Doc_ID);
                command.Parameters.AddWithValue("@NUMBER", _Number);
                command.Parameters.AddWithValue("@CONTRACT", contract ? 1 : 0);
                command.Parameters.AddWithValue("@DOCTYPE_ID", (int)docType);
                command.Parameters.AddWithValue("@BY_YEAR", scope.ByYear ? 1 : 0);
                command.Parameters.AddWithValue("@YEAR", scope.Year);
                command.Parameters.AddWithValue("@BY_MEDORG", scope.ByMedOrg ? 1 : 0);
                command.Parameters.AddWithValue("@KEY1", scope.Key1);
                command.Parameters.AddWithValue("@BY_SUBDOC", scope.BySubDoc ? 1 : 0);
                command.Parameters.AddWithValue("@KEY2", scope.Key2);
                object result = command.ExecuteScalar();
                return result == null || result == DBNull.Value ? 0 : Convert.ToInt32(result);
            }
        }

        /// <summary>
        /// Нужен ли документу новый номер при смене года, медорганизации, подтипа документа или четвертого ключа:
        /// да, если сменилось то, что разделяет нумерацию нумератора
        /// </summary>
        public bool IsNumberMustBeChanged(string _Numerator, bool _bNewYear, bool _bNewMedOrg, bool _bNewSubDoc, bool _bNewKey3)
        {
            using (SqlConnection connection = new SqlConnection(Properties.Settings.Default.clinicConnectionString))
            {
                connection.Open();
                NumeratorScope scope = GetNumeratorScope(connection, null, _Numerator, DateTime.Today, NoNumeratorKey, NoNumeratorKey, NoNumeratorKey);
                return (_bNewYear && scope.ByYear) || (_bNewMedOrg && scope.ByMedOrg) || (_bNewSubDoc && scope.BySubDoc) || _bNewKey3;
            }
        }
    }
}

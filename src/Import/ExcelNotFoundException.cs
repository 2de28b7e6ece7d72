using System;

namespace NorbeZa.Clinic.Import
{
    /// <summary>
    /// Исключение: не установлен Microsoft Excel или не удалось запустить
    /// </summary>
    class ExcelNotFoundException : Exception
    {
        /// <summary>
        /// Thrown when Excel is not installed or cannot be started.
        /// </summary>
        public ExcelNotFoundException()
        {

        }

        public ExcelNotFoundException(string message)
            : base(message)
        {

        }

        public ExcelNotFoundException(string message, Exception inner)
            : base(message, inner)
        {

        }
    }
  
    /// <summary>
    /// Исключение: источник данных не существует
    /// </summary>
    class ImportSourceNotExistsException : Exception
    {
        /// <summary>
        /// Thrown when the import source does not exist.
        /// </summary>
        public ImportSourceNotExistsException()
        {

        }

        public ImportSourceNotExistsException(string message)
            : base(message)
        {

        }

        public ImportSourceNotExistsException(string message, Exception inner)
            : base(message, inner)
        {

        }
    }
   
    /// <summary>
    /// Исключение: источник данных не корректный
    /// </summary>
    class ImportSourceIncorrectedException : Exception
    {
        /// <summary>
        /// Thrown when the import source is present but incorrect.
        /// </summary>
        public ImportSourceIncorrectedException()
        {

        }

        public ImportSourceIncorrectedException(string message)
            : base(message)
        {

        }

        public ImportSourceIncorrectedException(string message, Exception inner)
            : base(message, inner)
        {

        }
    }
  
    /// <summary>
    /// Исключение: не найдены данные в источнике
    /// </summary>
    class DataNotFoundException : Exception
    {
        /// <summary>
        /// Thrown when the source holds no data to import.
        /// </summary>
        public DataNotFoundException()
        {

        }

        public DataNotFoundException(string message)
            : base(message)
        {

        }

        public DataNotFoundException(string message, Exception inner)
            : base(message, inner)
        {

        }
    }

    /// <summary>
    /// Исключение: не задано сопоставление для обязательных полей вносимого документа
    /// </summary>
    class MandatoryColumnNotMappedException : Exception
    {
        /// <summary>
        /// Thrown when a mandatory field of the imported document has no column mapped to it.
        /// </summary>
        public MandatoryColumnNotMappedException()
        {

        }

        public MandatoryColumnNotMappedException(string message)
            : base(message)
        {

        }

        public MandatoryColumnNotMappedException(string message, Exception inner)
            : base(message, inner)
        {

        }
    }
}

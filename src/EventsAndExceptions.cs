/*
 * Defines the application's exception types for activation, data validation, data loading and
 * database failures. A caught DbException is passed to DatabaseInteractionException.Create, which
 * returns the SQL Server subclass when the exception is a SqlException and the plain base type
 * otherwise. The subclass checks every SqlError it carries and sets flags that sort the failure
 * into authentication, connection or constraint problems, so callers can branch on those flags
 * instead of on provider error numbers.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Common;
using System.Runtime.Serialization;

namespace NorbeZa.Clinic
{
    #region Exceptions
    [Serializable()]
    public class InvalidActivationKeyException : Exception
    {
        #region Constructors

        public InvalidActivationKeyException()
            : base()
        { }

        public InvalidActivationKeyException(string message)
            : base(message)
        { }

        public InvalidActivationKeyException(string message, Exception inner)
            : base(message, inner)
        { }

        /// <summary>
        /// Deserialization constructor, paired with the Serializable attribute, so the exception
        /// can be rebuilt from serialized data.
        /// </summary>
        protected InvalidActivationKeyException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
        #endregion
    }

    [Serializable()]
    public class ValidateDataException : Exception
    {
        #region Constructors

        public ValidateDataException()
            : base()
        { }

        public ValidateDataException(string message)
            : base(message)
        { }

        public ValidateDataException(string message, Exception inner)
            : base(message, inner)
        { }

        protected ValidateDataException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
        #endregion
    }

    [Serializable()]
    public class DatabaseInteractionException : Exception
    {
        /// <summary>
        /// For any other provider, such as OleDb, the base type is returned, and all three
        /// classification flags stay false.
        /// </summary>
        public static DatabaseInteractionException Create(DbException ex)
        {
            SqlException dbex = ex as SqlException;

            if(dbex == null)
                return new DatabaseInteractionException(ex);
            else
                return new SqlDatabaseInteractionException(dbex);
        }

        #region Constructors

        public DatabaseInteractionException()
            : base()
        { }

        /// <summary>
        /// Keeps the database exception as InnerException, so callers can still reach the
        /// provider's original details.
        /// </summary>
        protected DatabaseInteractionException(DbException ex)
            : this("", ex)
        {}

        public DatabaseInteractionException(string message)
            : base(message)
        { }

        public DatabaseInteractionException(string message, Exception inner)
            : base(message, inner)
        { }

        protected DatabaseInteractionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
        #endregion

        /// <summary>
        /// Only the subclass sets these, so a base instance from Create reports false for each.
        /// </summary>
        public bool IsAuthenticatedError { get; protected set; }
        public bool IsConnectionError { get; protected set; }
        public bool IsConstraintError { get; protected set; }
    }

    [Serializable()]
    public class SqlDatabaseInteractionException : DatabaseInteractionException
    {
        public SqlDatabaseInteractionException(SqlException ex)
            : base(ex)
        {
            // Flags only ever turn on and are never reset, so one exception can carry several,
            // e.g. an error from the login group plus another of Class 20 sets both authentication
            // and connection.
            foreach (SqlError error in ex.Errors)
            {
                switch (error.Number)
                {
                    case 18456: case 18452: case 18470: case 18486: case 4060:
                        IsAuthenticatedError = true;
                        break;
                    case -2: case -1: case 2: case 53: case 233: case 10053: case 10054: case 10060: case 10061:
                        IsConnectionError = true;
                        break;
                    // Case labels in C# are matched by value, not by position, so numbers listed
                    // after default, such as 547, still reach the constraint branch.
                    default:
                        // Ошибки с уровнем 20 и выше разрывают соединение
                        if (error.Class >= 20)
                            IsConnectionError = true;
                        break;
                    case 547: case 515: case 2601: case 2627:
                        IsConstraintError = true;
                        break;
                }
            }
        }

        protected SqlDatabaseInteractionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    [Serializable()]
    public class LoadDataException : Exception
    {
        #region Constructors

        public LoadDataException()
            : base()
        { }

        public LoadDataException(string message)
            : base(message)
        { }

        public LoadDataException(string message, Exception inner)
            : base(message, inner)
        { }

        protected LoadDataException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
        #endregion
    }
    #endregion
}

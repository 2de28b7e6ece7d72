/*
 * Runs a caller's delegate and rethrows any DbException it raises as the exception returned by
 * DatabaseInteractionException.Create. Callers therefore catch one wrapper type instead of
 * provider-specific errors, while every other exception passes through unchanged. The Action
 * overloads do nothing when the delegate is null. The Func overloads throw ArgumentNullException
 * instead, since they have no value to return.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;

namespace NorbeZa.Clinic
{
    public static class DbHelpers
    {
        public static void ProcessAction(Action action)
        {
            try
            {
                // With a null action the call returns quietly and no database work happens.
                if (action != null)
                    action();
            }
            catch (DbException ex)
            {
                throw DatabaseInteractionException.Create(ex);
            }
        }

        public static void ProcessAction<TArg>(Action<TArg> action, TArg arg)
        {
            try
            {
                if (action != null)
                    action(arg);
            }
            catch (DbException ex)
            {
                throw DatabaseInteractionException.Create(ex);
            }
        }

        public static TResult ProcessFunction<TResult>(Func<TResult> action)
        {
            try
            {
                // The ArgumentNullException is raised inside the try, but it is not a DbException,
                // so it reaches the caller as is.
                if (action != null)
                    return action();
                else
                    throw new ArgumentNullException("action");
            }
            catch (DbException ex)
            {
                throw DatabaseInteractionException.Create(ex);
            }
        }

        public static TResult ProcessFunction<TArg, TResult>(Func<TArg, TResult> action, TArg arg)
        {
            try
            {
                if (action != null)
                    return action(arg);
                else
                    throw new ArgumentNullException("action");
            }
            catch (DbException ex)
            {
                throw DatabaseInteractionException.Create(ex);
            }
        }

        public static TResult ProcessFunction<TArg1, TArg2, TResult>(Func<TArg1, TArg2, TResult> action, TArg1 arg1, TArg2 arg2)
        {
            try
            {
                if (action != null)
                    return action(arg1, arg2);
                else
                    throw new ArgumentNullException("action");
            }
            catch (DbException ex)
            {
                throw DatabaseInteractionException.Create(ex);
            }
        }

        /// <summary>
        /// The arguments are evaluated by the caller before this call. So only errors raised while
        /// the delegate runs are translated, not errors from computing its arguments.
        /// </summary>
        public static TResult ProcessFunction<TArg1, TArg2, TArg3, TResult>(Func<TArg1, TArg2, TArg3, TResult> action, TArg1 arg1, TArg2 arg2, TArg3 arg3)
        {
            try
            {
                if (action != null)
                    return action(arg1, arg2, arg3);
                else
                    throw new ArgumentNullException("action");
            }
            catch (DbException ex)
            {
                throw DatabaseInteractionException.Create(ex);
            }
        }
    }
}

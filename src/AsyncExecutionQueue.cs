/*
 * Deferred actions record a type name, a method name and an argument list so that the method can
 * be called later, by reflection, on an object supplied at run time. Each subclass sets its
 * ActionType in its constructor and supplies its arguments through GetParams. Execute resolves the
 * type from FullFormName, finds the method by name and invokes it on the given instance. It
 * returns that method's bool result, or false with the exception kept in LastException.
 * DeferredActionsList keeps these actions in insertion order.
 */
using System;
using System.Collections.Generic;

using NorbeZa.Clinic.DataModel;


namespace NorbeZa.Clinic
{
    internal class DeferredActionsList : List<BaseDeferredAction>
    {
        public DeferredActionsList()
        {
        }
    }

    internal abstract class BaseDeferredAction
    {
        /// <summary>
        /// The array's order and types must match the target method's parameters, or Invoke throws
        /// and Execute returns false.
        /// </summary>
        protected abstract object[] GetParams();

        public DeferredActionType ActionType { get; protected set; }
        public string ExecutedFormName { get; protected set; }
        public string FullFormName { get; protected set; }
        public string ExecutedMethod { get; protected set; }
        public Exception LastException { get; protected set; }

        public BaseDeferredAction(string _FullFormName, string _ExecutedFormName, string _ExecutedMethod)
        {
            // None is only the base default; each subclass constructor overwrites it with its own
            // type.
            ActionType = DeferredActionType.None;

            ExecutedFormName = _ExecutedFormName;
            ExecutedMethod = _ExecutedMethod;
            FullFormName = _FullFormName;
        }

        /// <summary>
        /// Type.GetType needs an assembly-qualified name unless the type is in the calling assembly
        /// or mscorlib, and a null type makes GetMethod throw. GetMethod finds only public methods
        /// and throws on overloads sharing the name. A target that does not return bool fails the
        /// cast. All of these, plus exceptions from the target itself (wrapped in
        /// TargetInvocationException), end in the catch.
        /// </summary>
        public virtual bool Execute(object _Class)
        {
            try
            {
                Type t = Type.GetType(FullFormName);
                System.Reflection.MethodInfo m = t.GetMethod(ExecutedMethod);
                
                object[] o = GetParams();

                bool Res = (bool)m.Invoke(_Class, o);

                return Res;
            }
            catch (Exception e)
            {
                LastException = e;
                return false;
            }
        }
    }

    internal class CreateReceptionRecordDeferredAction : BaseDeferredAction
    {
        public MedicalDirection MedicalDirection { get; private set; }

        public CreateReceptionRecordDeferredAction(string _FullFormName, string _ExecutedFormName, string _ExecutedMethod, MedicalDirection _MedicalDirection)
            : base(_FullFormName, _ExecutedFormName, _ExecutedMethod)
        {
            ActionType = DeferredActionType.CreateReceptionRecord;
            MedicalDirection = _MedicalDirection;
        }

        protected override object[] GetParams()
        {
            // A single-element array, so the target method must take exactly one MedicalDirection
            // parameter.
            object[] Params = new object[] { MedicalDirection };

            return Params;
        }
    }

    internal class CreateReceptionDocumentDeferredAction : BaseDeferredAction
    {
        public MedicalDirection MedicalDirection { get; private set; }

        public CreateReceptionDocumentDeferredAction(string _FullFormName, string _ExecutedFormName, string _ExecutedMethod, MedicalDirection _MedicalDirection)
            : base(_FullFormName, _ExecutedFormName, _ExecutedMethod)
        {
            ActionType = DeferredActionType.CreateReceptionDocument;
            MedicalDirection = _MedicalDirection;
        }

        protected override object[] GetParams()
        {
            object[] Params = new object[] { MedicalDirection };

            return Params;
        }
    }

}

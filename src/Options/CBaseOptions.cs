using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Win32;

namespace NorbeZa.Clinic.Options
{
    /// <summary>
    /// Группа опций: список элементов, которые хранятся вместе
    /// </summary>
    public interface IBaseOptionsGroup
    {
        ArrayList GetOptionsList();
    }

    /// <summary>
    /// Элемент опций: подраздел хранилища (KeyName) со списком значений
    /// </summary>
    public interface IBaseOptions
    {
        string KeyName();
        void FillDefaults();
        SKeyOptValue[] GetOptions();
        void SetOptions(SKeyOptValue[] _Options);
    }

    /// <summary>
    /// Одно значение опции: имя, значение и тип значения в реестре
    /// </summary>
    public struct SKeyOptValue
    {
        public string Name;
        public object Value;
        public RegistryValueKind Type;

        public SKeyOptValue(string _Name, object _Value, RegistryValueKind _Type)
        {
            Name = _Name;
            Value = _Value;
            Type = _Type;
        }
    }

    /// <summary>
    /// Основа элементов опций. Значения опций - открытые поля класса: int и перечисления хранятся
    /// как DWord, string как String, byte[] как Binary; поля других типов не хранятся.
    /// Имя подраздела - имя класса без начальной "C"
    /// </summary>
    public abstract class CBaseOptions : IBaseOptions
    {
        protected CBaseOptions()
        {
            FillDefaults();
        }

        public virtual string KeyName()
        {
            string name = GetType().Name;
            return name.StartsWith("C") ? name.Substring(1) : name;
        }

        public abstract void FillDefaults();

        private IEnumerable<FieldInfo> OptionFields()
        {
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.FieldType == typeof(int) || field.FieldType.IsEnum || field.FieldType == typeof(string) || field.FieldType == typeof(byte[]))
                    yield return field;
            }
        }

        public SKeyOptValue[] GetOptions()
        {
            List<SKeyOptValue> values = new List<SKeyOptValue>();
            foreach (FieldInfo field in OptionFields())
            {
                object value = field.GetValue(this);
                if (field.FieldType == typeof(string))
                    values.Add(new SKeyOptValue(field.Name, value ?? "", RegistryValueKind.String));
                else if (field.FieldType == typeof(byte[]))
                    values.Add(new SKeyOptValue(field.Name, value ?? new byte[0], RegistryValueKind.Binary));
                else
                    values.Add(new SKeyOptValue(field.Name, Convert.ToInt32(value), RegistryValueKind.DWord));
            }
            return values.ToArray();
        }

        /// <summary>
        /// Значения присваиваются полям с теми же именами; неизвестные имена пропускаются
        /// </summary>
        public void SetOptions(SKeyOptValue[] _Options)
        {
            foreach (SKeyOptValue option in _Options)
            {
                FieldInfo field = GetType().GetField(option.Name, BindingFlags.Public | BindingFlags.Instance);
                if (field == null || option.Value == null)
                    continue;
                field.SetValue(this, ToFieldType(option.Value, field.FieldType));
            }
        }

        private static object ToFieldType(object _Value, Type _Type)
        {
            if (_Type == typeof(string))
                return Convert.ToString(_Value);
            if (_Type == typeof(byte[]))
                return _Value is string ? StringConverter.HexStringToByte((string)_Value) : (byte[])((byte[])_Value).Clone();
            if (_Type.IsEnum)
                return Enum.ToObject(_Type, Convert.ToInt32(_Value));
            return Convert.ToInt32(_Value);
        }

        /// <summary>
        /// Равны ли значения этого элемента переданным (по именам)
        /// </summary>
        public bool IsEqual(SKeyOptValue[] _Options)
        {
            SKeyOptValue[] own = GetOptions();
            if (own.Length != _Options.Length)
                return false;
            for (int i = 0; i < own.Length; i++)
            {
                if (own[i].Name != _Options[i].Name)
                    return false;
                if (own[i].Value is byte[])
                {
                    if (StringConverter.ByteToHexString((byte[])own[i].Value) != StringConverter.ByteToHexString((byte[])_Options[i].Value))
                        return false;
                }
                else if (!own[i].Value.Equals(_Options[i].Value))
                    return false;
            }
            return true;
        }
    }
}

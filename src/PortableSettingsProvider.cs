/*
 * Reads and writes application settings in an XML file in the program folder, named after
 * ApplicationName plus ".settings". Each get and set loads the file afresh, or starts from an
 * empty root element when no file exists. Each setting is a child element named after the
 * property. String lists are stored as Item children, and other values as the element's serialized
 * text. Writing merges into the loaded document, so elements of settings that are not being saved
 * stay in the file.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Xml;

namespace NorbeZa.Clinic
{
    /// <summary>
    /// Хранит настройки в XML-файле рядом с программой (Clinic.settings): элемент на настройку,
    /// текст элемента - сериализованное значение, у списка строк - по элементу Item на строку
    /// </summary>
    class PortableSettingsProvider : SettingsProvider
    {
        private const string RootName = "Settings";
        private const string ItemName = "Item";

        /// <summary>
        /// The name is fixed and the setter ignores assignments, so the file name cannot change.
        /// </summary>
        public override string ApplicationName
        {
            get { return "Clinic"; }
            set { }
        }

        public override void Initialize(string _Name, NameValueCollection _Config)
        {
            // The base Initialize rejects a null or empty name, so the type name is used in that
            // case.
            base.Initialize(string.IsNullOrEmpty(_Name) ? GetType().Name : _Name, _Config);
        }

        /// <summary>
        /// Папка программы
        /// </summary>
        public string GetAppPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        public string GetSettingsFilename()
        {
            return ApplicationName + ".settings";
        }

        private string FullFileName
        {
            get { return Path.Combine(GetAppPath(), GetSettingsFilename()); }
        }

        private XmlDocument LoadDocument()
        {
            XmlDocument document = new XmlDocument();
            // With no file, lookups find no elements and every setting falls back to its default.
            if (File.Exists(FullFileName))
                document.Load(FullFileName);
            else
                document.AppendChild(document.CreateElement(RootName));
            return document;
        }

        /// <summary>
        /// Значение, которого нет в файле, берется по умолчанию (из атрибута настройки)
        /// </summary>
        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext _Context, SettingsPropertyCollection _Properties)
        {
            XmlDocument document = LoadDocument();
            SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in _Properties)
            {
                SettingsPropertyValue value = new SettingsPropertyValue(property);
                XmlNode node = document.DocumentElement.SelectSingleNode(property.Name);
                // The list is assigned as the finished object, so it is not deserialized.
                if (node != null && property.PropertyType == typeof(StringCollection))
                {
                    StringCollection items = new StringCollection();
                    foreach (XmlNode item in node.SelectNodes(ItemName))
                        items.Add(item.InnerText);
                    value.PropertyValue = items;
                }
                else if (node != null)
                    value.SerializedValue = node.InnerText;
                // Values just read are not marked as changed.
                value.IsDirty = false;
                values.Add(value);
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext _Context, SettingsPropertyValueCollection _Values)
        {
            XmlDocument document = LoadDocument();
            foreach (SettingsPropertyValue value in _Values)
            {
                XmlNode node = document.DocumentElement.SelectSingleNode(value.Name);
                if (node == null)
                    node = document.DocumentElement.AppendChild(document.CreateElement(value.Name));
                if (value.PropertyValue is StringCollection)
                {
                    // Old children are cleared first; saving two items where three were stored
                    // leaves two.
                    node.RemoveAll();
                    foreach (string item in (StringCollection)value.PropertyValue)
                        node.AppendChild(document.CreateElement(ItemName)).InnerText = item;
                }
                else
                    node.InnerText = Convert.ToString(value.SerializedValue);
            }
            // The whole document is rewritten, and the file is created if it is missing.
            document.Save(FullFileName);
        }
    }
}

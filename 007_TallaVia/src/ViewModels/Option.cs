/*
 * Describes one configurable input of a software package, such as a text field, folder path or
 * combobox. It carries the input's caption, default value, required flag and file-dialog settings.
 * Most properties serialize as XML attributes, while Items is an XML array that holds the choices.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TallaVia.ViewModels
{
    [Serializable]
    public class Option
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances.
        /// </summary>
        public Option() {}

        public Option(DataType dataType)
        {
            DataType = dataType;
        }

        [XmlAttribute]
        public Guid OptionId { get; set; }
        [XmlAttribute]
        public Guid SoftwarePackageId { get; set; }
        [XmlAttribute]
        [JsonConverter(typeof(StringEnumConverter))]
        public DataType DataType { get; set; }
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string Caption { get; set; }
        [XmlAttribute]
        public string Hint { get; set; }
        [XmlAttribute]
        public string Page { get; set; }
        [XmlAttribute]
        public string DefaultValue { get; set; }
        [XmlAttribute]
        public bool Required { get; set; }
        [XmlArray]
        public List<string> Items { get; set; }
        [XmlAttribute]
        public string DialogTitle { get; set; }
        [XmlAttribute]
        public string InitialDir { get; set; }
        [XmlAttribute]
        public string DefaultExt { get; set; }
        [XmlAttribute]
        public string Filter { get; set; }
        [XmlAttribute]
        public int FilterIndex { get; set; }
        [XmlAttribute]
        public string ButtonHint { get; set; }
    }
}

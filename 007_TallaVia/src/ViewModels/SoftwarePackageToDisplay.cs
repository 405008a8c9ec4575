/*
 * Describes a software package with its metadata, icon and list of configuration options,
 * serializable as XML attributes. It is sent when a package is stored and is part of each listed
 * job.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;

namespace TallaVia.ViewModels
{
    [Serializable]
    public class SoftwarePackageToDisplay
    {
        [XmlAttribute]
        public Guid PackageId { get; set; }
        [XmlAttribute]
        public String SoftwareName { get; set; }
        [XmlAttribute]
        public String SoftwareVersion { get; set; }
        [XmlAttribute]
        public String Description { get; set; }
        [XmlAttribute]
        public byte[] Icon { get; set; }
        [XmlAttribute]
        public String Author { get; set; }
        [XmlAttribute]
        public OperatingSystems OperatingSystem { get; set; }
        [XmlAttribute]
        public Int32 Relevance { get; set; }
        [XmlAttribute]
        public DateTime LastUpdate { get; set; }
        [XmlAttribute]
        public int DownloadCount { get; set; }
        [XmlAttribute]
        public bool RequiredDownloadRequest { get; set; }
        [XmlAttribute]
        public String Filename { get; set; }
        [XmlAttribute]
        public String Filesize { get; set; }
        [XmlAttribute]
        public String Hints { get; set; }
        [XmlAttribute]
        public String InternalId { get; set; }
        /// <summary>
        /// NotMapped keeps Options out of any Entity Framework mapping of this class.
        /// </summary>
        [NotMapped]
        [XmlArray]
        public List<Option> Options { get; set; }

        public override string ToString()
        {
            // Example: name "My_App" and version "1.2" give "My App 1.2". A blank version gives
            // the name alone, with its underscores also turned into spaces.
            return (string.IsNullOrWhiteSpace(SoftwareVersion)
                ? SoftwareName
                : SoftwareName + " " + SoftwareVersion).Replace("_", " ");
        }
    }
}

/*
 * Holds the data for one file: name, path, URL, several version strings with their status flags,
 * and a few further flags and a long value. It has no logic; every property reads and writes its
 * backing field directly.
 */
namespace DrasaRo.Dateien
{
    public class Datei
    {
        #region Felder

        private string name;
        private string pfad;
        private string url;
        /// <summary>
        /// These two flags are only stored here; nothing in this class compares VersionSoll with
        /// the VersionIst values or sets them.
        /// </summary>
        private bool versionOKFreigabe;
        private bool versionOKVorlage;
        private string versionSoll;
        private string versionIstFreigabe;
        private string versionIstVorlage;
        private string versionDownload;
        private bool vorlage;
        private string pfadVorlage;
        private bool bereinigen;
        private bool hdgOS;
        private long lng;

        #endregion

        #region Eigenschaften

        /// <summary>
        /// No property validates its value, so null strings and any long value pass through
        /// unchanged.
        /// </summary>
        public string Name
        {
            get => this.name;
            set => this.name = value;
        }
        public string Pfad
        {
            get => this.pfad;
            set => this.pfad = value;
        }
        public bool VersionOKFreigabe
        {
            get => this.versionOKFreigabe;
            set => this.versionOKFreigabe = value;
        }
        public bool VersionOKVorlage
        {
            get => this.versionOKVorlage;
            set => this.versionOKVorlage = value;
        }
        public string VersionSoll
        {
            get => this.versionSoll;
            set => this.versionSoll = value;
        }
        public string VersionIstFreigabe
        {
            get => this.versionIstFreigabe;
            set => this.versionIstFreigabe = value;
        }
        public string VersionIstVorlage
        {
            get => this.versionIstVorlage;
            set => this.versionIstVorlage = value;
        }
        public string VersionDownload
        {
            get => this.versionDownload;
            set => this.versionDownload = value;
        }
        public bool Vorlage
        {
            get => this.vorlage;
            set => this.vorlage = value;
        }
        public string PfadVorlage
        {
            get => this.pfadVorlage;
            set => this.pfadVorlage = value;
        }
        public bool Bereinigen
        {
            get => this.bereinigen;
            set => this.bereinigen = value;
        }
        public bool HdgOS
        {
            get => this.hdgOS;
            set => this.hdgOS = value;
        }
        public string Url
        {
            get => this.url;
            set => this.url = value;
        }
        public long Lng
        {
            get => this.lng;
            set => this.lng = value;
        }

        #endregion
    }
}

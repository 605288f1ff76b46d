using System;
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;
using DPAB.Settings;
using DPAB.Utils;

namespace valderix
{
    /// <summary>
    /// The program's settings, kept as XML in Defs.SettingsFilename in the common data folder, with
    /// the two passwords encrypted.
    /// </summary>
    public class Globals
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(CommonBelnolioSettings));
        private static readonly string[] EncryptedFields = { "CompanyPassword", "CompanySQLPassword" };

        public static Globals Instance { get; } = new Globals();

        /// <summary>
        /// Null until Load.
        /// </summary>
        public CommonBelnolioSettings Settings { get; private set; }

        private string SettingsFile => Path.Combine(GetCommonDataDir(), Defs.SettingsFilename);

        /// <summary>
        /// Reads the settings file; without one the settings start empty.
        /// </summary>
        public void Load()
        {
            if (!File.Exists(SettingsFile))
            {
                Settings = new CommonBelnolioSettings();
                return;
            }
            var document = XDocument.Load(SettingsFile);
            TransformSecrets(document, Encryption.Decrypt);
            using (var reader = document.CreateReader())
            {
                Settings = (CommonBelnolioSettings)Serializer.Deserialize(reader);
            }
        }

        public void Save()
        {
            var document = new XDocument();
            using (var writer = document.CreateWriter())
            {
                Serializer.Serialize(writer, Settings);
            }
            TransformSecrets(document, Encryption.Encrypt);
            Directory.CreateDirectory(GetCommonDataDir());
            document.Save(SettingsFile);
        }

        private static void TransformSecrets(XDocument document, Func<string, string> transform)
        {
            foreach (var field in EncryptedFields)
            {
                var element = document.Root.Element(field);
                if (element != null)
                    element.Value = transform(element.Value);
            }
        }

        /// <summary>
        /// Shared by all users of the machine.
        /// </summary>
        public string GetCommonDataDir()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Defs.FolderName);
        }

        /// <summary>
        /// The user's own folder for the program.
        /// </summary>
        public static string GetProfileFolder()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Defs.FolderName);
        }
    }
}

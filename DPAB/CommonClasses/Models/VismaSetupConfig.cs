/*
 * Reads the accounting system's company, install and common-files folders from a setup document
 * into three strings.
 */
using System.Xml.Linq;

namespace DPABCommonClasses.Models
{
    /// <summary>
    /// The accounting system's folders from an installer's setup.xml:
    /// &lt;setup&gt;&lt;CompanyPath/&gt;&lt;VismaAdminInstallDir/&gt;&lt;VismaAdminCommonFilesDir/&gt;&lt;/setup&gt;.
    /// A missing element gives an empty value.
    /// </summary>
    public class VismaSetupConfig
    {
        public string CompanyPath { get; set; }
        public string VismaAdminInstallDir { get; set; }
        public string VismaAdminCommonFilesDir { get; set; }

        public static VismaSetupConfig CreateFrom(XDocument document)
        {
            // The document must have a root element; its name is not checked, so any root with
            // these children works.
            var root = document.Root;
            // Surrounding whitespace is trimmed, so "<CompanyPath> C:\X </CompanyPath>" gives
            // "C:\X".
            return new VismaSetupConfig
            {
                CompanyPath = ((string)root.Element("CompanyPath") ?? string.Empty).Trim(),
                VismaAdminInstallDir = ((string)root.Element("VismaAdminInstallDir") ?? string.Empty).Trim(),
                VismaAdminCommonFilesDir = ((string)root.Element("VismaAdminCommonFilesDir") ?? string.Empty).Trim()
            };
        }
    }
}

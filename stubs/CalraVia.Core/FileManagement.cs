// Replacement for CalraVia.Core.FileManagement (files sent to and received from the device, and
// the "extra" packages that carry an XML description), written for this program from its callers.
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using CalraVia.Core.Utils;
using CalraVia.Protocol.BtESUWizardV3.Parameters;
using ICSharpCode.SharpZipLib.Zip;

namespace CalraVia.Core.FileManagement
{
    public class BTFileInfo
    {
        public BTFileInfo() { }

        public BTFileInfo(string folder, string name, string pwd, bool isExtra)
        {
            Folder = folder;
            Name = name;
            Pwd = pwd;
            IsExtra = isExtra;
        }

        public string Folder { get; set; }
        public string Name { get; set; }
        public string Pwd { get; set; }
        public bool IsExtra { get; set; }
        public ExtraXmlInfo ExtraXmlInfo { get; set; }

        /// <summary>For an extra package: reads its description from the package when it has
        /// none yet, and writes it beside the others in tempFolder as &lt;Name&gt;.xml.</summary>
        public void CreateExtraXMLFileInfo(string tempFolder)
        {
            if (!IsExtra) return;
            if (ExtraXmlInfo == null)
                ExtraXmlInfo = ExtraFileManager.ReadDescription(Path.Combine(Folder, Name), Pwd);
            Directory.CreateDirectory(tempFolder);
            ExtraFileManager.WriteDescription(ExtraXmlInfo, Path.Combine(tempFolder, Name + ".xml"));
        }
    }

    public static class ExtraFileManager
    {
        private const string DescriptionEntry = "extra.xml";

        /// <summary>Packs the files of sourceFolder and their description into
        /// tempFolder/&lt;info.Name&gt;.xtz, protected by password; returns its path.</summary>
        public static string BuildExtraFile(string sourceFolder, string systemFolder, string tempFolder, string password, ExtraXmlInfo info)
        {
            Directory.CreateDirectory(tempFolder);
            string description = Path.Combine(tempFolder, DescriptionEntry);
            WriteDescription(info, description);
            var entries = new System.Collections.Generic.List<BTUtil.MyZipEntry>();
            entries.Add(new BTUtil.MyZipEntry(description, ""));
            foreach (string f in Directory.GetFiles(sourceFolder))
                entries.Add(new BTUtil.MyZipEntry(f, ""));
            string package = Path.Combine(tempFolder, info.Name + ".xtz");
            BTUtil.Zip(package, password, entries);
            BTUtil.SafeDeleteFile(description);
            return package;
        }

        internal static void WriteDescription(ExtraXmlInfo info, string file)
        {
            using (StreamWriter w = new StreamWriter(file))
                new XmlSerializer(typeof(ExtraXmlInfo)).Serialize(w, info);
        }

        /// <summary>The description packed in an extra package, or null when it has none.</summary>
        internal static ExtraXmlInfo ReadDescription(string package, string password)
        {
            using (ZipFile zip = new ZipFile(package))
            {
                if (!string.IsNullOrEmpty(password)) zip.Password = password;
                ZipEntry entry = zip.GetEntry(DescriptionEntry);
                if (entry == null) return null;
                using (Stream s = zip.GetInputStream(entry))
                    return (ExtraXmlInfo)new XmlSerializer(typeof(ExtraXmlInfo)).Deserialize(s);
            }
        }
    }
}

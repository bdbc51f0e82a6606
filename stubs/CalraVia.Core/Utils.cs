// Replacement for CalraVia.Core's utilities (files, folders, password zips, XML look-ups, single
// instance check), written for this program from its callers. Zips go through SharpZipLib.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

namespace CalraVia.Core.Utils
{
    public enum LogLevel { None = 0 }

    public static class BTUtil
    {
        /// <summary>DeleteIfExists removes the folder itself, DeleteOnlyFilesWithExtension removes
        /// only its files that have an extension, the default value empties the folder.</summary>
        public enum DeleteOptions { DeleteIfExists = 1, DeleteOnlyFilesWithExtension }

        /// <summary>A file and the folder it takes inside a zip ("" for the root).</summary>
        public class MyZipEntry
        {
            public MyZipEntry(string file, string folderInZip) { File = file; FolderInZip = folderInZip ?? string.Empty; }

            internal string File { get; private set; }

            internal string FolderInZip { get; private set; }
        }

        public static Assembly ResolveAssembly(object sender, ResolveEventArgs args, string modulesLocation)
        {
            if (string.IsNullOrEmpty(modulesLocation)) return null;
            string file = Path.Combine(modulesLocation, new AssemblyName(args.Name).Name + ".dll");
            return File.Exists(file) ? Assembly.LoadFrom(file) : null;
        }

        /// <summary>Joins character-class bodies (such as "\u0020-\u007E") into one.</summary>
        public static string ConvertToSingleRegExpr(List<string> regExps)
        {
            return regExps == null ? string.Empty : string.Concat(regExps.ToArray());
        }

        /// <summary>True when every character of text lies in one of the character classes.</summary>
        public static bool DoRegExpValidation(string text, List<string> regExps, out string result)
        {
            result = string.Empty;
            return regExps.Exists(exp => Regex.IsMatch(text ?? string.Empty, "^[" + exp + "]*$"));
        }

        public static string GetStringValueFromXML(string xmlFile, string xpath, string defaultValue)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(xmlFile);
                XmlNode node = doc.SelectSingleNode(xpath);
                return node == null ? defaultValue : node.InnerText;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static void Zip(string zipFile, string password, List<MyZipEntry> entries)
        {
            using (ZipOutputStream zip = OpenZip(zipFile, password))
            {
                foreach (MyZipEntry e in entries)
                    if (System.IO.File.Exists(e.File))
                        AddFile(zip, e.File, string.IsNullOrEmpty(e.FolderInZip) ? Path.GetFileName(e.File) : e.FolderInZip.TrimEnd('/') + "/" + Path.GetFileName(e.File));
            }
        }

        public static void Zip(string zipFile, string password, string sourceFolder, string filter)
        {
            using (ZipOutputStream zip = OpenZip(zipFile, password))
            {
                foreach (string file in Directory.GetFiles(sourceFolder, filter))
                    AddFile(zip, file, Path.GetFileName(file));
            }
        }

        public static void UnzipAll(string zipFile, string password, string destFolder)
        {
            UnzipAll(zipFile, password, destFolder, true);
        }

        /// <summary>Extracts every entry; with keepFolders false the entries' folders are dropped.</summary>
        public static void UnzipAll(string zipFile, string password, string destFolder, bool keepFolders)
        {
            Directory.CreateDirectory(destFolder);
            using (ZipFile zip = new ZipFile(zipFile))
            {
                if (!string.IsNullOrEmpty(password)) zip.Password = password;
                foreach (ZipEntry entry in zip)
                {
                    if (!entry.IsFile) continue;
                    string dest = Path.Combine(destFolder, keepFolders ? entry.Name : Path.GetFileName(entry.Name));
                    Directory.CreateDirectory(Path.GetDirectoryName(dest));
                    using (Stream s = zip.GetInputStream(entry))
                        Copy(s, dest);
                }
            }
        }

        public static void SafeDeleteFile(string file)
        {
            if (!System.IO.File.Exists(file)) return;
            System.IO.File.SetAttributes(file, FileAttributes.Normal);
            System.IO.File.Delete(file);
        }

        public static void Copy(Stream source, string destFile)
        {
            if (source == null) throw new ArgumentNullException("source", destFile);
            using (FileStream dest = System.IO.File.Create(destFile))
                source.CopyTo(dest);
        }

        public static void RemoveReadOnlyAttribute(string file)
        {
            System.IO.File.SetAttributes(file, System.IO.File.GetAttributes(file) & ~FileAttributes.ReadOnly);
        }

        public static void CreateFolder(string path) { Directory.CreateDirectory(path); }

        public static void ClearFolder(string path, DeleteOptions options)
        {
            if (!Directory.Exists(path)) return;
            switch (options)
            {
                case DeleteOptions.DeleteIfExists:
                    Directory.Delete(path, true);
                    break;
                case DeleteOptions.DeleteOnlyFilesWithExtension:
                    foreach (string f in Directory.GetFiles(path))
                        if (Path.HasExtension(f)) SafeDeleteFile(f);
                    break;
                default:
                    foreach (string f in Directory.GetFiles(path)) SafeDeleteFile(f);
                    foreach (string d in Directory.GetDirectories(path)) Directory.Delete(d, true);
                    break;
            }
        }

        public static void CopyFolder(string source, string dest)
        {
            Directory.CreateDirectory(dest);
            foreach (string f in Directory.GetFiles(source))
                System.IO.File.Copy(f, Path.Combine(dest, Path.GetFileName(f)), true);
            foreach (string d in Directory.GetDirectories(source))
                CopyFolder(d, Path.Combine(dest, Path.GetFileName(d)));
        }

        public static bool CompareByteArrays(byte[] a, byte[] b)
        {
            if (a == null || b == null) return a == b;
            if (a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++)
                if (a[i] != b[i]) return false;
            return true;
        }

        private static ZipOutputStream OpenZip(string zipFile, string password)
        {
            ZipOutputStream zip = new ZipOutputStream(System.IO.File.Create(zipFile));
            if (!string.IsNullOrEmpty(password)) zip.Password = password;
            return zip;
        }

        private static void AddFile(ZipOutputStream zip, string file, string name)
        {
            ZipEntry entry = new ZipEntry(name) { DateTime = System.IO.File.GetLastWriteTime(file) };
            zip.PutNextEntry(entry);
            using (FileStream fs = System.IO.File.OpenRead(file))
                StreamUtils.Copy(fs, zip, new byte[4096]);
            zip.CloseEntry();
        }
    }
}

namespace CalraVia.Core.Utils.Ipc
{
    /// <summary>Marks a running instance: a file in the temporary folder, named after the window
    /// title, holding the process id and kept open for the life of the process.</summary>
    public class CommunicationSubClass
    {
        private readonly FileStream _stream;

        internal CommunicationSubClass(FileStream stream) { _stream = stream; }
    }

    public static class SendMessageHelper
    {
        /// <summary>The process id of another live instance that owns the title, or 0.</summary>
        public static int FindWindow(string className, string windowTitle)
        {
            string file = MarkFile(windowTitle);
            try
            {
                int pid = int.Parse(File.ReadAllText(file).Trim());
                Process other = Process.GetProcessById(pid);
                // A process started after the file was written only reuses the id.
                bool owner = !other.HasExited && other.StartTime <= File.GetLastWriteTime(file).AddSeconds(1);
                return pid == Process.GetCurrentProcess().Id || !owner ? 0 : pid;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static CommunicationSubClass CreateWindowTitle(string windowTitle)
        {
            FileStream stream = new FileStream(MarkFile(windowTitle), FileMode.Create, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete);
            byte[] pid = Encoding.ASCII.GetBytes(Process.GetCurrentProcess().Id.ToString());
            stream.Write(pid, 0, pid.Length);
            stream.Flush();
            return new CommunicationSubClass(stream);
        }

        private static string MarkFile(string windowTitle)
        {
            StringBuilder name = new StringBuilder("instance_");
            foreach (char c in windowTitle) name.Append(char.IsLetterOrDigit(c) ? c : '_');
            return Path.Combine(Path.GetTempPath(), name + ".pid");
        }
    }
}

// Replacement for CalraVia.Core's application-parameter parser, exceptions, logger and validators,
// written for this program from its callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace CalraVia.Core
{
    [Flags]
    public enum LogComponentLevels
    {
        OnlyToFile = 1,
        ALL = 0xFF,
    }

    /// <summary>Reads the application parameters file (appParams.xml) of a folder by XPath.</summary>
    public class XmlPropertiesFileParser
    {
        public const string AppParamsFileName = "appParams.xml";

        private static XmlPropertiesFileParser _instance;
        private readonly XmlDocument _doc = new XmlDocument();
        private readonly string _file;

        private XmlPropertiesFileParser(string file)
        {
            _file = file;
            _doc.Load(file);
        }

        /// <summary>The parser of folder/appParams.xml, read once and kept after the file is removed.</summary>
        public static XmlPropertiesFileParser GetAppParamsParserInstance(string folder)
        {
            string file = Path.Combine(folder, AppParamsFileName);
            if (_instance == null || (_instance._file != file && File.Exists(file)))
                _instance = new XmlPropertiesFileParser(file);
            return _instance;
        }

        /// <summary>The text of the node, or null when there is none.</summary>
        public string GetProperty(string xpath)
        {
            XmlNode node = _doc.SelectSingleNode(xpath);
            return node == null ? null : node.InnerText;
        }

        public string GetProperty(string xpath, string defaultValue)
        {
            return GetProperty(xpath) ?? defaultValue;
        }

        public int GetIntProperty(string xpath)
        {
            return int.Parse(GetProperty(xpath));
        }

        public List<string> GetNodeChildrenAttributeValueList(string xpath, string attributeName)
        {
            List<string> values = new List<string>();
            XmlNode node = _doc.SelectSingleNode(xpath);
            if (node == null) return values;
            foreach (XmlNode child in node.ChildNodes)
                if (child.Attributes != null && child.Attributes[attributeName] != null)
                    values.Add(child.Attributes[attributeName].Value);
            return values;
        }
    }
}

namespace CalraVia.Core.Exceptions
{
    /// <summary>Codes of the errors the common model classes raise.</summary>
    public enum CommonNonFatalErrorID
    {
        MaxItemReached = 20001,
        MinItemReached = 20002,
        CtxCannotBeSet = 20003,
    }

    /// <summary>An error with a code (looked up by ErrorManager) and its arguments, or a plain message.</summary>
    public class BTException : Exception
    {
        public BTException(int errorCode, params string[] args) : base(string.Empty)
        {
            ErrorCode = errorCode;
            Args = args ?? new string[0];
        }

        public BTException(string message) : base(message)
        {
            Args = new string[0];
        }

        public int ErrorCode { get; private set; }

        internal string[] Args { get; private set; }
    }
}

namespace CalraVia.Core.Logging
{
    /// <summary>Writes lines to &lt;logFolder&gt;/&lt;appName&gt;.log while its level is above 0.</summary>
    public class Logger
    {
        private int _level;
        private string _file;

        public int GetLevel() { return _level; }

        public void SetLevel(int level) { _level = level; }

        public void SetLogFileParams(string appName, string logFolder)
        {
            Directory.CreateDirectory(logFolder);
            _file = Path.Combine(logFolder, appName + ".log");
            Log("log level " + _level);
        }

        private void Log(string message)
        {
            if (_level <= 0 || _file == null) return;
            File.AppendAllText(_file, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, message, Environment.NewLine), Encoding.UTF8);
        }
    }
}

namespace CalraVia.Core.Validation
{
    public static class Validator
    {
        /// <summary>False when the name holds a character a file name cannot hold.</summary>
        public static bool CheckProjectName(string name, bool allowPath)
        {
            if (string.IsNullOrEmpty(name)) return false;
            if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) return false;
            // Windows' forbidden characters too, so a project made here opens there.
            return name.IndexOfAny(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) < 0;
        }

        /// <summary>A description is not empty and holds no control or markup characters.</summary>
        public static bool CheckGenericDescription(string text)
        {
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0) return false;
            foreach (char c in text)
                if (char.IsControl(c) || c == '<' || c == '>' || c == '&' || c == '"' || c == '*' || c == '#') return false;
            return true;
        }
    }
}

namespace CalraVia.Core.Validation.ProjectsValidity
{
    public class ValidityItem
    {
        public ValidityItem(string description) { ItemValidityDescription = description; }

        public string ItemValidityDescription { get; private set; }
    }

    public class ProjectValidity
    {
        private readonly List<ValidityItem> _errors = new List<ValidityItem>();
        private readonly List<ValidityItem> _warnings = new List<ValidityItem>();

        internal void AddError(string description) { _errors.Add(new ValidityItem(description)); }

        public List<ValidityItem> GetErrors() { return _errors; }

        public List<ValidityItem> GetWarnings() { return _warnings; }
    }
}

namespace CalraVia.Core.Validation.NodeListValidation
{
    public class NodeStatus { }
}

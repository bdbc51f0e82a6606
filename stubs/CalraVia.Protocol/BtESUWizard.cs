// Stand-in for CalraVia.Protocol.BtESUWizardV3, the transfer wizard that talks to the device over
// USB or Ethernet. The device is not rebuilt: it is a folder, set by the environment variable
// TIINTMM_DEVICE (default: <user's local data folder>/TiIntMM-device). XMLHelper writes the
// operation into an XmlDocument, BtESUWizard.RunEmbedded carries it out on that folder and writes
// the results back, and GetOperationResults reads them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CalraVia.Core.FileManagement;
using CalraVia.GUI.Template.v2;
using CalraVia.Protocol.BtESUWizardV3.Parameters;

namespace CalraVia.Protocol.BtESUWizardV3.Parameters
{
    public class ExtraXmlInfo
    {
        public string Id { get; set; }
        public string Dir { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Ver { get; set; }
        public string SwName { get; set; }
        public string SwVer { get; set; }
    }

    public class ExtraFileRule
    {
        public enum TxActionVal { CheckCRC, IgnoreCRC }

        public enum RxActionVal { UnCompress }
    }
}

namespace CalraVia.Protocol.BtESUWizardV3
{
    public enum OperationType { requestDeviceInfo, download, upload, updateFirmware }

    public class DeviceInfo { }

    /// <summary>What one device sends and receives: the Tx files with their rules and folders,
    /// the Rx configuration and, after an upload, the files received.</summary>
    public class MultiDeviceInfo
    {
        internal readonly List<BTFileInfo> FileListTx = new List<BTFileInfo>();
        internal readonly Dictionary<string, BTFileInfo> RxExtras = new Dictionary<string, BTFileInfo>();
        internal string ExtraPwd;

        public MultiDeviceInfo(int cfgIndex) { Id = cfgIndex; FileListRx = new List<BTFileInfo>(); }

        public int Id { get; private set; }

        public List<BTFileInfo> FileListRx { get; set; }

        /// <summary>Moves the received files into folder.</summary>
        public void UpdateRxFilesFolder(string folder, string subFolder)
        {
            Directory.CreateDirectory(folder);
            foreach (BTFileInfo f in FileListRx)
            {
                if (!File.Exists(Path.Combine(f.Folder, f.Name))) continue;
                string target = Path.Combine(folder, f.Name);
                if (File.Exists(target)) File.Delete(target);
                File.Move(Path.Combine(f.Folder, f.Name), target);
                f.Folder = folder;
            }
        }

        public void SetCfgFileRxConf() { RxExtras.Clear(); FileListRx = new List<BTFileInfo>(); }

        public void SetCfgFileRx(BTFileInfo file, ExtraFileRule.RxActionVal action, string dir) { RxExtras[dir] = file; }

        public void SetCfgFileTx(BTFileInfo file, ExtraFileRule.TxActionVal action) { FileListTx.Add(file); }

        public void SetCfgFileTx(BTFileInfo file, ExtraFileRule.TxActionVal action, bool isExtra, string dir) { FileListTx.Add(file); }

        public void SetCfgRestoreFiles(string folder, string extraPwd, string confPwd, bool enabled)
        {
            FileListTx.Clear();
            ExtraPwd = extraPwd;
        }

        public void AddRuleTx(int dir, ExtraFileRule.TxActionVal action, bool flag) { }
    }

    /// <summary>Writes the operation into an XmlDocument and reads its results back.</summary>
    public class XMLHelper
    {
        private readonly XmlDocument _doc = new XmlDocument();
        private readonly XmlElement _root;

        public XMLHelper(string title, string lang, string brand, string tempFolder, string servicePackFolder, string managedFirmwareVersion,
            string watershedVer, string btesu2Ver, string requestUploadVer, string confZipName, string logFolder, short logLevel,
            int rebootMinDelay, int noCheckMode, string timeZone, List<string> usbVidsPids, string extra)
        {
            _root = _doc.CreateElement("btesuWizard");
            _doc.AppendChild(_root);
            _root.SetAttribute("tempFolder", tempFolder);
            _root.SetAttribute("confZipName", confZipName);
        }

        public OperationType Operation { set { _root.SetAttribute("operation", value.ToString()); } }

        public string DefaultAllowedProtocols { set { } }

        public string CustomChecks { set { } }

        public void SetPasswords(string confPwd, string zipFrwPassword, params string[] ftp) { }

        public void SetDevice(string deviceCodeEthOpen, string deviceCodeUSB, string deviceID, int usbSerialTransferResultTimeoutFactor,
            int usbSerialDefaultReadTimeout, int usbSerialTxDelay, int retryDelayOnReboot)
        {
            _root.SetAttribute("deviceID", deviceID);
        }

        public void AddMultiDeviceInfo(MultiDeviceInfo info)
        {
            XmlElement dev = (XmlElement)_root.AppendChild(_doc.CreateElement("device"));
            dev.SetAttribute("id", info.Id.ToString());
            dev.SetAttribute("extraPwd", info.ExtraPwd);
            foreach (BTFileInfo f in info.FileListTx)
            {
                XmlElement tx = (XmlElement)dev.AppendChild(_doc.CreateElement("tx"));
                tx.SetAttribute("file", Path.Combine(f.Folder, f.Name));
            }
            foreach (string dir in info.RxExtras.Keys)
                ((XmlElement)dev.AppendChild(_doc.CreateElement("rx"))).SetAttribute("dir", dir);
        }

        public XmlDocument GetXmlDocument() { return _doc; }

        public void GetOperationResults(out bool success, out int uploadMode, out string uploadFile, out string hiComment, out List<MultiDeviceInfo> multiDeviceInfo)
        {
            XmlElement result = (XmlElement)_root.SelectSingleNode("result");
            success = result != null && result.GetAttribute("success") == "1";
            hiComment = result == null ? string.Empty : result.GetAttribute("message");
            uploadMode = 0;
            uploadFile = string.Empty;
            multiDeviceInfo = new List<MultiDeviceInfo>();
            foreach (XmlElement dev in _root.SelectNodes("device"))
            {
                MultiDeviceInfo info = new MultiDeviceInfo(int.Parse(dev.GetAttribute("id")));
                foreach (XmlElement rx in dev.SelectNodes("received"))
                {
                    BTFileInfo f = new BTFileInfo(rx.GetAttribute("folder"), rx.GetAttribute("name"), rx.GetAttribute("pwd"), rx.GetAttribute("extra") == "1");
                    if (f.IsExtra) f.ExtraXmlInfo = ExtraFileManager.ReadDescription(Path.Combine(f.Folder, f.Name), f.Pwd);
                    info.FileListRx.Add(f);
                }
                multiDeviceInfo.Add(info);
            }
        }
    }

    public class BtESUWizard
    {
        private const string DeviceFolderVariable = "TIINTMM_DEVICE";
        private const string DeviceInfoFile = "device.xml";

        public static BTThemeParser ThemeParser { get; set; }

        private static string DeviceFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable(DeviceFolderVariable);
                if (string.IsNullOrEmpty(folder))
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TiIntMM-device");
                return folder;
            }
        }

        /// <summary>Carries out the operation of the document on the device folder and writes the
        /// result (and the files received) into it.</summary>
        public void RunEmbedded(Form owner, string title, XmlDocument configuration)
        {
            XmlElement root = configuration.DocumentElement;
            XmlElement result = (XmlElement)root.AppendChild(configuration.CreateElement("result"));
            string message;
            bool ok;
            try
            {
                Directory.CreateDirectory(DeviceFolder);
                ok = Run(owner, root, out message);
            }
            catch (Exception ex)
            {
                ok = false;
                message = ex.Message;
            }
            result.SetAttribute("success", ok ? "1" : "0");
            result.SetAttribute("message", message);
            if (owner != null && message.Length > 0)
                MessageBox.Show(owner, message, title, MessageBoxButtons.OK, ok ? MessageBoxIcon.Information : MessageBoxIcon.Error);
        }

        private static bool Run(Form owner, XmlElement root, out string message)
        {
            string device = DeviceFolder;
            switch ((OperationType)Enum.Parse(typeof(OperationType), root.GetAttribute("operation")))
            {
                case OperationType.download:
                    List<string> files = new List<string>();
                    foreach (XmlElement tx in root.SelectNodes("device/tx")) files.Add(tx.GetAttribute("file"));
                    int sent = 0;
                    foreach (string file in files)
                    {
                        File.Copy(file, Path.Combine(device, Path.GetFileName(file)), true);
                        sent++;
                    }
                    message = string.Format("{0} file(s) sent to the device ({1}).", sent, device);
                    return sent > 0;

                case OperationType.upload:
                    string conf = Path.Combine(device, root.GetAttribute("confZipName"));
                    if (!File.Exists(conf))
                    {
                        message = "The device holds no configuration (" + device + ").";
                        return false;
                    }
                    string temp = root.GetAttribute("tempFolder");
                    Directory.CreateDirectory(temp);
                    File.Copy(conf, Path.Combine(temp, Path.GetFileName(conf)), true);
                    foreach (XmlElement dev in root.SelectNodes("device"))
                    {
                        // The files the configuration holds are reported as received, where the
                        // program unpacks them (the temporary folder).
                        using (ICSharpCode.SharpZipLib.Zip.ZipFile zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(conf))
                            foreach (ICSharpCode.SharpZipLib.Zip.ZipEntry entry in zip)
                            {
                                XmlElement received = (XmlElement)dev.AppendChild(root.OwnerDocument.CreateElement("received"));
                                received.SetAttribute("folder", temp);
                                received.SetAttribute("name", Path.GetFileName(entry.Name));
                            }
                        foreach (string package in Directory.GetFiles(device, "*.xtz"))
                        {
                            ExtraXmlInfo info = ExtraFileManager.ReadDescription(package, dev.GetAttribute("extraPwd"));
                            if (info == null || dev.SelectSingleNode("rx[@dir='" + info.Dir + "']") == null) continue;
                            File.Copy(package, Path.Combine(temp, Path.GetFileName(package)), true);
                            XmlElement rx = (XmlElement)dev.AppendChild(root.OwnerDocument.CreateElement("received"));
                            rx.SetAttribute("folder", temp);
                            rx.SetAttribute("name", Path.GetFileName(package));
                            rx.SetAttribute("pwd", dev.GetAttribute("extraPwd"));
                            rx.SetAttribute("extra", "1");
                        }
                    }
                    message = string.Empty;
                    return true;

                case OperationType.updateFirmware:
                    using (OpenFileDialog dialog = new OpenFileDialog())
                    {
                        if (owner == null || dialog.ShowDialog(owner) != DialogResult.OK)
                        {
                            message = string.Empty;
                            return false;
                        }
                        File.Copy(dialog.FileName, Path.Combine(device, Path.GetFileName(dialog.FileName)), true);
                        message = "Firmware " + Path.GetFileName(dialog.FileName) + " sent to the device.";
                        return true;
                    }

                default:
                    string infoFile = Path.Combine(device, DeviceInfoFile);
                    XmlDocument doc = new XmlDocument();
                    if (File.Exists(infoFile)) doc.Load(infoFile);
                    XmlNode id = doc.SelectSingleNode("/device/id"), fw = doc.SelectSingleNode("/device/firmware");
                    message = string.Format("Device: {0}\nFirmware: {1}\nFolder: {2}",
                        id == null ? root.GetAttribute("deviceID") : id.InnerText, fw == null ? "-" : fw.InnerText, device);
                    return true;
            }
        }
    }
}

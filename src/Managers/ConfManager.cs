/*
 * Keeps the program's configuration XML in one XmlDocument and edits it in place. Load parses the
 * text and, for INTMM projects that are not new, derives the IR working mode from service flags.
 * The other methods read or rewrite nodes such as the system name, the language and the service
 * flags, and Save writes the mode back, stamps the creator software and stores the file. Every
 * node method reads the document loaded last, so Load must come first, and each expects its node
 * to exist: a missing node makes SelectSingleNode return null and the InnerText access throw.
 */
using System;
using System.IO;
using System.Xml;
using CalraVia.Core.Exceptions;


using calravia.TiIntMM.Utility;


namespace calravia.TiIntMM.Managers
{
    /// <summary>
    /// Classe di gestione del file di configurazione del software.
    /// </summary>
    public class ConfManager
    {
        /// <summary>
        /// Set either by SetWorkingMode or by Load, and Save writes it back to the service flags
        /// for INTMM.
        /// </summary>
        private WorkingMode _wrkMode;
        private string _fileName;
        private string _fileLocation;
        /// <summary>
        /// The raw text given to the last Load call.
        /// </summary>
        private string _innerXml;
        /// <summary>
        /// One instance serves every Load call, because LoadXml replaces its previous content.
        /// </summary>
        XmlDocument _xmlDoc = new XmlDocument();

        /// <summary>
        /// Consente di specificare se il prodotto offre o meno le funzionalità IR
        /// </summary>
        /// <param name="cfgMode">Modalità di configurazione</param>
        public void SetWorkingMode(WorkingMode cfgMode)
        {
            _wrkMode = cfgMode;
        }

        public WorkingMode GetWorkingMode()
        {
            return _wrkMode;
        }

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public string FileLocation
        {
            get { return _fileLocation; }
            set { _fileLocation = value; }
        }

        public string InnerXml
        {
            get { return _innerXml; }
        }

        /// <summary>
        /// Identifica le informazione di stato legate al progetto e le informazioni di configurazione
        /// del software.
        /// </summary>
        public void Load(string xml, bool isNew)
        {
            try
            {
                _innerXml = xml;
                // InnerXml is assigned before parsing, so it still holds the rejected text if
                // LoadXml fails. Any failure here is reported only as configurationFileNotValid.
                _xmlDoc.LoadXml(_innerXml);

                // A new project skips mode detection, so the mode stays as it was set before, for
                // example through SetWorkingMode.
                if (!isNew)
                {
                    switch (AppAttributes.AppID)
                    {
                        // IR mode needs both flags present and abil_ir text exactly "1". Example:
                        // abil_ir "1" without abil_mediacenter gives withoutIR, and abil_ir "true"
                        // also gives withoutIR.
                        case ApplicationID.INTMM:
                            _wrkMode = WorkingMode.withoutIR;

                            if (_xmlDoc.SelectSingleNode("/configuratore/setup/servizi/abil_mediacenter") != null)
                            {
                                if (_xmlDoc.SelectSingleNode("/configuratore/setup/servizi/abil_ir") != null)
                                {
                                    _wrkMode = _xmlDoc.SelectSingleNode("/configuratore/setup/servizi/abil_ir").InnerText == "1" ? WorkingMode.withIR : WorkingMode.withoutIR;
                                }
                                else
                                {
                                    _wrkMode = WorkingMode.withoutIR;
                                }
                            }
                            break;

                        // MMTOUCH, like any other application id, leaves the mode unchanged.
                        case ApplicationID.MMTOUCH:
                            break;
                    }
                }
            }
            catch (Exception )
            {
                // The original exception is not kept, so callers see only the error code.
                throw new BTException((int)ErrorCodes.configurationFileNotValid);
            }
        }

        internal void Save()
        {
            switch (AppAttributes.AppID)
            {
                case ApplicationID.INTMM:

                    // For INTMM both service nodes must exist; abil_mediacenter is always written
                    // as "0" and abil_ir follows the mode.
                    switch (_wrkMode)
                    {
                        case WorkingMode.withIR:
                            _xmlDoc.SelectSingleNode("/configuratore/setup/servizi/abil_mediacenter").InnerText = "0";
                            _xmlDoc.SelectSingleNode("/configuratore/setup/servizi/abil_ir").InnerText = "1";
                            break;

                        case WorkingMode.withoutIR:
                            _xmlDoc.SelectSingleNode("/configuratore/setup/servizi/abil_mediacenter").InnerText = "0";
                            _xmlDoc.SelectSingleNode("/configuratore/setup/servizi/abil_ir").InnerText = "0";
                            break;
                    }

                    // This path has no leading slash, but from the document node it reaches the
                    // same element as the absolute form; the node is removed before saving only
                    // when present.
                    string peAddressNodeXpath = "configuratore/setup/scs/coordinate_scs/my_peaddress";

                    if (_xmlDoc.SelectSingleNode(peAddressNodeXpath) != null)
                    {
                        _xmlDoc.SelectSingleNode(peAddressNodeXpath).ParentNode.RemoveChild(_xmlDoc.SelectSingleNode(peAddressNodeXpath));
                    }

                    break;

                case ApplicationID.MMTOUCH:
                    break;
            }


            // The creator name and version are stamped for every application id, replacing what
            // the loaded file held.
            _xmlDoc.SelectSingleNode("/configuratore/creator_sw/name").InnerText = AppAttributes.SoftwareFriendlyName;
            _xmlDoc.SelectSingleNode("/configuratore/creator_sw/ver_sw").InnerText = AppAttributes.GetApplicationVersionToStr();
            // Writes to FileLocation combined with FileName, so both must be set, and overwrites
            // any file already there.
            _xmlDoc.Save(Path.Combine(_fileLocation, _fileName));
        }

        /// <summary>
        /// Returns the loaded value until Save stamps SoftwareFriendlyName.
        /// </summary>
        public string GetCreatorSw()
        {
            return _xmlDoc.SelectSingleNode("/configuratore/creator_sw/name").InnerText;
        }

        #region Managing files

        internal void SetFileName(string name)
        {
            // The name is applied only while the system name is empty; an existing name is never
            // replaced. An over-long name keeps PrjNameMaxLength characters: with a maximum of
            // 20, a 25-character name becomes 20.
            string systemName = _xmlDoc.SelectSingleNode("/configuratore/setup/generale/nome").InnerText;
            if (string.IsNullOrEmpty(systemName))
            {
                if (name.Length > AppAttributes.PrjNameMaxLength)
                {
                    name = name.Substring(0, AppAttributes.PrjNameMaxLength); 
                }
                _xmlDoc.SelectSingleNode("/configuratore/setup/generale/nome").InnerText = name;
            }
            
        }
        #endregion

        #region Progetti MC 3.X
        /// <summary>
        /// Converte progetti MC 3XX in MM 4.1.0
        /// </summary>
        internal bool ConvertMCEProjects()
        {
            // Returns true only when abil_mediacenter reads "1", and then both it and abil_ir
            // become "0". An absent node or any other value returns false and leaves the document
            // unchanged. Example: "1" gives true with both flags "0", while "0" gives false.
            if (_xmlDoc.SelectSingleNode("/configuratore/setup/servizi/abil_mediacenter") != null)
            {
                bool mediacenterPresent = _xmlDoc.SelectSingleNode("/configuratore/setup/servizi/abil_mediacenter").InnerText == "1";


                if (mediacenterPresent)
                {
                    _xmlDoc.SelectSingleNode("/configuratore/setup/servizi/abil_mediacenter").InnerText = "0";
                    _xmlDoc.SelectSingleNode("/configuratore/setup/servizi/abil_ir").InnerText = "0";
                    return true;
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Maps seven three-letter codes to two-letter ISO codes and writes the result back. An
        /// unknown code, including one already converted such as "it", returns false and leaves the
        /// node unchanged.
        /// </summary>
        internal bool ConvertLangToISO()
        {
            string lang = _xmlDoc.SelectSingleNode("/configuratore/setup/generale/language").InnerText;
            bool isValid = false;
            string langISO = string.Empty;
            switch (lang)
            {
                case "ita":
                    langISO = "it";
                    isValid = true;
                    break;
                case "eng":
                    langISO = "en"; // eng -> en
                    isValid = true;
                    break;
                case "fra":
                    langISO = "fr";
                    isValid = true;
                    break;
                case "esp":
                    langISO = "es";
                    isValid = true;
                    break;
                case "ger":
                    langISO = "de"; // ger -> de
                    isValid = true;
                    break;
                case "fia":
                    langISO = "nl"; // fia -> nl
                    isValid = true;
                    break;
                case "por":
                    langISO = "pt"; // por -> pt
                    isValid = true;
                    break;
            }
            if (isValid)
            {
                _xmlDoc.SelectSingleNode("/configuratore/setup/generale/language").InnerText = langISO;
            }

            return isValid;
            
        }

        internal bool SetDeviceLanguage()
        {
            // Overwrites the language with the controller's device language whatever the node
            // held, and always returns true.
            _xmlDoc.SelectSingleNode("/configuratore/setup/generale/language").InnerText = AppHelper.Controller.DeviceLang;

            return true;
        }

        internal string GetDeviceLanguage()
        {
            // Reads the same language node that SetDeviceLanguage and ConvertLangToISO write, so
            // after either of them it returns their value.
            return _xmlDoc.SelectSingleNode("/configuratore/setup/generale/language").InnerText;
        }

        #endregion
    }
}

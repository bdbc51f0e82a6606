/*
 * Loads and saves the IR setup held in one XML file: the command table, sequences, button contexts
 * and scenarios, each under its own element below setup. Init checks the file exists and parses it
 * into _doc with external resolution off, and the Load methods read from that parsed document.
 * Each Save method re-reads the file from disk, replaces the inner XML of one section with the
 * items' concatenated ToXML output, and saves the whole document, so the other sections keep what
 * is on disk. Failures inside a Load or Save become a BTException with the reading or saving code.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;

using calravia.TiIntMM.IRManagement.Model;
using calravia.TiIntMM.IRManagement.DAL;
using calravia.TiIntMM.IRManagement.Service;

using CalraVia.Core.Exceptions;
using calravia.TiIntMM.Managers;


namespace calravia.TiIntMM.IRManagement.DAL
{
    public class XMLConfigManager
    {
        /// <summary>
        /// The existence check sits outside the try, so a missing file gives IRConfigFileNotExists
        /// rather than the generic error. A file that fails to parse gives
        /// IrConfigFileReadingException.
        /// </summary>
        internal void Init(String xmlConfName)
        {
            if (!File.Exists(xmlConfName)) throw new BTException((int)ErrorCodes.IRConfigFileNotExists); //Se questo messaggio non viene ritornato, il configuration server dirà che il database non esiste
            try
            {
                _xmlConfName = xmlConfName;
                _doc = new XmlDocument();
                LoadXMLDocument();
            }
            catch (Exception)
            {
                throw new BTException((int)ErrorCodes.IrConfigFileReadingException);
            }
        }

        /// <summary>
        /// Parses the file into the current _doc, replacing its content. A null XmlResolver stops
        /// the reader from fetching external DTDs or entities, and the using block closes the file
        /// so a later Save can overwrite it.
        /// </summary>
        private void LoadXMLDocument()
        {
            using (XmlTextReader readerXML = new XmlTextReader(_xmlConfName))
            {
                readerXML.XmlResolver = null;
                _doc.Load(readerXML);
            }
        }

        #region INTERFACE METHODS
        #region LOAD METHODS
        /// <summary>
        /// NB in the last verison a sequence step is a IRCommand only (it's not a prblem)
        /// </summary>
        /// <returns></returns>
        internal List<Sequence> LoadSequences()
        {
            // Each IRSeq element under setup/IRSequence becomes a Sequence with its id and name
            // attributes, and each of its IR children becomes a step. A missing IRSequence node or
            // attribute, a bad number or a bad GUID ends in IrConfigFileReadingException through
            // the catch.
            List<Sequence> irSequenceCollection = new List<Sequence>();
            try
            {
                //Get data from XML file by id...
                XmlNode root = _doc.DocumentElement;
                XmlNode IRSequenceNode = root.SelectSingleNode("setup/IRSequence");
                XmlNodeList sequenceList = IRSequenceNode.SelectNodes("IRSeq");

                foreach (XmlNode sequenceNode in sequenceList)
                {
                    Sequence currentSequence = new Sequence();
                    currentSequence.Id = Int32.Parse(sequenceNode.Attributes["id"].Value);
                    currentSequence.Name = sequenceNode.Attributes["name"].Value;

                    IRCommandSequence IRCmdInSeq = null;
                    XmlNodeList IRCmds = sequenceNode.SelectNodes("IR");
                    foreach (XmlNode IRnode in IRCmds)
                    {
                        IRCmdInSeq = new IRCommandSequence();
                        IRCmdInSeq.Id = Int32.Parse(IRnode.Attributes["id"].Value);
                        if (IRnode.SelectSingleNode("classID") != null)
                            IRCmdInSeq.ClId = new Guid(IRnode.SelectSingleNode("classID").InnerText.Trim());

                        // The stored delay is in milliseconds and becomes whole seconds by integer
                        // division: 2500 gives 2 and 999 gives 0. An empty element gives 0, and an
                        // absent one leaves the default.
                        if (IRnode.SelectSingleNode("delay") != null)
                        {
                            String delay = IRnode.SelectSingleNode("delay").InnerText.Trim();
                            if (String.IsNullOrEmpty(delay))
                                IRCmdInSeq.Delay = 0;
                            else
                                IRCmdInSeq.Delay = Int32.Parse(delay) / 1000;
                        }

                        // The step name is not stored in the XML; it is copied from the cached
                        // command with the same numeric Id, so IRCommandDAO must already hold the
                        // command table. An Id with no command makes GetCommandByID return null,
                        // this line throws, and the catch turns it into the reading error.
                        IRCmdInSeq.Name = IRCommandDAO.GetCommandByID(IRCmdInSeq.Id).Name; 

                         currentSequence.Add(IRCmdInSeq);
                    }

                    irSequenceCollection.Add(currentSequence);
                }
                
                return irSequenceCollection;
            }
            catch (Exception)
            {
                throw new BTException((int)ErrorCodes.IrConfigFileReadingException);
            }
        }

        /// <summary>
        /// Builds one IRCommandFull per IR element under setup/IRTable. Only the id attribute is
        /// required, and each optional child that is absent leaves its field at the default. duty
        /// and frequency must parse as Byte (0 to 255), so a value such as 300 fails the whole
        /// load. Header and data bytes are not in the XML; IRCommandDAO.LoadData adds them from the
        /// IR files.
        /// </summary>
        internal List<IRCommandFull> LoadIRCommands()
        {
            List<IRCommandFull> irCmdList = new List<IRCommandFull>();
            try
            {
                //Get data from XML file by id...
                XmlNode root = _doc.DocumentElement;
                XmlNode IRCommandNode = root.SelectSingleNode("setup/IRTable");
                XmlNodeList IRList = IRCommandNode.SelectNodes("IR");

                foreach (XmlNode IRnode in IRList)
                {
                    IRCommandFull irCmd = new IRCommandFull();

                    irCmd.Id = Int32.Parse(IRnode.Attributes["id"].Value);
                    System.Console.WriteLine("[LoadIRCommands] cmd.Id = {0}", irCmd.Id);
                    if (IRnode.SelectSingleNode("classID") != null)
                        irCmd.ClId = new Guid(IRnode.SelectSingleNode("classID").InnerText.Trim());

                    if (IRnode.SelectSingleNode("brand") != null)
                        irCmd.Brand = IRnode.SelectSingleNode("brand").InnerText.Trim();

                    if (IRnode.SelectSingleNode("model") != null)
                        irCmd.Model = IRnode.SelectSingleNode("model").InnerText.Trim();

                    if (IRnode.SelectSingleNode("type") != null)
                        irCmd.Type = IRnode.SelectSingleNode("type").InnerText.Trim();

                    if (IRnode.SelectSingleNode("name") != null)
                        irCmd.Name = IRnode.SelectSingleNode("name").InnerText.Trim();

                    if (IRnode.SelectSingleNode("duty") != null)
                        irCmd.Duty = Byte.Parse(IRnode.SelectSingleNode("duty").InnerText.Trim());

                    if (IRnode.SelectSingleNode("frequency") != null)
                        irCmd.Frequency = Byte.Parse(IRnode.SelectSingleNode("frequency").InnerText.Trim());

                    irCmdList.Add(irCmd);
                }
            }
            catch (Exception)
            {
                throw new BTException((int)ErrorCodes.IrConfigFileReadingException);
            }

            return irCmdList;
        }

        /// <summary>
        /// All three contexts are created up front, so each one exists even when the XML has no
        /// buttons element for it. A buttons element without a ctx attribute throws on .Value and
        /// ends as the reading error.
        /// </summary>
        internal IntMMContexts LoadContexts()
        {
            IntMMContexts irIntMMContexts = new IntMMContexts();

            try
            {
                XmlNode root = _doc.DocumentElement;
                XmlNode contextsNode = root.SelectSingleNode("setup/contexts");
                XmlNodeList buttonsList = contextsNode.SelectNodes("buttons");
                XmlNodeList contextItemList = null;
                irIntMMContexts.TvContext = new TvContext();
                irIntMMContexts.MultiMediaContext = new MultiMediaContext();
                irIntMMContexts.DifSonContext = new DifSonContext();

                foreach (XmlNode buttonNode in buttonsList)
                {
                    String currContext = buttonNode.Attributes["ctx"].Value;
                    // The string switch is case-sensitive. Any ctx value other than exactly tv,
                    // multimedia or difson is skipped.
                    switch (currContext)
                    { 
                        case "tv":
                            // ChildNodes also yields whitespace, text and comment nodes, whose
                            // names start with # and match no case, so only the named button
                            // elements are used. Each button gets the element's InnerText as it
                            // stands, without trimming.
                            contextItemList = buttonNode.ChildNodes;
                            foreach(XmlNode buttonItem in contextItemList)
                            { 
                                switch(buttonItem.Name)
                                {
                                    case "ok":
                                        irIntMMContexts.TvContext.SetButtonFunction(RemoteControlButtonKey.ok, new RemoteControlButtonInst(RemoteControlButtonKey.ok, buttonItem.InnerText));
                                        break;
                                    case "canc":
                                        irIntMMContexts.TvContext.SetButtonFunction(RemoteControlButtonKey.canc, new RemoteControlButtonInst(RemoteControlButtonKey.canc, buttonItem.InnerText));
                                        break;
                                    case "up":
                                        irIntMMContexts.TvContext.SetButtonFunction(RemoteControlButtonKey.up, new RemoteControlButtonInst(RemoteControlButtonKey.up, buttonItem.InnerText));
                                        break;
                                    case "down":
                                        irIntMMContexts.TvContext.SetButtonFunction(RemoteControlButtonKey.down, new RemoteControlButtonInst(RemoteControlButtonKey.down, buttonItem.InnerText));
                                        break;
                                    case "left":
                                        irIntMMContexts.TvContext.SetButtonFunction(RemoteControlButtonKey.left, new RemoteControlButtonInst(RemoteControlButtonKey.left, buttonItem.InnerText));
                                        break;
                                    case "right":
                                        irIntMMContexts.TvContext.SetButtonFunction(RemoteControlButtonKey.right, new RemoteControlButtonInst(RemoteControlButtonKey.right, buttonItem.InnerText));
                                        break;
                                }
                            }
                            break;
                        case "multimedia":
                            contextItemList = buttonNode.ChildNodes;
                            foreach (XmlNode buttonItem in contextItemList)
                            {
                                switch (buttonItem.Name)
                                {
                                    case "ok":
                                        irIntMMContexts.MultiMediaContext.SetButtonFunction(RemoteControlButtonKey.ok, new RemoteControlButtonInst(RemoteControlButtonKey.ok, buttonItem.InnerText));
                                        break;
                                    case "canc":
                                        irIntMMContexts.MultiMediaContext.SetButtonFunction(RemoteControlButtonKey.canc, new RemoteControlButtonInst(RemoteControlButtonKey.canc, buttonItem.InnerText));
                                        break;
                                    case "up":
                                        irIntMMContexts.MultiMediaContext.SetButtonFunction(RemoteControlButtonKey.up, new RemoteControlButtonInst(RemoteControlButtonKey.up, buttonItem.InnerText));
                                        break;
                                    case "down":
                                        irIntMMContexts.MultiMediaContext.SetButtonFunction(RemoteControlButtonKey.down, new RemoteControlButtonInst(RemoteControlButtonKey.down, buttonItem.InnerText));
                                        break;
                                    case "left":
                                        irIntMMContexts.MultiMediaContext.SetButtonFunction(RemoteControlButtonKey.left, new RemoteControlButtonInst(RemoteControlButtonKey.left, buttonItem.InnerText));
                                        break;
                                    case "right":
                                        irIntMMContexts.MultiMediaContext.SetButtonFunction(RemoteControlButtonKey.right, new RemoteControlButtonInst(RemoteControlButtonKey.right, buttonItem.InnerText));
                                        break;
                                }
                            }
                            break;
                        case "difson":
                            // The difson context reads only default_amb; any other child is
                            // ignored.
                            contextItemList = buttonNode.ChildNodes;
                            foreach (XmlNode buttonItem in contextItemList)
                            {
                                switch (buttonItem.Name)
                                {
                                    case "default_amb":
                                        irIntMMContexts.DifSonContext.SetButtonFunction(RemoteControlButtonKey.default_amb, new RemoteControlButtonInst(RemoteControlButtonKey.default_amb, buttonItem.InnerText));
                                        break;
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception)
            {
                throw new BTException((int)ErrorCodes.IrConfigFileReadingException); 
            }
            
            return irIntMMContexts;
        }

        /// <summary>
        /// Builds one IRScenario per IRScen element under setup/IRScenario. The id and name
        /// attributes are required, IDSeq must parse as an integer, and absent optional children
        /// leave their fields unset.
        /// </summary>
        internal IRScenarios LoadIRScenarios()
        {
            IRScenarios irScenCollection = new IRScenarios();

            try
            {
                XmlNode root = _doc.DocumentElement;
                XmlNode IRScenarioNode = root.SelectSingleNode("setup/IRScenario");
                XmlNodeList IRScenarioList = IRScenarioNode.SelectNodes("IRScen");

                foreach (XmlNode IRscenNode in IRScenarioList)
                {
                    IRScenario irScenario = new IRScenario();

                    irScenario.Id = Int32.Parse(IRscenNode.Attributes["id"].Value);
                    irScenario.Name = IRscenNode.Attributes["name"].Value;

                    if (IRscenNode.SelectSingleNode("open") != null)
                        irScenario.Open = IRscenNode.SelectSingleNode("open").InnerText.Trim();

                    if (IRscenNode.SelectSingleNode("IDSeq") != null)
                        irScenario.IDSeq = Int32.Parse(IRscenNode.SelectSingleNode("IDSeq").InnerText.Trim());

                    if (IRscenNode.SelectSingleNode("ctx") != null)
                        irScenario.Ctx = IRscenNode.SelectSingleNode("ctx").InnerText.Trim();

                    if (IRscenNode.SelectSingleNode("default_amb") != null)
                        irScenario.Diff = IRscenNode.SelectSingleNode("default_amb").InnerText.Trim();  //Diff = default_amb

                    irScenCollection.Add(irScenario);
                }
            }
            catch (Exception)
            {
                throw new BTException((int)ErrorCodes.IrConfigFileReadingException);
            }

            return irScenCollection;
        }

        #endregion //LOAD METHODS

        #region SAVE METHODS

        /// <summary>
        /// Reloads the file first so the document matches disk, then replaces every child of
        /// setup/IRSequence with the concatenated Sequence.ToXML strings; an empty list leaves the
        /// element empty. Assigning InnerXml parses the string, so text that is not well-formed
        /// fails here as IrConfigFileSavingException.
        /// </summary>
        internal void SaveSequences(List<Sequence> _sequenceList)
        {
            try
            {
                LoadXMLDocument();
                
                string NewNodes = "";
                {
                    foreach (Sequence sequence in _sequenceList)
                    {
                        NewNodes = NewNodes + sequence.ToXML(); //crea stringa xml per ogni seqeunza
                    }

                    XmlNode root = _doc.DocumentElement;
                    {
                        XmlNode IRSequenceNode = root.SelectSingleNode("setup/IRSequence");

                        IRSequenceNode.InnerXml = NewNodes;

                        _doc.Save(_xmlConfName);
                    }
                }
            }
            catch (Exception)
            {
                throw new BTException((int)ErrorCodes.IrConfigFileSavingException);
            }
        }

        /// <summary>
        /// Same reload, replace and save steps for setup/IRTable. IRCommandDAO.SaveData calls this
        /// before it rewrites the IR files.
        /// </summary>
        public void SaveIRCommands(List<IRCommandFull> irCommands)
        {
            try
            {
                LoadXMLDocument();

                string NewNodes = "";
                {
                    foreach (IRCommandFull cmd in irCommands)
                    {
                        NewNodes = NewNodes + cmd.ToXML();
                    }

                    XmlNode root = _doc.DocumentElement;
                    {
                        XmlNode IRCommandNode = root.SelectSingleNode("setup/IRTable");

                        IRCommandNode.InnerXml = NewNodes;

                        _doc.Save(_xmlConfName);
                    }
                }
            }
            catch (Exception)
            {
                throw new BTException((int)ErrorCodes.IrConfigFileSavingException);
            }
        }

        /// <summary>
        /// Replaces the content of setup/contexts with the single string returned by
        /// IntMMContexts.ToXML.
        /// </summary>
        internal void SaveContexts(IntMMContexts _intMMContexts)
        {
            try
            {
                LoadXMLDocument();

                string NewNodes = "";
                {
                    NewNodes = NewNodes + _intMMContexts.ToXML();

                    XmlNode root = _doc.DocumentElement;
                    {
                        XmlNode contextsNode = root.SelectSingleNode("setup/contexts");

                        contextsNode.InnerXml = NewNodes;

                        _doc.Save(_xmlConfName);
                    }
                }
            }
            catch (Exception)
            {
                throw new BTException((int)ErrorCodes.IrConfigFileSavingException);
            }
        }

        /// <summary>
        /// Replaces the content of setup/IRScenario with the output of IRScenarios.ToXML, then
        /// saves the whole document.
        /// </summary>
        internal void SaveIRScenarios(IRScenarios scenarioCollection)
        {
            try
            {
                LoadXMLDocument();

                string NewNodes = "";
                {
                    NewNodes = scenarioCollection.ToXML();
                    XmlNode root = _doc.DocumentElement;
                    {
                        XmlNode IRScenariosNode = root.SelectSingleNode("setup/IRScenario");

                        IRScenariosNode.InnerXml = NewNodes;

                        _doc.Save(_xmlConfName);
                    }
                }
            }
            catch (Exception)
            {
                throw new BTException((int)ErrorCodes.IrConfigFileSavingException);
            }
        }
        #endregion //SAVE METHODS 
        #endregion //INTERFACE METHODS
        #region INTERNAL STUFF

        /// <summary>
        /// Path passed to Init. Every later load and save reads this file.
        /// </summary>
        private string _xmlConfName = String.Empty;
        /// <summary>
        /// Stays null until Init, so a Load called earlier fails on the root access and ends in its
        /// catch. Each Save reloads it from disk before changing one section.
        /// </summary>
        private XmlDocument _doc = null;
        #endregion //INTERNAL STUFF
    }
}

/*
 * Keeps a static in-memory list of IR commands, filled from the XML configuration and from one
 * binary file per command, and written back to both. Init stores the XMLConfigManager and the IR
 * file folder and must run first, because LoadData and SaveData dereference them. CheckInit then
 * loads only if no load has happened yet. Commands are matched by class GUID (ClId) against a
 * Microsoft.VisualBasic.Collection of GestIRlib IRCommand objects, which the Get*Commands methods
 * split into deleted, kept and added sets. Edits change only the list in memory until SaveData
 * rewrites the XML table and every command file.
 */
using System;
using System.Collections.Generic;
using GestIRlib;
using calravia.TiIntMM.IRManagement.Model;
using calravia.TiIntMM.IRManagement.DAL;
using calravia.TiIntMM.IRManagement.Service;

using CalraVia.Core.Utils;
using CalraVia.Core.Exceptions;
using Microsoft.VisualBasic;

namespace calravia.TiIntMM.IRManagement.DAL
{
    class IRCommandDAO
    {
        public const int MaxCommands = 32;
        /// <summary>
        /// Shared cache used by every static method. LoadData replaces the whole list, and GetData
        /// hands out this same instance, so callers that change it change the cache.
        /// </summary>
        private static List<IRCommandFull> _irCommandList = new List<IRCommandFull>();
        static XMLConfigManager _xmlConfigManager = null;
        /// <summary>
        /// One instance serves all reads and writes of IR files.
        /// </summary>
        static IRFilesManager _irFileManager= new IRFilesManager();
        static string _irFilesDir = String.Empty;
        /// <summary>
        /// Set by Init or by the first CheckInit so that later calls do not reload from disk.
        /// </summary>
        static bool _inited = false;

        /// <summary>
        /// The folder and manager are stored before LoadData because LoadData reads both. An
        /// exception while loading propagates before _inited is set, so it stays false.
        /// </summary>
        static public void Init(XMLConfigManager xmlConfigManager, string irFIlesDir)
        {
            _irFilesDir = irFIlesDir;
            _xmlConfigManager = xmlConfigManager;
            LoadData();
            _inited = true;
        }

        /// <summary>
        /// Loads lazily on first use. It relies on Init having already supplied _xmlConfigManager,
        /// since LoadData dereferences it.
        /// </summary>
        static private void CheckInit()
        {
            if (!_inited)
            {
                LoadData();
                _inited = true;
            }
        }
 
        /// <summary>
        /// Takes the command entries from the XML table, then fills each one's Header_IRFile and
        /// Data from the file named after its Id; for example, Id 7 reads ir7.ir. A missing file
        /// raises the BTException from LoadIRCommandData and stops the loop.
        /// </summary>
        public static void LoadData()
        {
            _irCommandList = _xmlConfigManager.LoadIRCommands();
            
            IRFilesManager.IRFile irData;
            foreach (IRCommandFull ircmd in _irCommandList)
            {
                irData = _irFileManager.LoadIRCommandData(ircmd.Id, _irFilesDir);
                ircmd.Header_IRFile = irData.Header;
                ircmd.Data = irData.Data;
            }
        }

        /// <summary>
        /// Returns the cached list itself, not a copy, and skips CheckInit. Without reload it
        /// returns whatever the last load or edit left, including the empty initial list.
        /// </summary>
        public static List<IRCommandFull> GetData(bool reload)
        {
            if (reload)
            {
                LoadData();
            }

            return _irCommandList;
        }

        /// <summary>
        /// Adds or refreshes a command by class GUID. An unknown GUID gets the smallest free
        /// positive Id and is appended; a known GUID keeps its existing Id.
        /// </summary>
        internal static void InsertCommand(IRCommand gestIRCmd)
        {
            CheckInit();
            
            Guid classId = gestIRCmd.CLID;
            IRCommandFull tiIntMMIrCmd = GetCommandByGuid(classId);

            if (tiIntMMIrCmd == null)
            {
                Int32 nextId = GetNewID(_irCommandList);
                                
                //controllo sul ID
                Boolean foundedIDGest = false;
                for (int i = 0; i < _irCommandList.Count; i++)
                {
                    if (_irCommandList[i].Id == nextId)
                    {
                        foundedIDGest = true;
                        break;
                    }
                }
                if (foundedIDGest)
                {
                    throw new Exception("irDuplicateID");
                }
                //fine controllo ID

                Console.WriteLine("[IRCommandDAO][InsertCommand] INSERT with id={0}", nextId);
                // The converter builds the stored object from the GestIRlib command, and this
                // branch is the one that appends a new object to the list.
                tiIntMMIrCmd = IRCommandConverter.GestIRCommandToIRCommand(gestIRCmd, nextId);
                _irCommandList.Add(tiIntMMIrCmd);
            }
            else
            {
                Console.WriteLine("[IRCommandDAO][InsertCommand] UPDATE");
                tiIntMMIrCmd = IRCommandConverter.GestIRCommandToIRCommand(gestIRCmd, tiIntMMIrCmd.Id);
                //è inutile effettuare l'aggiornamento, dopo il load si ottiene la stessa situazione precedente, ad esaurimento del programma tutto viene salvato
            }
        }

        /// <summary>
        /// Probes 1, 2, 3 and so on until no cached command has that Id, so gaps are reused: Ids
        /// {1, 2, 4} give 3, and an empty list gives 1. Each probe scans the whole list, so the
        /// cost grows with the square of its size.
        /// </summary>
        private static int GetNewID(List<IRCommandFull> _irCommandList)
        {
            IRCommandFull find = null;
            int testId = 1;
            while (true){
                find = _irCommandList.Find (cmd => cmd.Id == testId);
                if (find == null)
                    return testId;
                else
                    testId++;
            }
        }
        

        /// <summary>
        /// Removes only the first command with that GUID and does nothing if none matches. It does
        /// not call CheckInit.
        /// </summary>
        internal static void RemoveCommand(Guid guid)
        {
            int index = GetCommandIndex(guid);
            if (index >= 0)
                _irCommandList.RemoveAt(index);
        }

        private static int GetCommandIndex(Guid guid)
        {
            int index = -1;

            foreach (IRCommandFull cmd in _irCommandList)
            {
                // The index is bumped before the comparison, so it starts at -1 and the first
                // element reports 0.
                index++;

                if (cmd.ClId == guid)
                    return index;
            }

            return -1;
        }

        /// <summary>
        /// The order is fixed: the XML table is saved first, then the folder is cleared through
        /// IRFilesManager.Clear, and only then is each command's header and data written to its own
        /// Id-named file.
        /// </summary>
        internal static void SaveData()
        {
            CheckInit();
            _xmlConfigManager.SaveIRCommands(_irCommandList);
            _irFileManager.Clear(_irFilesDir);

            foreach (IRCommandFull cmd in _irCommandList)
            {
                SaveToFile(cmd);
            }
        }

        private static void SaveToFile(IRCommandFull cmd)
        {
            CheckInit();
            Console.WriteLine("[IRCommandDAO][SaveToFile] Salvataggio in corso del comando '{0}'...", cmd.ClId);

            IRFilesManager.IRFile irfile;
            // IRFile is a struct, so it needs no new. Both fields are assigned here because C#
            // definite assignment requires it before the struct can be passed on.
            irfile.Header = cmd.Header_IRFile;
            irfile.Data = cmd.Data;
            Console.WriteLine("[IRCommandDAO][SaveToFile] processing cmd with ID={0}", cmd.Id);
            _irFileManager.SaveIRCommandData(cmd.Id, irfile, _irFilesDir);
            Console.WriteLine("[IRCommandDAO][SaveToFile] ... ok");
        }

        /// <summary>
        /// Empties the list in memory only. The files and the XML keep their content until SaveData
        /// runs.
        /// </summary>
        internal static void Clear()
        {
            CheckInit();
            if (_irCommandList != null)
                _irCommandList.Clear();


        }

        /// <summary>
        /// Returns the first command whose ClId equals the GUID, or null when none does.
        /// InsertCommand uses the null result to choose the insert branch.
        /// </summary>
        private static IRCommandFull GetCommandByGuid(Guid guid)
        {
            CheckInit();

            foreach (IRCommandFull cmd in _irCommandList)
            {
                if (cmd.ClId == guid)
                    return cmd;
            }

            return null;
        }

        /// <summary>
        /// Same first-match search, by numeric Id. XMLConfigManager.LoadSequences uses it to copy
        /// each step's Name, so a step Id with no cached command gets null back here.
        /// </summary>
        internal static IRCommandFull GetCommandByID(int id)
        {            
            CheckInit();

            foreach (IRCommandFull cmd in _irCommandList)
            {
                if (cmd.Id == id)
                    return cmd;
            }

            return null;
        }

        internal static int GetIRCount()
        {
            CheckInit();
            return _irCommandList.Count;
        }

        /// <summary>
        /// Returns, in cache order, the cached commands whose ClId matches no item in the
        /// collection. Each cached command is compared against every collection item.
        /// </summary>
        internal static List<IRCommandFull> GetDeletedCommands(Collection IRCmdCollection)
        {
            CheckInit();
            
            List<IRCommandFull> deletedCommands = new List<IRCommandFull>();

            foreach (IRCommandFull cmdIR in _irCommandList)
            {
                bool cmdFounded = false;
                foreach (IRCommand cmdGestIR in IRCmdCollection)
                {
                    if (cmdGestIR.CLID == cmdIR.ClId)
                    {
                        cmdFounded = true;
                        break;
                    }
                }

                if (!cmdFounded)
                {
                    deletedCommands.Add(cmdIR);
                }
            }

            return deletedCommands;
        }

        /// <summary>
        /// Walks the collection and, for each item, adds the first cached command with the same
        /// GUID. The result follows the collection's order, and a GUID repeated in the collection
        /// adds the same cached command twice.
        /// </summary>
        internal static List<IRCommandFull> GetMainainedCommands(Microsoft.VisualBasic.Collection IRCmdCollection)
        {
            CheckInit();

            List<IRCommandFull> mainainedCommands = new List<IRCommandFull>();

            foreach (IRCommand cmdGestIR in IRCmdCollection)
            {
                foreach (IRCommandFull cmdIR in _irCommandList)
                {
                    if (cmdGestIR.CLID == cmdIR.ClId)
                    {
                        mainainedCommands.Add(cmdIR);
                        break;
                    }
                }
            }

            return mainainedCommands;
        }

        /// <summary>
        /// Converts collection items whose GUID is not cached into new objects, without adding them
        /// to the cache. Ids continue from the cache size: with 3 cached commands, two new items
        /// get 4 and 5.
        /// </summary>
        internal static List<IRCommandFull> GetAddedCommands(Microsoft.VisualBasic.Collection IRCmdCollection)
        {
            CheckInit();

            List<IRCommandFull> addedCommands = new List<IRCommandFull>();

            int nextId = _irCommandList.Count;

            foreach (IRCommand gestIRCmd in IRCmdCollection)
            {
                bool cmdFounded = false;
                foreach (IRCommandFull cmdIR in _irCommandList)
                {
                    if (gestIRCmd.CLID == cmdIR.ClId)
                    {
                        cmdFounded = true;
                        break;
                    }
                }

                if (!cmdFounded)
                {
                    nextId++;
                    addedCommands.Add(IRCommandConverter.GestIRCommandToIRCommand(gestIRCmd, nextId));
                }
            }

            return addedCommands;
        }

        /// <summary>
        /// Copies onto the cached command each field that differs from the GestIRlib command:
        /// brand, name, model, header, data and frequency.
        /// </summary>
        private static void UpdateCommand(IRCommandFull tiIntMMIrCmd, IRCommand gestIRCmd)
        {
            if (tiIntMMIrCmd.Brand != gestIRCmd.Brand)
            {
                tiIntMMIrCmd.Brand = gestIRCmd.Brand;
            }

            if (tiIntMMIrCmd.Name != gestIRCmd.Name)
            {
                tiIntMMIrCmd.Name = gestIRCmd.Name;
            }

            if (tiIntMMIrCmd.Model != gestIRCmd.Model)
            {
                tiIntMMIrCmd.Model = gestIRCmd.Model;
            }

            //In the first case, we need to save also the existing exit parameters
            Exits exit = tiIntMMIrCmd.GetExit();
            // The exit values are read before the header can change and are written back with
            // SetExit right after the new header is assigned, so the values GetExit returned
            // survive the overwrite. When the header is unchanged, SetExit is not called.
            if (!BTUtil.CompareByteArrays(tiIntMMIrCmd.Header_IRFile, gestIRCmd.Herader))
            {
                tiIntMMIrCmd.Header_IRFile = gestIRCmd.Herader;
                tiIntMMIrCmd.SetExit(exit);
            }

            if (!BTUtil.CompareByteArrays(tiIntMMIrCmd.Data, gestIRCmd.Data))
            {
                tiIntMMIrCmd.Data = gestIRCmd.Data;
            }

            if (tiIntMMIrCmd.Frequency != gestIRCmd.Freq)
            {
                // Freq is narrowed to a byte before it is stored.
                tiIntMMIrCmd.Frequency = (byte)gestIRCmd.Freq;
            }
        }

        /// <summary>
        /// Updates every cached command that has a matching GUID in the collection. If the
        /// collection holds the same GUID twice, the later item's values are the ones left. It does
        /// not call CheckInit.
        /// </summary>
        internal static void UpdateExistingCommands(Collection IRCmdCollection)
        {
            foreach (IRCommandFull tiIntMMIrCmd in _irCommandList)
            {
                foreach (IRCommand gestIRCmd in IRCmdCollection)
                {
                    if (tiIntMMIrCmd.ClId == gestIRCmd.CLID)
                    {
                        UpdateCommand(tiIntMMIrCmd, gestIRCmd);
                    }
                }
            }
        }
    }
}

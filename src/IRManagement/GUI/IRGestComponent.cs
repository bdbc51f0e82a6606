/*
 * Hosts one shared GestIR form inside a WinForms user control and keeps its IR commands in step
 * with the IR command and sequence DAOs, which are set up from conf.xml. The form lives in a
 * static field. The first construction creates and configures it. Later constructions move it into
 * their own placeholder, reattach handlers and reload commands. When GestIR reports a selection,
 * the commands are reconciled with the DAO, the configuration is saved and ProjectModified is
 * raised. Uninit detaches handlers and hides the form. Dispose destroys the form and waits for its
 * Disposed event before clearing the static field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CalraVia.Core.Exceptions;
using CalraVia.Core.Utils;
using System.Collections.ObjectModel;
using Microsoft.VisualBasic;
using GestIRlib;
using System.IO;
using calravia.TiIntMM.IRManagement.Service;
using calravia.TiIntMM.IRManagement.Model;
using calravia.TiIntMM.IRManagement.DAL;
using calravia.TiIntMM.Managers;
using calravia.TiIntMM.Utility;
using static calravia.TiIntMM.GenericUtility;

namespace calravia.TiIntMM.IRManagement.GUI
{
    public partial class IRGestComponent : UserControl
    {
        /// <summary>
        /// Raised after commands coming from GestIR are stored and the configuration is saved, with
        /// this control as sender and null arguments.
        /// </summary>
        public event ProjectModifiedEventHandler ProjectModified;

        /// <summary>
        /// Shared by every instance and kept across Uninit; only DisposeGestIRTabPage sets it back
        /// to null, which makes the next constructor build a fresh form.
        /// </summary>
        private static GestIRlib.frmMain _gestIrForm;

        private static readonly string _irFilesDir;
        private static readonly string _confDir;
        private static readonly string _confFileFullPath;

        /// <summary>
        /// Set by _gestIrForm_Disposed and polled by the wait loop in DisposeGestIRTabPage.
        /// </summary>
        private bool gestIrFormDisposed = false;
        
        /// <summary>
        /// Folders are resolved once, before the first instance. Both DAOs are configured from the
        /// conf.xml file in the system folder.
        /// </summary>
        static IRGestComponent()
        {
            _irFilesDir = AppFolderManager.GetFolder(FolderType.irFiles);
            _confDir = AppFolderManager.GetFolder(FolderType.systemFolder);
            _confFileFullPath = Path.Combine(_confDir, "conf.xml");
        }
        
        /// <summary>
        /// Order matters here. The designer controls must exist before InitCaptions writes their
        /// text. InitDAO must run before InitControls, because the GestIR setup reads
        /// IRCommandDAO.MaxCommands and may load commands. The theme is applied after the GestIR
        /// form has been placed.
        /// </summary>
        public IRGestComponent()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            InitDAO(_irFilesDir, _confFileFullPath);
            InitCaptions();
            InitControls();          
            GenericUtility.ThemeParser.ApplyTheme(this);
        }

        /// <summary>
        /// Null before the first instance is built and again after Dispose.
        /// </summary>
        public static GestIRlib.frmMain GestIrForm
        {
            get { return _gestIrForm; }
        }
        
        //ATTENZIONE: gestire attentamente quando uniniz viene chiamato
        public void Uninit()
        {
            // Unlike UnassignEventHandlers, the next lines dereference GestIrForm with no null
            // check, so Uninit must run while the form still exists, before Dispose. The form is
            // only hidden and stays available for reuse.
            UnassignEventHandlers();
            GestIrForm.Disposed -= new EventHandler(_gestIrForm_Disposed);
            UninitGestIRTabPage();
        }

        /// <summary>
        /// Because this is declared with new, calling Dispose through a Control or IDisposable
        /// reference runs only the base version and skips DisposeGestIRTabPage. The catch rethrows
        /// the exception unchanged.
        /// </summary>
        public new void Dispose()
        {
            try
            {
                base.Dispose();
                DisposeGestIRTabPage();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Called after every GestIR selection so that DAO changes are persisted immediately.
        /// </summary>
        internal void SaveConf()
        {
            IRCommandDAO.SaveData();
            
        }

        /// <summary>
        /// Returns true only when no errors were found; warnings about invalid names never affect
        /// the result.
        /// </summary>
        internal bool IsStepValid(object sender, out List<string> projectErrors, out List<string> projectWarnings, bool showWarnings)
        {
            ValidateGestIRCommands(sender, out projectErrors, out projectWarnings, showWarnings);
            return (projectErrors.Count == 0);
        }
        
        private void ValidateGestIRCommands(object sender, out List<string> projectErrors, out List<string> projectWarnings, bool showWarnings)
        {
            Console.WriteLine("[IRComponent][ValidateGestIRCommands]");

            projectErrors = new List<string>();
            projectWarnings = new List<string>();
            // The empty-collection check applies only when the sender is an IRGestComponent. For
            // example, a DAO with zero commands yields exactly one error; other senders get only
            // the name checks.
            if (sender is IRGestComponent && IRCommandDAO.GetIRCount() <= 0)
            {
                projectErrors.Add(RM.GetString("ir.gui.IRManager.nrOfIRCmdKO"));
            }

            List<IRCommandFull> irCmds = IRCommandDAO.GetData(false);
            List<string> invalId = new List<string>();
            List<string> locRegExp = AppHelper.Controller.LocalizatorRegExps;
            foreach (var cmd in irCmds)
            {
                // If no localizer expressions are configured (null or empty), no name is checked
                // and no warning can arise.
                if (locRegExp != null && locRegExp.Count > 0)
                {
                    string foundExp = string.Empty;
                    if (!BTUtil.DoRegExpValidation(cmd.Name, locRegExp, out foundExp))
                    {
                        invalId.Add(cmd.Name);
                    }
                }
            }

            // nel caso di segnalazioni, le visualizzo in una MessageBox
            if (invalId.Count > 0)
            {
                string invIdMsgStr = string.Empty;
                // Joins the names with ", ", so A, B and C become "A, B, C".
                for (int i = 0; i < invalId.Count; i++)
                {
                    invIdMsgStr += invalId[i] + (i < invalId.Count - 1 ? ", " : "");
                }

                // All invalid names go into a single warning, which is shown in a message box only
                // when showWarnings is set.
                string message = RM.GetString("err.foundInvalidChars.ir", invIdMsgStr);

                projectWarnings.Add(message);
                if (showWarnings)
                {
                    MessageBox.Show(message, RM.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Both DAOs share one XMLConfigManager built on conf.xml; IRCommandDAO also receives the
        /// IR files folder. This runs on every construction.
        /// </summary>
        private void InitDAO(string irFilesDir, string confFileFullPath)
        {
            XMLConfigManager confMgr = new XMLConfigManager();
            confMgr.Init(confFileFullPath);

            IRCommandDAO.Init(confMgr, irFilesDir);
            IRSequenceDAO.Init(confMgr);
        }

        /// <summary>
        /// Replaces the designer's placeholder captions with localized resource strings.
        /// </summary>
        private void InitCaptions()
        {
            labelComponentTitle.Text = RM.GetString("ir.gui.title");
            labelComponentSubTitile.Text = RM.GetString("ir.gui.description");
        }

        private void InitControls()
        {
            InitGestIRTabPage();
        }

        /// <summary>
        /// Two paths: the first call creates and configures the static form; later calls reuse it.
        /// Both paths then apply the UI culture and show the form. Any failure is rethrown as a
        /// BTException that carries only the inner stack trace.
        /// </summary>
        private void InitGestIRTabPage()
        {
            try
            {

                if (GestIrForm == null)
                {
                    _gestIrForm = new GestIRlib.frmMain();
                    
                    GestIrForm.Brand = GestIRlib.frmMain.enBrand.CALRAVIA;
                    // The brand defaults to CALRAVIA and switches only when AppAttributes.Brand
                    // equals "CALBERIX" ignoring case, because of ToUpper.
                    if (AppAttributes.Brand.ToUpper() == "CALBERIX")
                    {
                        GestIrForm.Brand = GestIRlib.frmMain.enBrand.CALBERIX;
                    }

                    GestIrForm.OperatingMode = GestIRlib.frmMain.enModeType.MMonitor;
                    GestIrForm.FolderName = AppAttributes.SoftwareNameWithVersion;
                    // Only the last path segment of the gestIrDB folder is passed.
                    GestIrForm.FolderBckDB = Path.GetFileName(AppFolderManager.GetFolder(FolderType.gestIrDB));
                    // The same limit is enforced again when new commands are stored.
                    GestIrForm.MaxCommandSelected = IRCommandDAO.MaxCommands.ToString();
                    
                    GestIrForm.Disposed += new EventHandler(_gestIrForm_Disposed);
                    // Load is hooked only on creation, so the first command load happens when the
                    // form loads; the reuse branch calls LoadIRCommandsIntoGestIR directly
                    // instead.
                    GestIrForm.Load += new EventHandler(GestIrForm_Load);
                    GestIrForm.Parent = this;

                    GestIrForm.AutoSize = true;
                    GestIrForm.Dock = DockStyle.Fill;
                    GestIrForm.Name = "gestIrForm";
                    GestIrForm.TabIndex = 1;
                    // Logging is switched on whenever the application logger level is above zero.
                    GestIrForm.Log = (AppHelper.MyLogger.GetLevel() > 0);

                    panelGestIRPlaceHolder.Controls.Add(GestIrForm);
                
                    // Handlers, Disposed included, are attached to this instance, here and in the
                    // reuse branch; Uninit detaches them.
                    AssignEventHandlers();
                }
                else
                {
                    //GestIR mantiene la stessa istanza (totalmente in memoria di tutti i comandi IR acquisiti, 
                    //anche durante la sessione precedente e salvati, ma potrebbe essere stata modificata nel frattempo le collezioni nel DAL
                    //per cui se è necessario aggiornare la collezione di memoria di GestIR
                    GestIrForm.ResetCommandSelect();
                    // Adding the control moves it from the previous instance's placeholder into
                    // this one. Disposed is reattached because Uninit removed it.
                    panelGestIRPlaceHolder.Controls.Add(GestIrForm);
                    GestIrForm.Disposed += new EventHandler(_gestIrForm_Disposed);
                    AssignEventHandlers();
                    LoadIRCommandsIntoGestIR();
                }

                // Maps application language codes to GestIR culture names: zh_CN becomes zh-CHS
                // and zh_TW becomes zh-CHT, while any other code, such as "it", passes unchanged.
                // This runs on both paths, so a language change between instances is applied.
                string uiLangIR = GenericUtility.Lang;
                if (uiLangIR.Equals("zh_CN"))
                {
                    uiLangIR = "zh-CHS";
                }
                else if (uiLangIR.Equals("zh_TW"))
                {
                    uiLangIR = "zh-CHT";
                }
                GestIrForm.UICulture = uiLangIR;
                GestIrForm.ChangeUICulture(uiLangIR);
                GestIrForm.Refresh();
                
                GestIrForm.Visible = true;
            }
            catch (Exception e)
            {
                throw new BTException((int)ErrorCodes.unableToInitGestIRLib, e.StackTrace);
            }
        }

        private void GestIrForm_Load(object sender, EventArgs e)
        {
            LoadIRCommandsIntoGestIR();
        }

        /// <summary>
        /// Only hides the form; it stays in the placeholder and in the static field.
        /// </summary>
        private void UninitGestIRTabPage()
        {
            try
            {
                GestIrForm.Visible = false;
            }
            catch (Exception e)
            {
                throw new BTException((int)ErrorCodes.unableToUninitGestIRLib, e.StackTrace);
            }
        }

        private void DisposeGestIRTabPage()
        {
            try
            {
                UnassignEventHandlers();

                // The flag is cleared before Dispose so the loop waits for the event from this
                // disposal.
                gestIrFormDisposed = false;

                if (GestIrForm != null)
                {
                    GestIrForm.Dispose();

                    DateTime t1 = DateTime.Now;
                    double ts = 0;
                    // Pumps messages with DoEvents until Disposed sets the flag or 5000 ms pass.
                    // If the event arrives after 120 ms the loop ends then; on timeout cleanup
                    // continues anyway.
                    do
                    {
                        System.Windows.Forms.Application.DoEvents();
                        ts = (DateTime.Now - t1).TotalMilliseconds;
                    }
                    while (!gestIrFormDisposed && ts < 5000);
                    
                    panelGestIRPlaceHolder.Controls.Remove(GestIrForm);

                    _gestIrForm = null;
                }
                else
                {
                    // With no form to dispose, the flag is marked as already done.
                    gestIrFormDisposed = true;
                }
            }
            catch (Exception ex)
            {
                throw new BTException((int)ErrorCodes.unableToUninitGestIRLib, ex.StackTrace);
            }
        }

        private void _gestIrForm_Disposed(object sender, EventArgs e)
        {
            gestIrFormDisposed = true;
        }

        /// <summary>
        /// Returns early when the DAO holds no commands, so InsertIRCommand is never called with an
        /// empty collection. Otherwise each command is converted and appended, in DAO order, to a
        /// Visual Basic Collection, and all of them are handed to GestIR in one call.
        /// </summary>
        public void LoadIRCommandsIntoGestIR()
        {
            List<IRCommandFull> irCmds = IRCommandDAO.GetData(true);

            Console.WriteLine("[IRComponent][LoadIRCommands] {0} comandi IR individuati", irCmds.Count);
            
            if (irCmds.Count == 0) 
                return;

            try
            {
                int cnt = 0;
                Collection GestIRCommands = new Collection();
                foreach (IRCommandFull irCmd in irCmds)
                {
                    cnt++;
                    Console.WriteLine("[IRComponent][LoadIRCommands] aggiunta comando #{0}: clId={1}", cnt, irCmd.ClId);  

                    GestIRlib.IRCommand GestIrCmd = IRCommandConverter.IRCommandFull2GestIRCommand(irCmd);
                    // Null key, before and after arguments append the item at the end without a
                    // key.
                    GestIRCommands.Add(GestIrCmd, null, null, null);
                }

                GestIrForm.InsertIRCommand(GestIRCommands);
            }
            catch (Exception)
            {
                // The cause is dropped; callers see only unableToSetGestIRCommands.
                throw new BTException((int)ErrorCodes.unableToSetGestIRCommands);
            }
        }

        /// <summary>
        /// Runs in a fixed order: reconcile with the DAO, save the configuration, then notify
        /// subscribers, if there are any.
        /// </summary>
        private void gestIrForm_OnIrCmdSelected(Collection IRCmdCollection)
        {
            ValidateAndStoreCommands(IRCmdCollection);

            //salva la configurazione qui
            SaveConf();

            if (ProjectModified != null)
            ProjectModified(this, null);
        }

        /// <summary>
        /// Updates existing commands first. Deletions are removed only when no sequence uses them;
        /// a command that is still linked is counted as skipped. New commands are then inserted
        /// while the DAO count stays below MaxCommands, and the rest are reported as overflow.
        /// Deleting before inserting lets freed slots take new commands. For example, with a limit
        /// of 32, a count of 30 and 4 new commands, 2 are inserted and 2 overflow. One information
        /// box summarises the result.
        /// </summary>
        private static void ValidateAndStoreCommands(Collection IRCmdCollection)
        {
            IRCommandDAO.UpdateExistingCommands(IRCmdCollection);

            Dictionary<IRCommandFull, List<string>> cmdSeqs = new Dictionary<IRCommandFull, List<string>>();

            // acquisire la lista dei comandi cancellati
            List<IRCommandFull> cancCmds = IRCommandDAO.GetDeletedCommands(IRCmdCollection);
            foreach (var c in cancCmds)
            {
                List<string> seqsLinkedCmd = IRSequenceDAO.GetLinkedSequences(c.ClId);
                // Keyed by the same objects that the later loops iterate, so each lookup finds the
                // sequence list gathered here.
                cmdSeqs.Add(c, seqsLinkedCmd);
            }

            // rimuoverli dal database dei comandi IR (se non sono incorporati in sequenze)
            int linkedSeqCount = 0;
            int deletedOK = 0;

            foreach (var c in cancCmds)
            {
                if (cmdSeqs[c].Count > 0)
                {
                    linkedSeqCount++;
                }
                else 
                {
                    IRCommandDAO.RemoveCommand(c.ClId);
                    deletedOK++;
                }
            }

            //verifica quali comandi aggiungere
            List<IRCommandFull> newAddedCmds = IRCommandDAO.GetAddedCommands(IRCmdCollection);

            string linkedSeqStr = string.Empty;
            if (linkedSeqCount > 0)
            {
                linkedSeqStr = RM.GetString("ir.gui.IRManager.msg.commandUsedInSequences");
                foreach (var c in cancCmds)
                {
                    if (cmdSeqs[c].Count > 0)
                    {
                        linkedSeqStr += RM.GetString("ir.gui.IRManager.msg.irCmdName", c.Name);

                        string seqListStr = string.Empty;
                        for (int i = 0; i < cmdSeqs[c].Count; i++)
                        {
                            // For sequences S1 and S2 this builds "'S1' ,'S2' ": the comma follows
                            // every name except the last.
                            seqListStr += string.Format("'{0}' ", cmdSeqs[c][i]) + (i < cmdSeqs[c].Count - 1 ? "," : ""); 
                        }

                        linkedSeqStr += seqListStr;
                    }
                }
            }

            // al massimo 32m inseriire i nuovi comandi
            string overflowSeqStr = string.Empty;
            List<IRCommandFull> overflowCmds = new List<IRCommandFull>();
            foreach (var c in newAddedCmds)
            {
                if (IRCommandDAO.GetIRCount() < IRCommandDAO.MaxCommands)
                {
                    IRCommandDAO.InsertCommand(IRCommandConverter.IRCommandFull2GestIRCommand(c));
                }
                else
                {
                    overflowCmds.Add(c);
                }
            }

            if (overflowCmds.Count > 0)
            {
                overflowSeqStr = RM.GetString("ir.gui.IRManager.msg.irInOverflow", IRCommandDAO.MaxCommands);
                for (int i = 0; i < overflowCmds.Count; i++)
                {
                    overflowSeqStr += string.Format("'{0}' ", overflowCmds[i].Name) + (i < overflowCmds.Count - 1 ? "," : "");
                }
            }

            // The linked and overflow reports are separated by a newline; if both are empty, the
            // localized "none" text is used.
            string appendStr = string.Empty;
            if (!string.IsNullOrEmpty(linkedSeqStr))
            {
                appendStr += linkedSeqStr;
                appendStr += "\n";
            }
            if (!string.IsNullOrEmpty(overflowSeqStr))
            {
                appendStr += overflowSeqStr;
            }

            if (string.IsNullOrEmpty(appendStr))
            {
                appendStr = RM.GetString("ir.gui.IRManager.msg.none");
            }

            // The added figure leaves out the commands reported as overflow; skipped is linked plus
            // overflow.
            string message = RM.GetString("ir.gui.IRManager.msg.result", (newAddedCmds.Count - overflowCmds.Count).ToString(), deletedOK.ToString(), (linkedSeqCount + overflowCmds.Count).ToString(), appendStr);
            MessageBox.Show(message, RM.GetString("info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// A no-selection event runs the same handler with an empty collection: reconcile, save and
        /// raise ProjectModified.
        /// </summary>
        private void gestIrForm_OnIrCmdNoSelected()
        {
            Collection IRCmdCollection = new Collection();

            gestIrForm_OnIrCmdSelected(IRCmdCollection);
        }

        /// <summary>
        /// Each call adds another subscription, so calls must be paired with UnassignEventHandlers;
        /// otherwise each handler would run once per extra assignment.
        /// </summary>
        private void AssignEventHandlers()
        {
            GestIrForm.OnIrCmdSelected += new GestIRlib.frmMain.OnIrCmdSelectedEventHandler(gestIrForm_OnIrCmdSelected);
            GestIrForm.OnIrCmdNoSelected += new GestIRlib.frmMain.OnIrCmdNoSelectedEventHandler(gestIrForm_OnIrCmdNoSelected);
        }

        /// <summary>
        /// Does nothing once the static form is null. Removal with new delegate instances works
        /// because delegates compare equal by target and method.
        /// </summary>
        private void UnassignEventHandlers()
        {
            if (GestIrForm != null)
            {
                GestIrForm.OnIrCmdSelected -= new GestIRlib.frmMain.OnIrCmdSelectedEventHandler(gestIrForm_OnIrCmdSelected);
                GestIrForm.OnIrCmdNoSelected -= new GestIRlib.frmMain.OnIrCmdNoSelectedEventHandler(gestIrForm_OnIrCmdNoSelected);
            }
        }

        private void IRGestComponent_Resize(object sender, EventArgs e)
        {
            // Keeps the subtitle 100 px narrower than the control; at the designer width of 787 it
            // becomes 687.
            labelComponentSubTitile.Width = this.Width - 100;
        }

    }
}

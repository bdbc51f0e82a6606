/*
 * Hosts the screen where infrared sequences are built from captured IR commands. The left grid
 * lists the commands from IRCommandDAO, each sequence from IRSequenceDAO appears as one tab, and
 * the right grid shows the commands of the DAO's current sequence. Every edit goes through
 * IRSequenceDAO first: add, remove, reorder, add or remove a sequence. The sequence grid is then
 * rebuilt from the DAO's current sequence. Tab indexes are passed to the DAO as sequence indexes,
 * so tab order must follow the DAO list order. Changes are reported through ProjectModified, and
 * IsStepValid checks the whole set of sequences.
 */
using System;
using System.IO;
using System.Windows.Forms;

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using Janus.Windows.GridEX;


using calravia.TiIntMM.IRManagement.Model;
using calravia.TiIntMM.IRManagement.DAL;
using calravia.TiIntMM.Managers;
using calravia.TiIntMM.Utility;
using System.Collections;

namespace calravia.TiIntMM.IRManagement.GUI
{
    internal class IRSequenceComponent : UserControl
    {
        #region components declaration
        private IContainer components = null;
        private Panel panelHeader;
        private PictureBox pictureBox1;
        private Label labelComponentTitle;
        private Splitter splitter1;
        private Panel panelIRBackground;
        private Panel panelGrid;
        private Janus.Windows.EditControls.UIButton buttonAddCommand;
        private GridEX gridEXIRCommands;
        #endregion

        /// <summary>
        /// Direction for MoveItem. Moving past either end of the sequence wraps around to the other
        /// end.
        /// </summary>
        public enum MoveDirection
        {
            up,
            down
        };

        /// <summary>
        /// Raised when a Delay cell is edited or a sequence is renamed, and relayed from
        /// IRSequenceDAO's static event with the DAO's sender and arguments.
        /// </summary>
        public event ProjectModifiedEventHandler ProjectModified;

        /// <summary>
        /// Both paths are computed once, when the type is first used, and are shared by every
        /// instance. The conf.xml path is read only by the BTGUI usage check before a sequence is
        /// removed.
        /// </summary>
        private static readonly string _dataPath = AppFolderManager.GetFolder(FolderType.systemFolder);
        private static readonly string _confFileFullPath = Path.Combine(_dataPath, "conf.xml");


        /// <summary>
        /// The sequence shown in the right grid, reread from IRSequenceDAO.GetCurrentSequence on
        /// every refresh. It is null when the DAO reports no current sequence.
        /// </summary>
        private Sequence _currentSequence;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanelCenter;
        private GridEX gridEXSequenceItems;
        private Label labelCommandsTitle;
        private Label labelSequenceTitle;
        private TableLayoutPanel tableLayoutPanelSeqences;
        private Panel panelCommands;
        private Button buttonRename;
        private Button buttonRemoveSequence;
        private Button buttonAddSequence;
        private Button buttonDeleteItem;
        private Button buttonMoveUp;
        private Button buttonMoveDown;
        private TabControl tabControlSequences;
        private Label labelComponentSubTitile;

        /// <summary>
        /// Controls must exist before captions are set and data is bound, so InitializeComponent
        /// runs first. InitControls loads both grids, so a data failure surfaces here as a
        /// BTException thrown from the constructor.
        /// </summary>
        public IRSequenceComponent()
            : base()
        {
            // Initialize the components
            this.InitializeComponent();

            this.Dock = DockStyle.Fill;

            // Localizazione dei testi
            this.InitCaptions();

            // Inizializzazione dei buttons
            this.InitControls();

            InitializeTags();

            // The DAO's event is static, so it holds a reference to this control for as long as
            // the handler stays attached; Dispose detaches it.
            IRSequenceDAO.ProjectModified += new ProjectModifiedEventHandler(IRSequenceDAO_ProjectModified);

            // The theme is applied last, after the designer controls exist and the Tag values have
            // been assigned.
            GenericUtility.ThemeParser.ApplyTheme(this);
        }

        private void InitializeTags()
        {
            this.buttonAddCommand.Tag = "standardForm/buttonsNext";
        }

        /// <summary>
        /// Forwards the DAO's sender and args unchanged to this control's subscribers. Nothing is
        /// raised when no one is subscribed.
        /// </summary>
        private void IRSequenceDAO_ProjectModified(object sender, object args)
        {
            if (ProjectModified != null)
                ProjectModified(sender, args);
        }

        /// <summary>
        /// Carica i testi dal file of language
        /// </summary>
        private void InitCaptions()
        {
            // The tooltip is local and not kept in a field. Delays are in milliseconds: shown
            // after 500, hidden after 5000, and 500 between controls.
            ToolTip toolTip1 = new ToolTip();
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;

            toolTip1.SetToolTip(this.buttonAddCommand, GenericUtility.RM.GetString("ir.gui.seqManager.tooltip.addCommand"));
            toolTip1.SetToolTip(this.buttonDeleteItem, GenericUtility.RM.GetString("ir.gui.seqManager.tooltip.deleteCommand"));
            toolTip1.SetToolTip(this.buttonMoveDown, GenericUtility.RM.GetString("ir.gui.seqManager.tooltip.moveDownCommand"));
            toolTip1.SetToolTip(this.buttonMoveUp, GenericUtility.RM.GetString("ir.gui.seqManager.tooltip.moveUpCommand"));

            toolTip1.SetToolTip(this.buttonAddSequence, GenericUtility.RM.GetString("ir.gui.seqManager.tooltip.addSequence"));
            toolTip1.SetToolTip(this.buttonRemoveSequence, GenericUtility.RM.GetString("ir.gui.seqManager.tooltip.removeSequence"));
            toolTip1.SetToolTip(this.buttonRename, GenericUtility.RM.GetString("ir.gui.seqManager.tooltip.renameSequence"));


            this.labelSequenceTitle.Text = GenericUtility.RM.GetString("ir.gui.seqTableHeader");
            this.labelCommandsTitle.Text = GenericUtility.RM.GetString("ir.gui.irTableHeader");
            this.labelComponentTitle.Text = GenericUtility.RM.GetString("ir.gui.seqManager.title");
            this.labelComponentSubTitile.Text = GenericUtility.RM.GetString("ir.gui.seqManager.subTitle");          
        }

        /// <summary>
        /// Inizializza i controlli all'interno della pagina impostando anche il tooltip descrittivo
        /// </summary>
        private void InitControls()
        {
            // Commands load before sequences. Either call throws a BTException if binding fails.
            LoadIRCommandsIntoSequenceManager();
            LoadSequencesIntoSequenceManager();
        }

        #region IRCommands section

        /// <summary>
        /// GetData is called outside the try block, so its own exceptions reach the caller
        /// unwrapped. Only binding and column formatting are turned into the error code.
        /// </summary>
        private void LoadIRCommandsIntoSequenceManager()
        {
            // Load data and bind them to the grid
            List<IRCommandFull> dataCommands = IRCommandDAO.GetData(true);

            try
            {
                // Displays data in GridEX objects
                this.gridEXIRCommands.DataSource = dataCommands;
                // RetrieveStructure builds the columns from the bound list. FormatGridEXIRCommands
                // indexes those columns by name, so it must run afterwards. A missing column name
                // throws and becomes unableToSetGestIRCommands.
                this.gridEXIRCommands.RetrieveStructure();

                this.FormatGridEXIRCommands();
            }
            catch (Exception)
            {
                // Any failure while binding or formatting becomes unableToSetGestIRCommands, and
                // the original exception is dropped.
                throw new CalraVia.Core.Exceptions.BTException((int)ErrorCodes.unableToSetGestIRCommands);
            }
        }

        private void FormatGridEXIRCommands()
        {
            // Applica la formattazione al controllo grid

            this.gridEXIRCommands.ColumnAutoResize = true;
            this.gridEXIRCommands.AlternatingColors = true;
            this.gridEXIRCommands.GroupByBoxVisible = false;
            this.gridEXIRCommands.Font = new Font("Tahoma", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            // Only Id, Brand, Model and Name are shown. The signal fields stay in the data source
            // because buttonAddCommand_Click reads Id from the row and fetches the full command by
            // it.
            this.gridEXIRCommands.RootTable.Columns["Id"].Visible = true;
            this.gridEXIRCommands.RootTable.Columns["ClId"].Visible = false;
            this.gridEXIRCommands.RootTable.Columns["Brand"].Visible = true;
            this.gridEXIRCommands.RootTable.Columns["Model"].Visible = true;
            this.gridEXIRCommands.RootTable.Columns["Name"].Visible = true;
            this.gridEXIRCommands.RootTable.Columns["Header_Standard"].Visible = false;
            this.gridEXIRCommands.RootTable.Columns["Header_IRFile"].Visible = false;
            this.gridEXIRCommands.RootTable.Columns["Data"].Visible = false;
            this.gridEXIRCommands.RootTable.Columns["Type"].Visible = false;
            this.gridEXIRCommands.RootTable.Columns["Duty"].Visible = false;
            this.gridEXIRCommands.RootTable.Columns["Frequency"].Visible = false;

            // The visible columns get positions 0 to 3 in the order Id, Brand, Model, Name. The
            // post-increment leaves position at 3 for Name.
            int position = 0;
            this.gridEXIRCommands.RootTable.Columns["Id"].Position = position++;
            this.gridEXIRCommands.RootTable.Columns["Brand"].Position = position++;
            this.gridEXIRCommands.RootTable.Columns["Model"].Position = position++;
            this.gridEXIRCommands.RootTable.Columns["Name"].Position = position;

            this.gridEXIRCommands.RootTable.Columns["Id"].Caption = GenericUtility.RM.GetString("ir.gui.seqManager.gridIR.colCaption.id");
            this.gridEXIRCommands.RootTable.Columns["Brand"].Caption = GenericUtility.RM.GetString("ir.gui.seqManager.gridIR.colCaption.brand");
            this.gridEXIRCommands.RootTable.Columns["Model"].Caption = GenericUtility.RM.GetString("ir.gui.seqManager.gridIR.colCaption.model");
            this.gridEXIRCommands.RootTable.Columns["Name"].Caption = GenericUtility.RM.GetString("ir.gui.seqManager.gridIR.colCaption.name");

            this.gridEXIRCommands.RootTable.Columns["Id"].EditType = EditType.NoEdit;
            this.gridEXIRCommands.RootTable.Columns["Brand"].EditType = EditType.NoEdit;
            this.gridEXIRCommands.RootTable.Columns["Model"].EditType = EditType.NoEdit;
            this.gridEXIRCommands.RootTable.Columns["Name"].EditType = EditType.NoEdit;

            this.gridEXIRCommands.RootTable.Columns["Id"].HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridEXIRCommands.RootTable.Columns["Brand"].HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridEXIRCommands.RootTable.Columns["Model"].HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridEXIRCommands.RootTable.Columns["Name"].HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;

            this.gridEXIRCommands.RootTable.Columns["Id"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.gridEXIRCommands.RootTable.Columns["Brand"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.gridEXIRCommands.RootTable.Columns["Model"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.gridEXIRCommands.RootTable.Columns["Name"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;

            // Id, Brand and Model have fixed widths, and Name is sized to its content.
            // ColumnAutoResize then fits the columns to the grid width.
            this.gridEXIRCommands.RootTable.Columns["Id"].Width = 25;
            this.gridEXIRCommands.RootTable.Columns["Brand"].Width = 60;
            this.gridEXIRCommands.RootTable.Columns["Model"].Width = 60;
            this.gridEXIRCommands.RootTable.Columns["Name"].AutoSize();
        }

        private void gridEXIRCommands_SelectionChanged(object sender, EventArgs e)
        {
            // Enables the add button whenever the grid returns a selection collection.
            // buttonAddCommand_Click separately rejects an empty selection.
            this.buttonAddCommand.Enabled = (this.gridEXIRCommands.SelectedItems != null);
        }
        #endregion

        #region Sequences Section

        /// <summary>
        /// Tabs are rebuilt before the current sequence is loaded. Selecting tab 0 during the
        /// rebuild can already make a sequence current through SelectedIndexChanged.
        /// </summary>
        private void LoadSequencesIntoSequenceManager()
        {
            // Load data and bind them to the grid
            List<Sequence> dataSequences = IRSequenceDAO.GetData(true);
            SynchronizeTabPages(dataSequences);
            LoadCurrentSequence();
        }

        private void SynchronizeTabPages(IEnumerable<Sequence> sequencesList)
        {
            // Rebuilds every tab from the list, one IRTabPage per sequence in list order. Tab
            // index i therefore matches DAO sequence i, which
            // tabControlSequences_SelectedIndexChanged relies on.
            this.tabControlSequences.TabPages.Clear();

            foreach (Sequence s in sequencesList)
            {
                IRTabPage tabPage = new IRTabPage(s);
                tabControlSequences.TabPages.Add(tabPage);
            }
            // Setting the index can raise SelectedIndexChanged, which calls SetCurrentSequence(0)
            // and reloads the grid.
            tabControlSequences.SelectedIndex = 0;
        }

        private void LoadCurrentSequence()
        {
            try
            {
                // When the DAO has no current sequence, RefreshSequenceGrid returns early and the
                // grid keeps what it last showed.
                _currentSequence = IRSequenceDAO.GetCurrentSequence();
                if (_currentSequence != null)
                    Console.WriteLine("[IRComponent][LoadCurrentSequence] caricamento sequenza: {0}",
                                      _currentSequence.Name);
                else
                    Console.WriteLine("[IRComponent][LoadCurrentSequence] no sequences loaded");

                this.RefreshSequenceGrid(_currentSequence);
            }
            catch (Exception)
            {
                // Any failure while loading the current sequence becomes unableToSetSequenceData.
                throw new CalraVia.Core.Exceptions.BTException((int)ErrorCodes.unableToSetSequenceData);
            }
        }

        private void FormatGridEXSequenceItems()
        {
            // Applica la formattazione al controllo grid

            this.gridEXSequenceItems.ColumnAutoResize = true;
            // Header sorting is turned off so that grid row i stays item i of the sequence's
            // command list. The delete and move handlers pass grid row indexes straight to the
            // DAO.
            this.gridEXSequenceItems.AutomaticSort = false;
            this.gridEXSequenceItems.AlternatingColors = true;
            this.gridEXSequenceItems.GroupByBoxVisible = false;
            this.gridEXSequenceItems.Font = new Font("Tahoma", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            this.gridEXSequenceItems.RootTable.Columns["Id"].Visible = true;
            this.gridEXSequenceItems.RootTable.Columns["Name"].Visible = true;
            this.gridEXSequenceItems.RootTable.Columns["Delay"].Visible = true;
            // InternalID is hidden but still given position 0. The visible columns follow it at 1
            // to 3.
            this.gridEXSequenceItems.RootTable.Columns["InternalID"].Visible = false;
            this.gridEXSequenceItems.RootTable.Columns["ClId"].Visible = false;
            this.gridEXSequenceItems.RootTable.Columns["isValid"].Visible = false;
            
            int position = 0;
            this.gridEXSequenceItems.RootTable.Columns["InternalID"].Position = position++;
            this.gridEXSequenceItems.RootTable.Columns["Id"].Position = position++;
            this.gridEXSequenceItems.RootTable.Columns["Name"].Position = position++;
            this.gridEXSequenceItems.RootTable.Columns["Delay"].Position = position;

            this.gridEXSequenceItems.RootTable.Columns["Id"].Caption = GenericUtility.RM.GetString("ir.gui.seqManager.gridSeq.colCaption.id");
            this.gridEXSequenceItems.RootTable.Columns["Name"].Caption = GenericUtility.RM.GetString("ir.gui.seqManager.gridSeq.colCaption.name");
            this.gridEXSequenceItems.RootTable.Columns["Delay"].Caption = GenericUtility.RM.GetString("ir.gui.seqManager.gridSeq.colCaption.delay");

            this.gridEXSequenceItems.RootTable.Columns["Id"].EditType = EditType.NoEdit;
            this.gridEXSequenceItems.RootTable.Columns["Name"].EditType = EditType.NoEdit;
            // Delay is the only editable column. It uses a spin editor limited to 0 through 600 in
            // steps of 1, and each edit raises ProjectModified through CellEdited.
            this.gridEXSequenceItems.RootTable.Columns["Delay"].EditType = EditType.Spin;
            this.gridEXSequenceItems.RootTable.Columns["Delay"].UpDownMinimum = 0;
            this.gridEXSequenceItems.RootTable.Columns["Delay"].UpDownMaximum = 600;
            this.gridEXSequenceItems.RootTable.Columns["Delay"].UpDownIncrement = 1;


            this.gridEXSequenceItems.RootTable.Columns["Id"].HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridEXSequenceItems.RootTable.Columns["Name"].HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridEXSequenceItems.RootTable.Columns["Delay"].HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;

            this.gridEXSequenceItems.RootTable.Columns["Id"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.gridEXSequenceItems.RootTable.Columns["Name"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.gridEXSequenceItems.RootTable.Columns["Delay"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;


            this.gridEXSequenceItems.RootTable.Columns["Id"].Width = 25;
            this.gridEXSequenceItems.RootTable.Columns["Name"].AutoSize();
            this.gridEXSequenceItems.RootTable.Columns["Delay"].Width = 25;
        }

        /// <summary>
        /// Rebinds the grid to the sequence's command list and reformats it, because
        /// RetrieveStructure recreates the columns. A null sequence leaves the grid unchanged.
        /// </summary>
        private void RefreshSequenceGrid(Sequence s)
        {
            if (s == null)
                return;
            // Load data and bind them to the grid
            this.gridEXSequenceItems.DataSource = s.GetIRCommandList();
            this.gridEXSequenceItems.RetrieveStructure();

            this.FormatGridEXSequenceItems();
        }

        /// <summary>
        /// Rereads the current sequence from the DAO, so the grid reflects DAO-side changes such as
        /// an added, removed or swapped command.
        /// </summary>
        private void RefreshSequenceGrid()
        {
            LoadCurrentSequence();
            RefreshSequenceGrid(_currentSequence);
        }

        private void tabControlSequences_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A tab without a linked sequence is ignored, so the DAO's current sequence is not
            // changed to it.
            if (tabControlSequences.SelectedTab == null || ((IRTabPage)tabControlSequences.SelectedTab).LinkedSequence == null)
                return;

            // The tab index is used directly as the DAO's sequence index. This depends on the tab
            // order set by SynchronizeTabPages and on tabs being added only at the end.
            IRSequenceDAO.SetCurrentSequence(tabControlSequences.SelectedIndex);
            this.LoadCurrentSequence();
        }

        private void gridEXSequenceItems_CellEdited(object sender, ColumnActionEventArgs e)
        {
            if (ProjectModified != null)
                ProjectModified(this, null);
        }

        #endregion

        /// <summary>
        /// Persistence is left entirely to IRSequenceDAO. This control keeps no unsaved state of
        /// its own.
        /// </summary>
        internal void SaveConf()
        {
            IRSequenceDAO.SaveData();
        }

        /// <summary>
        /// The step is valid exactly when no errors were found. Warnings are returned but never
        /// make the step fail.
        /// </summary>
        internal bool IsStepValid(object sender, out List<string> projectErrors, out List<string> projectWarnings, bool showWarnings)
        {
            ValidateSequences(out projectErrors, out projectWarnings, showWarnings);
            return projectErrors.Count == 0;
        }

        /// <summary>
        /// Errors: there are no sequences, or the DAO reports that not every sequence is
        /// configured. Warnings: sequence names that fail the localizer's regular expressions. Both
        /// checks can add an error in the same run.
        /// </summary>
        private void ValidateSequences(out List<string> projectErrors, out List<string> projectWarnings, bool showWarnings)
        {
            projectErrors = new List<string>();
            projectWarnings = new List<string>();

            int seqCount = IRSequenceDAO.GetSequencesCount();

            // check sequenze presenti
            if (seqCount <= 0)
            {
                // manca almeno una sequenza
                projectErrors.Add(GenericUtility.RM.GetString("ir.gui.seqManager.SeqNumberKO"));
            }

            if (!IRSequenceDAO.AreAllSequencesConfigured())
            {
                // comando globale sulle sequenze
                projectErrors.Add(GenericUtility.RM.GetString("ir.gui.seqManager.SeqCommandsNumberKOGlobal"));
            }

            List<Sequence> seqList = IRSequenceDAO.GetData(false);
            List<string> illegalCharsSequecesName = new List<string>();
            List<string> validationRegExps = AppHelper.Controller.LocalizatorRegExps;
            string fixedString;

            foreach (Sequence seq in seqList)
            {
                // Names are checked only when at least one expression is configured. With a null
                // or empty list, no name warning can occur.
                if (validationRegExps != null && validationRegExps.Count > 0)
                {
                    fixedString = string.Empty;
                    if (!CalraVia.Core.Utils.BTUtil.DoRegExpValidation(seq.Name, validationRegExps, out fixedString))
                        illegalCharsSequecesName.Add(seq.Name);
                }
            }

            // Failing names are joined with ", " and no trailing separator. For failing names A
            // and B the text is "A, B", which is then formatted into the localized warning.
            if (illegalCharsSequecesName.Count > 0)
            {
                string solRes = string.Empty;
                for (int i = 0; i < illegalCharsSequecesName.Count; i++)
                    solRes += illegalCharsSequecesName[i] + ((i < (illegalCharsSequecesName.Count - 1)) ? ", " : string.Empty);

                string msg = GenericUtility.RM.GetString("err.foundInvalidChars.sequences", solRes);

                projectWarnings.Add(msg);
                // The message box appears only when the caller asks for it. The warning is added
                // to projectWarnings either way.
                if (showWarnings)
                    MessageBox.Show(msg, GenericUtility.RM.GetString("warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning); 
            }

        }

        #region GUI related events

        /// <summary>
        /// The tab control is OwnerDrawFixed, so this handler draws every tab. The selected tab
        /// gets italic text on FloralWhite; the other tabs get regular text in the event's fore
        /// color on a transparent fill.
        /// </summary>
        private void tabControlSequences_DrawItem(object sender, DrawItemEventArgs e)
        {
            Font currentTabFont;
            Brush tabBackground;
            Brush tabForeground;

            if (e.Index == tabControlSequences.SelectedIndex)
            {
                // This is the selected tab. Create assets accordingly.
                currentTabFont  = new System.Drawing.Font(e.Font, FontStyle.Italic);

                tabBackground   = new System.Drawing.SolidBrush(Color.FloralWhite);
                // Brushes.Black is a shared system brush, so it is not created here. This is why
                // the disposal below is split by the same selected-tab test.
                tabForeground   = Brushes.Black;
            }
            else
            {
                // This tab is not the selected one. Create assets accordingly.
                currentTabFont  = new System.Drawing.Font(e.Font, FontStyle.Regular);

                tabBackground = new System.Drawing.SolidBrush(Color.Transparent);
                tabForeground = new System.Drawing.SolidBrush(e.ForeColor);
            }

            string tabName = tabControlSequences.TabPages[e.Index].Text;

            StringFormat stringFlags = new StringFormat();
            stringFlags.Alignment = StringAlignment.Center;

            // Draw background and tab text
            e.Graphics.FillRectangle(tabBackground, e.Bounds);
            Rectangle paddedBounds = e.Bounds;
            int yOffset = 4;
            // The text rectangle is moved down 4 pixels while keeping its height. Bounds (10, 2,
            // 80, 24) become (10, 6, 80, 24), and the text is centered horizontally within them.
            paddedBounds = new Rectangle(paddedBounds.X, paddedBounds.Y + yOffset, paddedBounds.Width, paddedBounds.Height);
            e.Graphics.DrawString(tabName, currentTabFont, tabForeground, paddedBounds, stringFlags);

            // cleanup remaining assets
            stringFlags.Dispose();

            // In the selected branch only the font and the FloralWhite brush were created here, so
            // only those two are disposed. The shared black brush is left alone.
            if (e.Index == tabControlSequences.SelectedIndex)
            {
                // dispose assets created
                currentTabFont.Dispose();
                tabBackground.Dispose();
            }
            else
            {
                // dispose assets created
                currentTabFont.Dispose();
                tabBackground.Dispose();
                tabForeground.Dispose();
            }
        }

        /// <summary>
        /// Double-clicking the tab strip renames the selected sequence, the same action as the
        /// rename button.
        /// </summary>
        private void tabControlSequences_DoubleClick(object sender, EventArgs e)
        {
            this.RenameSequence();
        }

        #endregion

        private void buttonAddCommand_Click(object sender, EventArgs e)
        {
            // Stai cercando di inserire un elemento?
            if (this.gridEXIRCommands.SelectedItems == null || this.gridEXIRCommands.SelectedItems.Count == 0)
                return;

            try
            {
                // Ciclo per ogni Item selezionato
                foreach (GridEXSelectedItem item in this.gridEXIRCommands.SelectedItems)
                {
                    GridEXRow gridRow = item.GetRow();

                    // Serve come chiave per cercare l'elemento da inserire nel DAO
                    int nCommandID = int.Parse(gridRow.Cells["Id"].Value.ToString());

                    // Gets item to insert from DAO
                    IRCommandFull cmd = IRCommandDAO.GetCommandByID(nCommandID);

                    // With no sequences, a default sequence is created and the tabs are rebuilt
                    // first. That gives AddCommandToCurrentSequence a sequence to add to.
                    if (IRSequenceDAO.GetSequencesCount() == 0)
                    {
                        IRSequenceDAO.AddDefaultSequence();
                        SynchronizeTabPages(IRSequenceDAO.GetData(false));
                    }

                    // Insert item into the selected sequence
                    IRSequenceDAO.AddCommandToCurrentSequence(cmd);

                    // Refresh grid displaying current sequence
                    this.RefreshSequenceGrid();
                    // Selects the last row, where the command just added appears when the DAO adds
                    // at the end. Any exception in the loop stops the remaining selected items and
                    // is shown by ManageException.
                    this.SelectSequenceGridIndex(this.gridEXSequenceItems.RowCount - 1);
                }
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        private void buttonDeleteItem_Click(object sender, EventArgs e)
        {
			// Se non ho alcun elemento esco
            if (this.gridEXSequenceItems.SelectedItems == null || this.gridEXSequenceItems.SelectedItems.Count == 0)
                return;

            try
            {
                // A sequence may not lose its last command. With one command left, an error is
                // shown and nothing is removed.
                if (this._currentSequence.GetIRCommandList().Count == 1)
                {
                    System.Windows.Forms.MessageBox.Show(GenericUtility.RM.GetString("ir.gui.seqManager.SeqCommandsNumberKO"), GenericUtility.RM.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                // The focused grid row index is passed as the position in the current sequence.
                // This relies on rows not being sorted.
                IRSequenceDAO.RemoveCommandFromCurrentSequence(this.gridEXSequenceItems.Row);

                // Refresh grid displaying current sequence
                this.RefreshSequenceGrid();

                this.SelectSequenceGridIndex(this.gridEXSequenceItems.RowCount - 1);
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            MoveItem(MoveDirection.up);
        }

        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            MoveItem(MoveDirection.down);
        }

        private void MoveItem(MoveDirection dir)
        {
            // Se non ho alcun elemento esco
            if (this.gridEXSequenceItems.SelectedItems == null || this.gridEXSequenceItems.SelectedItems.Count == 0)
                return;

            // Targets wrap around. With 4 rows, moving up from row 0 gives to = 3, and moving down
            // from row 3 gives to = 0. Otherwise the target is the neighbouring row.
            int from = this.gridEXSequenceItems.Row;
            int to = -1;

            switch (dir)
            {
                case MoveDirection.up:
                    to = (this.gridEXSequenceItems.Row - 1 >= 0) ? this.gridEXSequenceItems.Row - 1 : this.gridEXSequenceItems.RowCount - 1;
                    break;
                case MoveDirection.down:
                    to = (((this.gridEXSequenceItems.Row + 1) < this.gridEXSequenceItems.RowCount) ? this.gridEXSequenceItems.Row + 1 : 0);
                    break;
            }

            try
            {
                IRSequenceDAO.SwapElementsOfCurrentSequence(from, to);

                // Refresh grid displaying current sequence
                this.RefreshSequenceGrid();

                // After the swap the selection follows the moved item to its new row.
                this.SelectSequenceGridIndex(to);
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        /// <summary>
        /// Out-of-range indexes are ignored. On an empty grid RowCount - 1 is -1, so nothing is
        /// selected. The grid takes focus before its Row is set.
        /// </summary>
        private void SelectSequenceGridIndex(int index)
        {
            if (index < 0 || index > (this.gridEXSequenceItems.RowCount - 1))
                return;

            this.gridEXSequenceItems.Focus();
            this.gridEXSequenceItems.Row = index;
        }

        private void buttonRename_Click(object sender, EventArgs e)
        {
            RenameSequence();
        }

        private void RenameSequence()
        {
            // The dialog receives the localizer's regular expressions, the same list
            // ValidateSequences uses, together with the current name.
            FormSequenceMananagement rib = new FormSequenceMananagement(this, FormSequenceMananagement.SequenceNameAction.Rename, AppHelper.Controller.LocalizatorRegExps);

            string oldName = ((IRTabPage)tabControlSequences.SelectedTab).LinkedSequence.Name;

            rib.Value = oldName;
            rib.ShowDialog();

            // Nothing changes and no event is raised when the dialog is cancelled or the name is
            // unchanged.
            if (rib.Cancel)
                return;

            string newName = rib.Value;

            if (oldName == newName)
                return;

            ((IRTabPage)tabControlSequences.SelectedTab).Name = newName;

            if (this.ProjectModified != null)
                ProjectModified(this, null);
        }

        private void buttonAddSequence_Click(object sender, EventArgs e)
        {
            try
            {
                // The new tab is appended, so its index matches the new sequence's position in the
                // DAO list. Selecting it makes that sequence current through SelectedIndexChanged.
                Sequence s = IRSequenceDAO.AddDefaultSequence();
                IRTabPage tabPage = new IRTabPage(s);
                tabControlSequences.TabPages.Add(tabPage);
                tabControlSequences.SelectedIndex = tabControlSequences.TabPages.Count - 1;
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        private void buttonRemoveSequence_Click(object sender, EventArgs e)
        {
            int seqCount = IRSequenceDAO.GetSequencesCount();
            // At least one sequence must remain. With exactly one sequence, removal is refused.
            if (seqCount == 1)
            {
                System.Windows.Forms.MessageBox.Show(GenericUtility.RM.GetString("ir.gui.seqManager.SeqNumberKO"), GenericUtility.RM.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            int curSeqID = _currentSequence.Id;
            Console.WriteLine("[buttonRemoveSequence_Click] cur seq ID= {0}", curSeqID);

            // The sequence is kept if it is referenced by an IR scenario, an IR context or the
            // BTGUI section of conf.xml. Each check shows its own error and stops at the first
            // match.
            bool isSeqSel = AppHelper.IRScenariosManager.IsSequenceUsed(curSeqID);
            if (isSeqSel)
            {
                System.Windows.Forms.MessageBox.Show(GenericUtility.RM.GetString("ir.gui.seqManager.foundAssociatedScenarios"), GenericUtility.RM.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            isSeqSel = AppHelper.IRCtxManager.IsSequenceUsed(curSeqID);
            if (isSeqSel)
            {
                System.Windows.Forms.MessageBox.Show(GenericUtility.RM.GetString("ir.gui.seqManager.foundAssociatedContexts"), GenericUtility.RM.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            isSeqSel = AppHelper.BTGUIManager.IsIRSequenceUsed(_confFileFullPath, AppAttributes.BtguiSectionXPath, curSeqID.ToString());
            if (isSeqSel)
            {
                System.Windows.Forms.MessageBox.Show(GenericUtility.RM.GetString("ir.gui.seqManager.SequenceUsedInBTGUI"), GenericUtility.RM.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Removal happens only after the user answers Yes to the confirmation, which names the
            // sequence.
            DialogResult res = System.Windows.Forms.MessageBox.Show(GenericUtility.RM.GetString("ir.gui.seqManager.deletionConfirm", _currentSequence.Name), GenericUtility.RM.GetString("warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (res == DialogResult.No)
                return;

            // The DAO entry is removed before the tab. Removing the selected tab moves the
            // selection, but raises SelectedIndexChanged only when the index changes, so the tab
            // now selected is made current here.
            IRSequenceDAO.RemoveSequence(curSeqID);

            tabControlSequences.TabPages.Remove(tabControlSequences.SelectedTab);
            tabControlSequences_SelectedIndexChanged(tabControlSequences, EventArgs.Empty);
        }

        /// <summary>
        /// ErrorManager builds the text from the exception, using ErrorCodes and the resource
        /// manager for BTException codes. The text is shown in a modal error box.
        /// </summary>
        private void ManageException(Exception ex)
        {
            string outMsg = CalraVia.Core.Resources.ErrorManager.GetErrorMessage(ex, GenericUtility.RM, typeof(ErrorCodes));
            MessageBox.Show(outMsg, GenericUtility.RM.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        private void gridEXIRCommands_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter adds the selected command. Adding moves focus to the sequence grid in
            // SelectSequenceGridIndex, so focus is given back to the command grid for the next key
            // press.
            if (e.KeyCode == Keys.Return)
            {
                buttonAddCommand_Click(null, null);
                gridEXIRCommands.Focus();
            }
        }

        /// <summary>
        /// Double-clicking a command row adds it, the same as the add button. Null arguments are
        /// passed because the handler does not read them.
        /// </summary>
        private void gridEXIRCommands_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            buttonAddCommand_Click(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The handler is removed even when disposing is false. Removing with a new delegate
            // works because delegates compare equal by target and method.
            IRSequenceDAO.ProjectModified -= new ProjectModifiedEventHandler(IRSequenceDAO_ProjectModified);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a header panel above a three-column table: a 400-pixel command grid, a 38-pixel
        /// strip holding the add button, and the sequence area filling the rest. The sequence area
        /// stacks a 30-pixel tab strip, the sequence grid and a 50-pixel button bar. The add button
        /// sits in the 40-pixel middle row of a five-row strip, between 25-percent rows, so it
        /// stays vertically centred.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IRSequenceComponent));
            this.panelIRBackground = new System.Windows.Forms.Panel();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.gridEXIRCommands = new Janus.Windows.GridEX.GridEX();
            this.tableLayoutPanelCenter = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAddCommand = new Janus.Windows.EditControls.UIButton();
            this.labelCommandsTitle = new System.Windows.Forms.Label();
            this.labelSequenceTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanelSeqences = new System.Windows.Forms.TableLayoutPanel();
            this.panelCommands = new System.Windows.Forms.Panel();
            this.buttonRename = new System.Windows.Forms.Button();
            this.buttonRemoveSequence = new System.Windows.Forms.Button();
            this.buttonAddSequence = new System.Windows.Forms.Button();
            this.buttonDeleteItem = new System.Windows.Forms.Button();
            this.buttonMoveUp = new System.Windows.Forms.Button();
            this.buttonMoveDown = new System.Windows.Forms.Button();
            this.tabControlSequences = new System.Windows.Forms.TabControl();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.gridEXSequenceItems = new Janus.Windows.GridEX.GridEX();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.labelComponentSubTitile = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelComponentTitle = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelIRBackground.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXIRCommands)).BeginInit();
            this.tableLayoutPanelCenter.SuspendLayout();
            this.tableLayoutPanelSeqences.SuspendLayout();
            this.panelCommands.SuspendLayout();
            this.panelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXSequenceItems)).BeginInit();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelIRBackground
            // 
            this.panelIRBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.panelIRBackground.Controls.Add(this.tableLayoutPanelMain);
            this.panelIRBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIRBackground.Location = new System.Drawing.Point(0, 54);
            this.panelIRBackground.Name = "panelIRBackground";
            this.panelIRBackground.Size = new System.Drawing.Size(746, 535);
            this.panelIRBackground.TabIndex = 8;
            this.panelIRBackground.Tag = "standardForm/main";
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanelMain.ColumnCount = 3;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.gridEXIRCommands, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelCenter, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.labelCommandsTitle, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.labelSequenceTitle, 2, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelSeqences, 2, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(746, 535);
            this.tableLayoutPanelMain.TabIndex = 1;
            // 
            // gridEXIRCommands
            // 
            this.gridEXIRCommands.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridEXIRCommands.BackgroundImageDrawMode = Janus.Windows.GridEX.BackgroundImageDrawMode.VisibleArea;
            this.gridEXIRCommands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEXIRCommands.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridEXIRCommands.Location = new System.Drawing.Point(0, 20);
            this.gridEXIRCommands.Margin = new System.Windows.Forms.Padding(0);
            this.gridEXIRCommands.Name = "gridEXIRCommands";
            this.gridEXIRCommands.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            this.gridEXIRCommands.Size = new System.Drawing.Size(400, 515);
            this.gridEXIRCommands.TabIndex = 12;
            this.gridEXIRCommands.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridEXIRCommands_RowDoubleClick);
            this.gridEXIRCommands.SelectionChanged += new System.EventHandler(this.gridEXIRCommands_SelectionChanged);
            this.gridEXIRCommands.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridEXIRCommands_KeyDown);
            // 
            // tableLayoutPanelCenter
            // 
            this.tableLayoutPanelCenter.BackColor = System.Drawing.Color.LightGray;
            this.tableLayoutPanelCenter.ColumnCount = 1;
            this.tableLayoutPanelCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanelCenter.Controls.Add(this.buttonAddCommand, 0, 2);
            this.tableLayoutPanelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCenter.Location = new System.Drawing.Point(400, 20);
            this.tableLayoutPanelCenter.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelCenter.Name = "tableLayoutPanelCenter";
            this.tableLayoutPanelCenter.RowCount = 5;
            this.tableLayoutPanelCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelCenter.Size = new System.Drawing.Size(38, 515);
            this.tableLayoutPanelCenter.TabIndex = 2;
            // 
            // buttonAddCommand
            // 
            this.buttonAddCommand.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddCommand.Image")));
            this.buttonAddCommand.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.buttonAddCommand.Location = new System.Drawing.Point(1, 239);
            this.buttonAddCommand.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.buttonAddCommand.Name = "buttonAddCommand";
            this.buttonAddCommand.ShowFocusRectangle = false;
            this.buttonAddCommand.Size = new System.Drawing.Size(36, 34);
            this.buttonAddCommand.TabIndex = 12;
            this.buttonAddCommand.Click += new System.EventHandler(this.buttonAddCommand_Click);
            // 
            // labelCommandsTitle
            // 
            this.labelCommandsTitle.AutoSize = true;
            this.labelCommandsTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelCommandsTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCommandsTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCommandsTitle.Location = new System.Drawing.Point(3, 0);
            this.labelCommandsTitle.Name = "labelCommandsTitle";
            this.labelCommandsTitle.Size = new System.Drawing.Size(394, 20);
            this.labelCommandsTitle.TabIndex = 6;
            this.labelCommandsTitle.Text = "$Comandi IR acquisiti:";
            this.labelCommandsTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSequenceTitle
            // 
            this.labelSequenceTitle.AutoSize = true;
            this.labelSequenceTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSequenceTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSequenceTitle.Location = new System.Drawing.Point(441, 0);
            this.labelSequenceTitle.Name = "labelSequenceTitle";
            this.labelSequenceTitle.Size = new System.Drawing.Size(302, 20);
            this.labelSequenceTitle.TabIndex = 10;
            this.labelSequenceTitle.Text = "$Sequenze configurate:";
            this.labelSequenceTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanelSeqences
            // 
            this.tableLayoutPanelSeqences.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelSeqences.ColumnCount = 1;
            this.tableLayoutPanelSeqences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSeqences.Controls.Add(this.panelCommands, 0, 2);
            this.tableLayoutPanelSeqences.Controls.Add(this.tabControlSequences, 0, 0);
            this.tableLayoutPanelSeqences.Controls.Add(this.panelGrid, 0, 1);
            this.tableLayoutPanelSeqences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSeqences.Location = new System.Drawing.Point(438, 20);
            this.tableLayoutPanelSeqences.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelSeqences.Name = "tableLayoutPanelSeqences";
            this.tableLayoutPanelSeqences.RowCount = 3;
            this.tableLayoutPanelSeqences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelSeqences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSeqences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelSeqences.Size = new System.Drawing.Size(308, 515);
            this.tableLayoutPanelSeqences.TabIndex = 13;
            // 
            // panelCommands
            // 
            this.panelCommands.AutoSize = true;
            this.panelCommands.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelCommands.BackColor = System.Drawing.Color.LightGray;
            this.panelCommands.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelCommands.Controls.Add(this.buttonRename);
            this.panelCommands.Controls.Add(this.buttonRemoveSequence);
            this.panelCommands.Controls.Add(this.buttonAddSequence);
            this.panelCommands.Controls.Add(this.buttonDeleteItem);
            this.panelCommands.Controls.Add(this.buttonMoveUp);
            this.panelCommands.Controls.Add(this.buttonMoveDown);
            this.panelCommands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCommands.Location = new System.Drawing.Point(1, 464);
            this.panelCommands.Margin = new System.Windows.Forms.Padding(0);
            this.panelCommands.Name = "panelCommands";
            this.panelCommands.Size = new System.Drawing.Size(306, 50);
            this.panelCommands.TabIndex = 34;
            // 
            // buttonRename
            // 
            this.buttonRename.Image = ((System.Drawing.Image)(resources.GetObject("buttonRename.Image")));
            this.buttonRename.Location = new System.Drawing.Point(99, 9);
            this.buttonRename.Margin = new System.Windows.Forms.Padding(5);
            this.buttonRename.Name = "buttonRename";
            this.buttonRename.Size = new System.Drawing.Size(32, 32);
            this.buttonRename.TabIndex = 27;
            this.buttonRename.Text = " ";
            this.buttonRename.UseVisualStyleBackColor = true;
            this.buttonRename.Click += new System.EventHandler(this.buttonRename_Click);
            // 
            // buttonRemoveSequence
            // 
            this.buttonRemoveSequence.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemoveSequence.Image")));
            this.buttonRemoveSequence.Location = new System.Drawing.Point(57, 9);
            this.buttonRemoveSequence.Margin = new System.Windows.Forms.Padding(5);
            this.buttonRemoveSequence.Name = "buttonRemoveSequence";
            this.buttonRemoveSequence.Size = new System.Drawing.Size(32, 32);
            this.buttonRemoveSequence.TabIndex = 26;
            this.buttonRemoveSequence.Text = " ";
            this.buttonRemoveSequence.UseVisualStyleBackColor = true;
            this.buttonRemoveSequence.Click += new System.EventHandler(this.buttonRemoveSequence_Click);
            // 
            // buttonAddSequence
            // 
            this.buttonAddSequence.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddSequence.Image")));
            this.buttonAddSequence.Location = new System.Drawing.Point(15, 9);
            this.buttonAddSequence.Margin = new System.Windows.Forms.Padding(5);
            this.buttonAddSequence.Name = "buttonAddSequence";
            this.buttonAddSequence.Size = new System.Drawing.Size(32, 32);
            this.buttonAddSequence.TabIndex = 25;
            this.buttonAddSequence.Text = " ";
            this.buttonAddSequence.UseVisualStyleBackColor = true;
            this.buttonAddSequence.Click += new System.EventHandler(this.buttonAddSequence_Click);
            // 
            // buttonDeleteItem
            // 
            this.buttonDeleteItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("buttonDeleteItem.Image")));
            this.buttonDeleteItem.Location = new System.Drawing.Point(175, 9);
            this.buttonDeleteItem.Margin = new System.Windows.Forms.Padding(5);
            this.buttonDeleteItem.Name = "buttonDeleteItem";
            this.buttonDeleteItem.Size = new System.Drawing.Size(32, 32);
            this.buttonDeleteItem.TabIndex = 21;
            this.buttonDeleteItem.Text = " ";
            this.buttonDeleteItem.UseVisualStyleBackColor = true;
            this.buttonDeleteItem.Click += new System.EventHandler(this.buttonDeleteItem_Click);
            // 
            // buttonMoveUp
            // 
            this.buttonMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveUp.Image")));
            this.buttonMoveUp.Location = new System.Drawing.Point(217, 9);
            this.buttonMoveUp.Margin = new System.Windows.Forms.Padding(5);
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.Size = new System.Drawing.Size(32, 32);
            this.buttonMoveUp.TabIndex = 24;
            this.buttonMoveUp.Text = " ";
            this.buttonMoveUp.UseVisualStyleBackColor = true;
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            // 
            // buttonMoveDown
            // 
            this.buttonMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("buttonMoveDown.Image")));
            this.buttonMoveDown.Location = new System.Drawing.Point(259, 9);
            this.buttonMoveDown.Margin = new System.Windows.Forms.Padding(5);
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.Size = new System.Drawing.Size(32, 32);
            this.buttonMoveDown.TabIndex = 23;
            this.buttonMoveDown.Text = " ";
            this.buttonMoveDown.UseVisualStyleBackColor = true;
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            // 
            // tabControlSequences
            // 
            this.tabControlSequences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlSequences.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControlSequences.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tabControlSequences.Location = new System.Drawing.Point(1, 1);
            this.tabControlSequences.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlSequences.Name = "tabControlSequences";
            this.tabControlSequences.SelectedIndex = 0;
            this.tabControlSequences.Size = new System.Drawing.Size(306, 30);
            this.tabControlSequences.TabIndex = 35;
            this.tabControlSequences.DoubleClick += new System.EventHandler(this.tabControlSequences_DoubleClick);
            this.tabControlSequences.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControlSequences_DrawItem);
            this.tabControlSequences.SelectedIndexChanged += new System.EventHandler(this.tabControlSequences_SelectedIndexChanged);
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.gridEXSequenceItems);
            this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid.Location = new System.Drawing.Point(1, 32);
            this.panelGrid.Margin = new System.Windows.Forms.Padding(0);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(306, 431);
            this.panelGrid.TabIndex = 36;
            // 
            // gridEXSequenceItems
            // 
            this.gridEXSequenceItems.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gridEXSequenceItems.BackgroundImageDrawMode = Janus.Windows.GridEX.BackgroundImageDrawMode.VisibleArea;
            this.gridEXSequenceItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEXSequenceItems.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEXSequenceItems.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridEXSequenceItems.Location = new System.Drawing.Point(0, 0);
            this.gridEXSequenceItems.Margin = new System.Windows.Forms.Padding(0);
            this.gridEXSequenceItems.Name = "gridEXSequenceItems";
            this.gridEXSequenceItems.Size = new System.Drawing.Size(306, 431);
            this.gridEXSequenceItems.TabIndex = 37;
            this.gridEXSequenceItems.CellEdited += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridEXSequenceItems_CellEdited);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelHeader.BackgroundImage = ConfGraphics.bckg1_v_png;
            this.panelHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelHeader.Controls.Add(this.labelComponentSubTitile);
            this.panelHeader.Controls.Add(this.pictureBox1);
            this.panelHeader.Controls.Add(this.labelComponentTitle);
            this.panelHeader.Controls.Add(this.splitter1);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(746, 54);
            this.panelHeader.TabIndex = 7;
            this.panelHeader.Tag = "standardForm/panelHeader";
            // 
            // labelComponentSubTitile
            // 
            this.labelComponentSubTitile.AutoSize = true;
            this.labelComponentSubTitile.BackColor = System.Drawing.Color.Transparent;
            this.labelComponentSubTitile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelComponentSubTitile.Location = new System.Drawing.Point(80, 30);
            this.labelComponentSubTitile.Name = "labelComponentSubTitile";
            this.labelComponentSubTitile.Size = new System.Drawing.Size(97, 13);
            this.labelComponentSubTitile.TabIndex = 9;
            this.labelComponentSubTitile.Text = "$descrizione passo";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(18, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(56, 46);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // labelComponentTitle
            // 
            this.labelComponentTitle.AutoSize = true;
            this.labelComponentTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelComponentTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelComponentTitle.ForeColor = System.Drawing.Color.Black;
            this.labelComponentTitle.Location = new System.Drawing.Point(80, 7);
            this.labelComponentTitle.Name = "labelComponentTitle";
            this.labelComponentTitle.Size = new System.Drawing.Size(160, 14);
            this.labelComponentTitle.TabIndex = 3;
            this.labelComponentTitle.Text = "$Composizione sequenze";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(34)))));
            this.splitter1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(0, 52);
            this.splitter1.MinExtra = 0;
            this.splitter1.MinSize = 0;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(746, 2);
            this.splitter1.TabIndex = 6;
            this.splitter1.TabStop = false;
            // 
            // IRSequenceComponent
            // 
            this.Controls.Add(this.panelIRBackground);
            this.Controls.Add(this.panelHeader);
            this.Name = "IRSequenceComponent";
            this.Size = new System.Drawing.Size(746, 589);
            this.panelIRBackground.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXIRCommands)).EndInit();
            this.tableLayoutPanelCenter.ResumeLayout(false);
            this.tableLayoutPanelSeqences.ResumeLayout(false);
            this.tableLayoutPanelSeqences.PerformLayout();
            this.panelCommands.ResumeLayout(false);
            this.panelGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEXSequenceItems)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

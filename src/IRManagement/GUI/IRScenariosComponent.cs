/*
 * Shows the captured IR sequences in a left grid and the configured IR scenarios in a right grid,
 * and lets the user create, edit and delete scenarios through a modal FormIRScenMananagement
 * dialog. Scenario data is read and written through a DAO kept in a static field. The constructor
 * hooks the DAO's ProjectModified event, the control raises it again to its own subscribers, and
 * Dispose unhooks it. The visible scenario descriptions are not stored: each row's text is built
 * while the row is formatted, by parsing that scenario's open command. The host calls SaveConf to
 * persist and IsStepValid to check scenario names against the controller's regular expressions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using calravia.TiIntMM.IRManagement.DAL;
using calravia.TiIntMM.IRManagement.Model;
using calravia.TiIntMM.Managers;
using calravia.TiIntMM.Utility;

using CalraVia.GUI.CommonComponents.Plugins.AutomationAddress;
using CalraVia.GUI.Plugins.Common;
using CalraVia.GUI.Template.v2;
using CalraVia.Protocol;
using CalraVia.Core;
using CalraVia.Core.Utils;

using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using Janus.Windows.UI.Dock;

namespace calravia.TiIntMM.IRManagement.GUI
{
    public class IRScenariosComponent : UserControl
    {
        /// <summary>
        /// Raised again, with the DAO's own sender and arguments, whenever the DAO reports a
        /// project change.
        /// </summary>
        public event ProjectModifiedEventHandler ProjectModified;
        public event DrawingInProgressEventHandler DrawStarted;
        public event DrawingInProgressEventHandler DrawEnded;

        /// <summary>
        /// Static, so every instance shares one DAO; each constructor call replaces it with the one
        /// passed in.
        /// </summary>
        private static calravia.TiIntMM.IRManagement.DAL.IRScenariosDAO _dao;

        // Components deklaration
        private IContainer components;		// Requested from Visual Studio Designer to initialize components.
        private System.Windows.Forms.Panel panelIRBackground;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        /// <summary>
        /// Left grid, holding the sequences; the selected row supplies the sequence for a new
        /// scenario.
        /// </summary>
        private Janus.Windows.GridEX.GridEX gridEXIRSequences;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCenter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSeqences;
        private System.Windows.Forms.Panel panelCommands;
        private System.Windows.Forms.Panel panelGrid;
        /// <summary>
        /// Right grid, bound to the DAO's scenario list; modify and remove use its current row
        /// position as an index into that list.
        /// </summary>
        private Janus.Windows.GridEX.GridEX gridEXIRScenarios;
        private System.Windows.Forms.Button buttonModifyIRScenario;
        private System.Windows.Forms.Button buttonRemoveIRScenario;
        private System.Windows.Forms.Label labelSequencesTitle;
        private System.Windows.Forms.Label labelIRScenariosTitle;
        private System.Windows.Forms.Panel panelHeader;
        private Janus.Windows.EditControls.UIButton buttonCreateNewIRScenario;

        /// <summary>
        /// Shared by every row formatting call; each call parses the row's open command before
        /// reading WHERE, WHO and WHAT.
        /// </summary>
        private CalraVia.Core.Parsers.OPEN.OpenParser parser = new CalraVia.Core.Parsers.OPEN.OpenParser();
        /// <summary>
        /// Turns the WHERE part of an open command into the readable address shown in the scenario
        /// description.
        /// </summary>
        private AutomationAddressUtility automationAddressParser = new AutomationAddressUtility(GenericUtility.Lang, false, 0, AddressType.ALLOBJECTS, true, false);

        /// <summary>
        /// Ctor
        /// </summary>
        public IRScenariosComponent(calravia.TiIntMM.IRManagement.DAL.IRScenariosDAO dao)
        {
            // Must run first, because every later step reads or configures the controls it
            // creates.
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            // The DAO has to be stored before AssignEventHandlers and LoadIRScenariosIntoGrid,
            // which both use _dao.
            _dao = dao;

            InitCaptions();
            InitControls();
            AssignEventHandlers();
            InitializeTags();

            GenericUtility.ThemeParser.ApplyTheme(this);
        }

        private void InitializeTags()
        {
            buttonCreateNewIRScenario.Tag = "standardForm/buttonsNext";
        }

        #region Ctx Management
        private void AssignEventHandlers()
        {
            _dao.ProjectModified += new ProjectModifiedEventHandler(IRScenariosDAO_ProjectModified);
        }

        private void UnassignEventHandlers()
        {
            // A new delegate built on the same instance and method is equal to the one added, so
            // this removes the earlier subscription.
            _dao.ProjectModified -= new ProjectModifiedEventHandler(IRScenariosDAO_ProjectModified);
        }

        #endregion Ctx Management
        #region Eventhandlers
        /// <summary>
        /// Subscribed to the DAO. It forwards the event only when something is subscribed to this
        /// control's ProjectModified.
        /// </summary>
        private void IRScenariosDAO_ProjectModified(object sender, object args)
        {
            if (ProjectModified != null)
                ProjectModified(sender, args);
        }
        #endregion Eventhandlers
        #region Captions Management

        private void InitCaptions()
        {
            // Delays are in milliseconds: a tip appears after half a second and stays for five
            // seconds.
            ToolTip myToolTip = new ToolTip();
            myToolTip.AutoPopDelay = 5000;
            myToolTip.InitialDelay = 500;
            myToolTip.ReshowDelay = 500;
            myToolTip.ShowAlways = true;
            myToolTip.SetToolTip(buttonCreateNewIRScenario, GenericUtility.RM.GetString("ir.gui.irScenManager.createnew.tooltip"));
            myToolTip.SetToolTip(buttonModifyIRScenario, GenericUtility.RM.GetString("ir.gui.irScenManager.modify.tooltip"));
            myToolTip.SetToolTip(buttonRemoveIRScenario, GenericUtility.RM.GetString("ir.gui.irScenManager.remove.tooltip"));

            // Replaces the designer's placeholder title text with localized resource strings.
            labelSequencesTitle.ForeColor = System.Drawing.Color.Black;
            labelSequencesTitle.Text = GenericUtility.RM.GetString("ir.gui.irScenManager.form.listSeqTitle");

            labelIRScenariosTitle.ForeColor = System.Drawing.Color.Black;
            labelIRScenariosTitle.Text = GenericUtility.RM.GetString("ir.gui.irScenManager.form.listIRScenTitle");
        }

        #endregion Captions Management
        #region Controls Management

        private void InitControls()
        {
            LoadIRSequencesIntoGrid();
            LoadIRScenariosIntoGrid();
        }

        private void LoadIRSequencesIntoGrid()
        {
            // RetrieveStructure then builds the grid columns from this data source, so it must run
            // before FormatGridEXIRSequences addresses columns by name.
            gridEXIRSequences.DataSource = calravia.TiIntMM.IRManagement.DAL.IRSequenceDAO.GetData(true);
            gridEXIRSequences.RetrieveStructure();
            FormatGridEXIRSequences();
            RefreshIRSequencesGrid();
        }

        private void RefreshIRSequencesGrid()
        {
            gridEXIRSequences.Refetch();
            gridEXIRSequences.Refresh();
        }

        private void FormatGridEXIRSequences()
        {
            gridEXIRSequences.ColumnAutoResize = true;
            gridEXIRSequences.AlternatingColors = true;
            gridEXIRSequences.GroupByBoxVisible = false;
            gridEXIRSequences.Font = new Font("Tahoma", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            // Hidden, but still read: the create handler parses this cell to look up the selected
            // sequence.
            gridEXIRSequences.RootTable.Columns["Id"].Visible = false;
            gridEXIRSequences.RootTable.Columns["Name"].Visible = true;
            gridEXIRSequences.RootTable.Columns["Name"].Caption = GenericUtility.RM.GetString("ir.gui.seqManager.gridIR.colCaption.name");
            gridEXIRSequences.RootTable.Columns["Name"].EditType = EditType.NoEdit;
            gridEXIRSequences.RootTable.Columns["Name"].HeaderAlignment = TextAlignment.Center;
            gridEXIRSequences.RootTable.Columns["Name"].TextAlignment = TextAlignment.Near;
            gridEXIRSequences.RootTable.Columns["Name"].AutoSize();
        }

        private void gridEXIRSequences_SelectionChanged(object sender, EventArgs e)
        {
            // Create is enabled only when exactly one sequence is selected; no selection or
            // several selected rows disable it.
            buttonCreateNewIRScenario.Enabled = ((gridEXIRSequences.SelectedItems != null) && (gridEXIRSequences.SelectedItems.Count == 1));
        }

        private void LoadIRScenariosIntoGrid()
        {
            // The list is bound with an empty data member, so its items become the grid rows
            // directly.
            List<IRScenario> items = _dao.GetData(true).GetIRScenariosList();

            gridEXIRScenarios.SetDataBinding(items, "");
            gridEXIRScenarios.RetrieveStructure();
            FormatGridEXIRScenarioItems();
            RefreshIRScenariosGrid();
        }

        private void RefreshIRScenariosGrid()
        {
            try
            {
                gridEXIRScenarios.Refetch();
                gridEXIRScenarios.Refresh();
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        private void FormatGridEXIRScenarioItems()
        {
            gridEXIRScenarios.ColumnAutoResize = true;
            // Modify and remove treat the grid's row position as an index into the DAO list, so
            // the grid order has to follow the list order.
            gridEXIRScenarios.AutomaticSort = false;
            gridEXIRScenarios.AlternatingColors = true;
            gridEXIRScenarios.GroupByBoxVisible = false;
            gridEXIRScenarios.Font = new Font("Tahoma", 8f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            // These columns are hidden but not removed, because FormattingRow still reads the open
            // command and IDSeq from the row cells.
            gridEXIRScenarios.RootTable.Columns["Ctx"].Visible = false;
            gridEXIRScenarios.RootTable.Columns["IDSeq"].Visible = false;
            gridEXIRScenarios.RootTable.Columns["Open"].Visible = false;
            gridEXIRScenarios.RootTable.Columns["Id"].Visible = false;
            gridEXIRScenarios.RootTable.Columns["Diff"].Visible = false;

            gridEXIRScenarios.RootTable.Columns["Name"].Visible = true;
            gridEXIRScenarios.RootTable.Columns["Name"].Caption = GenericUtility.RM.GetString("ir.gui.seqManager.irScenManager.col.scenName");
            gridEXIRScenarios.RootTable.Columns["Name"].EditType = EditType.NoEdit;

            // The key is changed to "scenDesc" here and to "seqDesc" below. The width settings at
            // the end and FormattingRow use these new keys, so they must match.
            GridEXColumn ScenDesc = gridEXIRScenarios.RootTable.Columns["ScenDesc"];
            ScenDesc.Caption = GenericUtility.RM.GetString("ir.gui.seqManager.irScenManager.col.scenDesc");
            ScenDesc.Key = "scenDesc";
            ScenDesc.EditType = EditType.NoEdit;
            ScenDesc.HeaderStyle.FontBold = TriState.True;
            ScenDesc.HeaderAlignment = TextAlignment.Center;
            ScenDesc.CompareTarget = ColumnCompareTarget.Text;
            ScenDesc.TextAlignment = TextAlignment.Near;
            ScenDesc.Position = 1;


            GridEXColumn SeqDesc = gridEXIRScenarios.RootTable.Columns["SeqDesc"];
            SeqDesc.Caption = GenericUtility.RM.GetString("ir.gui.seqManager.irScenManager.col.seqDesc");
            SeqDesc.Key = "seqDesc";
            SeqDesc.EditType = EditType.NoEdit;
            SeqDesc.HeaderStyle.FontBold = TriState.True;
            SeqDesc.HeaderAlignment = TextAlignment.Center;
            SeqDesc.CompareTarget = ColumnCompareTarget.Text;
            SeqDesc.TextAlignment = TextAlignment.Near;
            SeqDesc.Position = 2;


            gridEXIRScenarios.RootTable.Columns["Name"].Position = 0;
            gridEXIRScenarios.RootTable.Columns["Name"].Width = 50;
            gridEXIRScenarios.RootTable.Columns["scenDesc"].AutoSize();
            gridEXIRScenarios.RootTable.Columns["seqDesc"].Width = 50;
        }

        private void gridEXIRScenarios_SelectionChanged(object sender, EventArgs e)
        {
            // Modify and remove follow the same rule as create: both are enabled only when exactly
            // one scenario is selected.
            buttonModifyIRScenario.Enabled = ((gridEXIRScenarios.SelectedItems != null) && (gridEXIRScenarios.SelectedItems.Count == 1));
            buttonRemoveIRScenario.Enabled = ((gridEXIRScenarios.SelectedItems != null) && (gridEXIRScenarios.SelectedItems.Count == 1));
        }

        private void ValidateIRScenarios(out List<string> projectErrors, out List<string> projectWarnings, bool showWarnings)
        {
            projectErrors = new List<string>();
            projectWarnings = new List<string>();

            List<IRScenario> items = _dao.GetData(false).GetIRScenariosList();

            List<string> invalidIRScenariosNames = new List<string>();

            List<string> regExps = AppHelper.Controller.LocalizatorRegExps;
            string errorCode;
            foreach (IRScenario irSceanario in items)
            {
                // Names are checked only when the controller supplies at least one regular
                // expression; with none, nothing is flagged.
                if (regExps != null && regExps.Count > 0)
                {

                    errorCode = string.Empty;
                    if (!BTUtil.DoRegExpValidation(irSceanario.Name, regExps, out errorCode))
                        invalidIRScenariosNames.Add(irSceanario.Name);
                }
            }
                string message;
                // Joins the flagged names with ", " and no separator after the last one. For
                // example, "A", "B", "C" gives "A, B, C".
                if (invalidIRScenariosNames.Count > 0)
                {
                    message = string.Empty;
                    for (int i = 0; i < invalidIRScenariosNames.Count; i++)
                    {
                        message += invalidIRScenariosNames[i] + (i < invalidIRScenariosNames.Count - 1 ? ", " : "");
                    }

                    // The joined name list is passed as the format argument to the localized
                    // warning text.
                    string warningMessage = GenericUtility.RM.GetString("err.foundInvalidChars.scenarios", message);
                    projectWarnings.Add(warningMessage);

                    // The warning is always added to projectWarnings; the message box appears only
                    // when showWarnings is true.
                    if (showWarnings)
                    {
                        MessageBox.Show(warningMessage,
                                        GenericUtility.RM.GetString("warning"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                    }
                }
        }

        #endregion Controls Management

        #region Exported Methods

        internal void SaveConf()
        {
            // Writes a trace line to the console, then leaves persisting entirely to the DAO.
            Console.WriteLine("[IRScenariosComponent][SaveConf]");
            _dao.SaveData();
        }

        /// <summary>
        /// The result depends only on projectErrors. ValidateIRScenarios creates that list empty
        /// and adds only warnings, so invalid names are reported as warnings and do not fail the
        /// step.
        /// </summary>
        internal bool IsStepValid(object sender, out List<string> projectErrors, out List<string> projectWarnings, bool showWarnings)
        {
            projectErrors = new List<string>();
            ValidateIRScenarios(out projectErrors, out projectWarnings, showWarnings);
            return projectErrors.Count == 0;
        }

        #endregion Exported Methods

        #region Button handler
        /// <summary>
        /// Start the new IR scenario creation form
        /// </summary>
        private void buttonCreateNewIRScenario_Click(object sender, EventArgs e)
        {
            // Also reached through the double-click and Enter handlers, which pass null arguments;
            // only the grid selection is consulted.
            if ((gridEXIRSequences.SelectedItems == null) || (gridEXIRSequences.SelectedItems.Count == 0))
            {
                return;
            }

            try
            {
                GridEXRow selectedRow = gridEXIRSequences.SelectedItems[0].GetRow();
                // The hidden Id cell is parsed from its text. A missing or non-numeric value
                // throws, which the catch turns into an error dialog.
                int rowID = int.Parse(selectedRow.Cells["Id"].Value.ToString());
                Sequence sequence = IRSequenceDAO.GetSequenceByID(rowID);

                // Create mode passes no existing scenario but does pass the chosen sequence;
                // ShowDialog blocks until the form closes.
                FormIRScenMananagement formScenario = new FormIRScenMananagement(this, FormIRScenMananagement.Action.create, null, sequence);
                formScenario.ShowDialog();

                if (formScenario.Cancelled)
                    return;

                IRScenario irScenario = formScenario.GetScenario();


                // FindScenarioByOpen returns -1 when no stored scenario has the same open command.
                // Otherwise the user confirms an overwrite, and answering No abandons the
                // creation.
                if (_dao.GetData(false).FindScenarioByOpen(irScenario) != -1)
                {
                    DialogResult customizeResult = MessageBox.Show(GenericUtility.RM.GetString("ir.gui.irScenManager.form.overwriteScen"), GenericUtility.RM.GetString("warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (customizeResult == DialogResult.No)
                        return;
                }

                _dao.InsertOrUpdateScenario(irScenario);
                RefreshIRScenariosGrid();
                // Selects the last row. With an empty grid the index is -1, which
                // SelectIRScenarioGridIndex ignores.
                SelectIRScenarioGridIndex(gridEXIRScenarios.RowCount - 1);
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        private void buttonRemoveIRScenario_Click(object sender, EventArgs e)
        {
            // Check there's something selected in the IR scenario list
            //      otherwise it returns without doing anything
            if ((gridEXIRScenarios.SelectedItems == null) || (gridEXIRScenarios.SelectedItems.Count == 0))
            {
                return;
            }

            // The current row position is read before anything is deleted and serves as the index
            // into the DAO's list.
            int currIndex = gridEXIRScenarios.Row;
            DialogResult dr = MessageBox.Show(GenericUtility.RM.GetString("ir.gui.irScenManager.deletionConfirm", _dao.GetData(false).GetIRScenariosList()[currIndex].Name), GenericUtility.RM.GetString("warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.No)
            {
                return;
            }

            try
            {
                // The grid row is deleted first and the DAO entry second, both at the same
                // position, so the grid and the list stay aligned.
                gridEXIRScenarios.Delete();
                _dao.RemoveScenario(currIndex);
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        /// <summary>
        /// Launch the IR scenario modification form
        /// </summary>
        private void buttonModifyIRScenario_Click(object sender, EventArgs e)
        {
            // Check there's something selected in the IR scenario list
            //      otherwise it returns without doing anything
            if ((gridEXIRScenarios.SelectedItems == null) || (gridEXIRScenarios.SelectedItems.Count == 0))
            {
                return;
            }

            // The scenario at the current row position is handed to the form in edit mode, with no
            // sequence.
            int index = gridEXIRScenarios.Row;
            FormIRScenMananagement formScenario = new FormIRScenMananagement(this, FormIRScenMananagement.Action.edit, _dao.GetData(false).GetIRScenariosList()[index], null);
            formScenario.ShowDialog();

            if (formScenario.Cancelled)
                return;

            IRScenario irScenario = formScenario.GetScenario();
            // A match is rejected only when its index differs from the edited scenario's Id. For
            // example, with Id 2, a result of 2 passes and a result of 0 shows the error. Unlike
            // create, there is no overwrite prompt.
            int duplicateOpenScenIndex = _dao.GetData(false).FindScenarioByOpen(irScenario);
            if ((duplicateOpenScenIndex != -1) && (duplicateOpenScenIndex != irScenario.Id))
            {
                MessageBox.Show(this, GenericUtility.RM.GetString("ir.gui.irScenManager.form.alreadyDefined"), GenericUtility.RM.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }

            // Writes the edited scenario back at the same list position it was read from.
            _dao.InsertOrUpdateScenario(irScenario, index);
            RefreshIRScenariosGrid();
        }

        private void SelectSequenceGridIndex(int index)
        {
            // Accepts only 0 to RowCount - 1; with 5 rows, 0 through 4 are selected and anything
            // else returns silently.
            if ((index < 0) || (index > gridEXIRSequences.RowCount - 1))
            {
                return;
            }

            gridEXIRSequences.Focus();
            gridEXIRSequences.Row = index;
        }

        private void SelectIRScenarioGridIndex(int index)
        {
            if ((index < 0) || (index > gridEXIRScenarios.RowCount - 1))
            {
                return;
            }

            // Focus moves to the scenario grid before its current row is set.
            gridEXIRScenarios.Focus();
            gridEXIRScenarios.Row = index;
        }

        #endregion Button handler
        #region Exceptions management

        private void ManageException(Exception ex)
        {
            // Maps the exception to a localized message, using the ErrorCodes type to resolve
            // codes, and shows it in an error box.
            string message = CalraVia.Core.Resources.ErrorManager.GetErrorMessage(ex, GenericUtility.RM, typeof(ErrorCodes));
            MessageBox.Show(message, GenericUtility.RM.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion Exceptions management
        #region Grid formatters
        private void gridEXIRScenarios_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Only data records get a description; header and other row types are skipped.
            if (e.Row.RowType == RowType.Record)
            {
                // If parsing, the address lookup or the sequence lookup throws, the empty catch
                // leaves that row's description cells as they were, and the remaining rows are
                // still formatted.
                try
                {
                    // Builds the visible description from the row's open command. The address
                    // comes from WHERE and the button text from WHAT. "[Sched]" is appended when
                    // WHO is not a plain scenario. Example: "<address> - <button text> [Sched]".
                    string open = e.Row.Cells["open"].Value.ToString();
                    parser.Parse(open);

                    //gestisco il descrittore del comando
                    ArrayList where = new ArrayList();
                    where.Add(parser.GetWHERE());
                    // The address utility takes its values as a list, here holding the parsed
                    // WHERE as its only element.
                    automationAddressParser.SetValues(where);
                    string address = automationAddressParser.GetDescription();

                    //gestisco il sensore del comando
                    string sched = (parser.GetWHO() == CalraVia.Core.Parsers.OPEN.OpenParser.WHO.Scenarios) ? string.Empty : "[Sched]";

                    e.Row.Cells["scenDesc"].Text = string.Format("{0} - {1} {2}", address, GenericUtility.RM.GetString("ir.gui.irScenManager.form.button", parser.GetWHAT()), sched);
                    // The sequence column shows the name of the sequence whose Id is stored in the
                    // row's hidden IDSeq cell.
                    e.Row.Cells["seqDesc"].Text = calravia.TiIntMM.IRManagement.DAL.IRSequenceDAO.GetSequenceByID((int.Parse(e.Row.Cells["IDSeq"].Value.ToString()))).Name;
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion Grid formatters

        #region IRSeq grid events management
        private void gridEXIRSequences_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // Double-clicking a sequence does the same as the create button, acting on the grid's
            // current selection.
            buttonCreateNewIRScenario_Click(null, null);
        }
        #endregion IRSeq grid events management
        #region Lower grid events management
        private void gridEXIRSequences_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonCreateNewIRScenario_Click(null, null);
                // The create path can focus the scenario grid when it selects the new row, so
                // focus is returned to the sequence grid for further keyboard use.
                gridEXIRSequences.Focus();
            }
        }
        #endregion Lower grid events management
        #region Override
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on every Dispose call, removing this control's handler from the DAO's
            // ProjectModified event.
            UnassignEventHandlers();

            base.Dispose(disposing);
        }
        #endregion Override
        #region Windows Form Designer generated code

        /// <summary>
        /// Lays out a three-column table: a 400 px sequence column, a 34 px strip holding the
        /// create button, and the scenario column filling the rest. Its rows are a header, a 35 px
        /// title row and the grids.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IRScenariosComponent));
            this.panelIRBackground = new System.Windows.Forms.Panel();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.labelSequencesTitle = new System.Windows.Forms.Label();
            this.labelIRScenariosTitle = new System.Windows.Forms.Label();
            this.gridEXIRSequences = new Janus.Windows.GridEX.GridEX();
            this.tableLayoutPanelCenter = new System.Windows.Forms.TableLayoutPanel();
            this.buttonCreateNewIRScenario = new Janus.Windows.EditControls.UIButton();
            this.tableLayoutPanelSeqences = new System.Windows.Forms.TableLayoutPanel();
            this.panelCommands = new System.Windows.Forms.Panel();
            this.buttonModifyIRScenario = new System.Windows.Forms.Button();
            this.buttonRemoveIRScenario = new System.Windows.Forms.Button();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.gridEXIRScenarios = new Janus.Windows.GridEX.GridEX();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.panelIRBackground.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXIRSequences)).BeginInit();
            this.tableLayoutPanelCenter.SuspendLayout();
            this.tableLayoutPanelSeqences.SuspendLayout();
            this.panelCommands.SuspendLayout();
            this.panelGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXIRScenarios)).BeginInit();
            this.SuspendLayout();
            // 
            // panelIRBackground
            // 
            this.panelIRBackground.Controls.Add(this.tableLayoutPanelMain);
            this.panelIRBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIRBackground.Location = new System.Drawing.Point(0, 0);
            this.panelIRBackground.Name = "panelIRBackground";
            this.panelIRBackground.Size = new System.Drawing.Size(746, 589);
            this.panelIRBackground.TabIndex = 3;
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(218)))), ((int)(((byte)(249)))));
            this.tableLayoutPanelMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanelMain.ColumnCount = 3;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.labelSequencesTitle, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.labelIRScenariosTitle, 2, 1);
            this.tableLayoutPanelMain.Controls.Add(this.gridEXIRSequences, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelCenter, 1, 2);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelSeqences, 2, 2);
            this.tableLayoutPanelMain.Controls.Add(this.panelHeader, 0, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(746, 589);
            this.tableLayoutPanelMain.TabIndex = 1;
            this.tableLayoutPanelMain.Tag = "standardForm/main";
            // 
            // labelSequencesTitle
            // 
            this.labelSequencesTitle.AutoSize = true;
            this.labelSequencesTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelSequencesTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSequencesTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSequencesTitle.Location = new System.Drawing.Point(3, 25);
            this.labelSequencesTitle.Name = "labelSequencesTitle";
            this.labelSequencesTitle.Size = new System.Drawing.Size(394, 35);
            this.labelSequencesTitle.TabIndex = 6;
            this.labelSequencesTitle.Text = "$Sequenze IR acquisite:";
            this.labelSequencesTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelIRScenariosTitle
            // 
            this.labelIRScenariosTitle.AutoSize = true;
            this.labelIRScenariosTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelIRScenariosTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelIRScenariosTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIRScenariosTitle.Location = new System.Drawing.Point(437, 25);
            this.labelIRScenariosTitle.Name = "labelIRScenariosTitle";
            this.labelIRScenariosTitle.Size = new System.Drawing.Size(306, 35);
            this.labelIRScenariosTitle.TabIndex = 10;
            this.labelIRScenariosTitle.Text = "$Scenari IR configurati:";
            this.labelIRScenariosTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridEXIRSequences
            // 
            this.gridEXIRSequences.BackColor = System.Drawing.Color.WhiteSmoke;
            gridEXIRSequences.BackgroundImageDrawMode = BackgroundImageDrawMode.CenterTopToRightTop;
            this.gridEXIRSequences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEXIRSequences.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridEXIRSequences.Location = new System.Drawing.Point(0, 60);
            this.gridEXIRSequences.Margin = new System.Windows.Forms.Padding(0);
            this.gridEXIRSequences.Name = "gridEXIRSequences";
            this.gridEXIRSequences.Size = new System.Drawing.Size(400, 529);
            this.gridEXIRSequences.TabIndex = 12;
            this.gridEXIRSequences.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridEXIRSequences_RowDoubleClick);
            this.gridEXIRSequences.SelectionChanged += new EventHandler(this.gridEXIRSequences_SelectionChanged);
            this.gridEXIRSequences.KeyDown += new KeyEventHandler(this.gridEXIRSequences_KeyDown);
            // 
            // tableLayoutPanelCenter
            // 
            this.tableLayoutPanelCenter.BackColor = System.Drawing.Color.LightGray;
            this.tableLayoutPanelCenter.ColumnCount = 1;
            this.tableLayoutPanelCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tableLayoutPanelCenter.Controls.Add(this.buttonCreateNewIRScenario, 0, 2);
            this.tableLayoutPanelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCenter.Location = new System.Drawing.Point(400, 60);
            this.tableLayoutPanelCenter.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelCenter.Name = "tableLayoutPanelCenter";
            this.tableLayoutPanelCenter.RowCount = 5;
            this.tableLayoutPanelCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelCenter.Size = new System.Drawing.Size(34, 529);
            this.tableLayoutPanelCenter.TabIndex = 2;
            // 
            // buttonCreateNewIRScenario
            // 
            this.buttonCreateNewIRScenario.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonCreateNewIRScenario.Image = ((System.Drawing.Image)(resources.GetObject("buttonCreateNewIRScenario.Image")));
            this.buttonCreateNewIRScenario.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.buttonCreateNewIRScenario.Location = new System.Drawing.Point(1, 248);
            this.buttonCreateNewIRScenario.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.buttonCreateNewIRScenario.Name = "buttonCreateNewIRScenario";
            this.buttonCreateNewIRScenario.ShowFocusRectangle = false;
            this.buttonCreateNewIRScenario.Size = new System.Drawing.Size(32, 32);
            this.buttonCreateNewIRScenario.TabIndex = 11;
            this.buttonCreateNewIRScenario.Click += new System.EventHandler(this.buttonCreateNewIRScenario_Click);
            // 
            // tableLayoutPanelSeqences
            // 
            this.tableLayoutPanelSeqences.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanelSeqences.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanelSeqences.ColumnCount = 1;
            this.tableLayoutPanelSeqences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSeqences.Controls.Add(this.panelCommands, 0, 1);
            this.tableLayoutPanelSeqences.Controls.Add(this.panelGrid, 0, 0);
            this.tableLayoutPanelSeqences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSeqences.Location = new System.Drawing.Point(434, 60);
            this.tableLayoutPanelSeqences.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelSeqences.Name = "tableLayoutPanelSeqences";
            this.tableLayoutPanelSeqences.RowCount = 2;
            this.tableLayoutPanelSeqences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSeqences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelSeqences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelSeqences.Size = new System.Drawing.Size(312, 529);
            this.tableLayoutPanelSeqences.TabIndex = 13;
            // 
            // panelCommands
            // 
            this.panelCommands.AutoSize = true;
            this.panelCommands.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelCommands.BackColor = System.Drawing.Color.LightGray;
            this.panelCommands.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelCommands.Controls.Add(this.buttonModifyIRScenario);
            this.panelCommands.Controls.Add(this.buttonRemoveIRScenario);
            this.panelCommands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCommands.Location = new System.Drawing.Point(1, 478);
            this.panelCommands.Margin = new System.Windows.Forms.Padding(0);
            this.panelCommands.Name = "panelCommands";
            this.panelCommands.Size = new System.Drawing.Size(310, 50);
            this.panelCommands.TabIndex = 34;
            // 
            // buttonModifyIRScenario
            // 
            this.buttonModifyIRScenario.Image = ((System.Drawing.Image)(resources.GetObject("buttonModifyIRScenario.Image")));
            this.buttonModifyIRScenario.Location = new System.Drawing.Point(56, 9);
            this.buttonModifyIRScenario.Margin = new System.Windows.Forms.Padding(5);
            this.buttonModifyIRScenario.Name = "buttonModifyIRScenario";
            this.buttonModifyIRScenario.Size = new System.Drawing.Size(32, 32);
            this.buttonModifyIRScenario.TabIndex = 29;
            this.buttonModifyIRScenario.Text = " ";
            this.buttonModifyIRScenario.UseVisualStyleBackColor = true;
            this.buttonModifyIRScenario.Click += new System.EventHandler(this.buttonModifyIRScenario_Click);
            // 
            // buttonRemoveIRScenario
            // 
            this.buttonRemoveIRScenario.Image = ((System.Drawing.Image)(resources.GetObject("buttonRemoveIRScenario.Image")));
            this.buttonRemoveIRScenario.Location = new System.Drawing.Point(14, 9);
            this.buttonRemoveIRScenario.Margin = new System.Windows.Forms.Padding(5);
            this.buttonRemoveIRScenario.Name = "buttonRemoveIRScenario";
            this.buttonRemoveIRScenario.Size = new System.Drawing.Size(32, 32);
            this.buttonRemoveIRScenario.TabIndex = 28;
            this.buttonRemoveIRScenario.Text = " ";
            this.buttonRemoveIRScenario.UseVisualStyleBackColor = true;
            this.buttonRemoveIRScenario.Click += new System.EventHandler(this.buttonRemoveIRScenario_Click);
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.gridEXIRScenarios);
            this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid.Location = new System.Drawing.Point(1, 1);
            this.panelGrid.Margin = new System.Windows.Forms.Padding(0);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(310, 476);
            this.panelGrid.TabIndex = 36;
            // 
            // gridEXIRScenarios
            // 
            this.gridEXIRScenarios.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEXIRScenarios.BackColor = System.Drawing.Color.WhiteSmoke;
            gridEXIRScenarios.BackgroundImageDrawMode = BackgroundImageDrawMode.CenterTopToRightTop;
            this.gridEXIRScenarios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEXIRScenarios.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEXIRScenarios.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridEXIRScenarios.Location = new System.Drawing.Point(0, 0);
            this.gridEXIRScenarios.Margin = new System.Windows.Forms.Padding(0);
            this.gridEXIRScenarios.Name = "gridEXIRScenarios";
            this.gridEXIRScenarios.Size = new System.Drawing.Size(310, 476);
            this.gridEXIRScenarios.TabIndex = 37;
            this.gridEXIRScenarios.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridEXIRScenarios_FormattingRow);
            this.gridEXIRScenarios.SelectionChanged += new EventHandler(this.gridEXIRScenarios_SelectionChanged);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panelHeader.BackgroundImage = ConfGraphics.bckg1_v_png;
            this.panelHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanelMain.SetColumnSpan(this.panelHeader, 3);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(746, 25);
            this.panelHeader.TabIndex = 14;
            this.panelHeader.Tag = "standardForm/panelHeader";
            // 
            // IRScenariosComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelIRBackground);
            this.Name = "IRScenariosComponent";
            this.Size = new System.Drawing.Size(746, 589);
            this.panelIRBackground.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXIRSequences)).EndInit();
            this.tableLayoutPanelCenter.ResumeLayout(false);
            this.tableLayoutPanelSeqences.ResumeLayout(false);
            this.tableLayoutPanelSeqences.PerformLayout();
            this.panelCommands.ResumeLayout(false);
            this.panelGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEXIRScenarios)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Windows Form Designer generated code
    }
}

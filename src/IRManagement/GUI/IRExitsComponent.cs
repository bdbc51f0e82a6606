/*
 * Lets the user move IR commands between the TX1 and TX2 exits using two grids. The full command
 * list is read once from IRCommandDAO when the control is created. LoadIRCommandsIntoExitsManager
 * splits it by GetExit into one list per exit and binds each list to its grid. The sorting button,
 * or a row double-click, takes the selection from exactly one grid and looks up each command by
 * Id. It sets each one's exit to the opposite exit, rebuilds both grids and raises
 * ProjectModified. Entering a grid clears the other grid's selection, and SaveConf persists the
 * data through the DAO.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalraVia.Core;
using CalraVia.Core.Exceptions;
using CalraVia.Core.Resources;
using calravia.TiIntMM.IRManagement.Model;
using calravia.TiIntMM.IRManagement.DAL;
using calravia.TiIntMM.Managers;
using Janus.Windows.GridEX;

namespace calravia.TiIntMM.IRManagement.GUI
{
    public partial class IRExitsComponent : UserControl
    {
        /// <summary>
        /// Raised after every move with null event args, so subscribers must not read them.
        /// </summary>
        public event ProjectModifiedEventHandler ProjectModified;

        /// <summary>
        /// Filled by the field initializer before the constructor body runs and never reloaded
        /// afterwards; both per-exit lists are rebuilt from it on every refresh.
        /// </summary>
        private readonly List<IRCommandFull> _irCmdList = IRCommandDAO.GetData(true);
        /// <summary>
        /// Data source of gridEXExit1; replaced by a fresh list on each reload rather than cleared,
        /// and the TX2 list below is handled the same way for gridEXExit2.
        /// </summary>
        private List<IRCommandFull> _irCmdTX1List = new List<IRCommandFull>();
        private List<IRCommandFull> _irCmdTX2List = new List<IRCommandFull>();

        public IRExitsComponent()
        {
            // Must run first, because the caption and grid-binding steps write into the controls
            // it creates.
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            InitCaptions();
            InitControls();
            // Applied last so the theme sees the final captions and the bound, formatted grids.
            GenericUtility.ThemeParser.ApplyTheme(this);
        }

        private void InitCaptions()
        {
            // Hover help for the icon-only sorting button: appears after 500 ms, stays for 5 s and
            // shows even when the control's form is inactive.
            ToolTip toolTip = new ToolTip
            {
                AutoPopDelay = 5000,
                InitialDelay = 500,
                ReshowDelay = 500,
                ShowAlways = true
            };
            toolTip.SetToolTip(this.uiButtonSorting, GenericUtility.RM.GetString("ir.gui.seqManager.tooltip.addCommand"));

            // Resource strings replace the placeholder texts set in the designer.
            labelExitsTitle.Text = GenericUtility.RM.GetString("ir.gui.exitManager.tableTitle");
            labelExitTX1.Text = GenericUtility.RM.GetString("ir.gui.exitManager.tx1TableHeader");
            labelExitTX2.Text = GenericUtility.RM.GetString("ir.gui.exitManager.tx2TableHeader");
            textBoxInfo1.Text = GenericUtility.RM.GetString("ir.gui.exitManager.tx1TableInfo");
            textBoxInfo2.Text = GenericUtility.RM.GetString("ir.gui.exitManager.tx2TableInfo");
            labelComponentTitle.Text = GenericUtility.RM.GetString("ir.gui.exitManager.title");
            labelComponentSubTitile.Text = GenericUtility.RM.GetString("ir.gui.exitManager.subTitle");
        }

        private void InitControls()
        {
            LoadIRCommandsIntoExitsManager();
        }

        /// <summary>
        /// Commands whose exit is neither TX1 nor TX2 fall through the switch and appear in neither
        /// grid.
        /// </summary>
        private void LoadIRCommandsIntoExitsManager()
        {
            try
            {
                _irCmdTX1List = new List<IRCommandFull>();
                _irCmdTX2List = new List<IRCommandFull>();

                foreach (var irCmd in _irCmdList)
                {
                    switch (irCmd.GetExit())
                    {
                        case Exits.TX1: _irCmdTX1List.Add(irCmd);
                            break;
                        case Exits.TX2: _irCmdTX2List.Add(irCmd);
                            break;
                    }
                }

                // ClearStructure followed by RetrieveStructure rebuilds the grid's columns from
                // the newly bound list, so the formatting step can look columns up by property
                // name.
                gridEXExit1.ClearStructure();
                gridEXExit1.DataSource = _irCmdTX1List;
                gridEXExit1.RetrieveStructure();

                gridEXExit2.ClearStructure();
                gridEXExit2.DataSource = _irCmdTX2List;
                gridEXExit2.RetrieveStructure();

                // Must follow RetrieveStructure, since it indexes RootTable.Columns by name and
                // those columns exist only after the structure is retrieved.
                FormatGridEXTXItems();
            }
            catch (Exception)
            {
                // Any failure while splitting, binding or formatting is replaced by a BTException
                // carrying only the error code, and the original exception is not attached.
                throw new BTException((int)ErrorCodes.unableToSetGestIRCommands);
            }
        }

        /// <summary>
        /// Applies identical formatting to both grids: Id, Brand, Model and Name are shown in that
        /// order, read-only, with centred headers and left-aligned text, and every other column is
        /// hidden. It relies on the bound IRCommandFull exposing each of these property names.
        /// </summary>
        private void FormatGridEXTXItems()
        {
            #region Exit1
            //ENABLE AUTOSIZE COLUMNS
            gridEXExit1.ColumnAutoResize = true;
            //ALTERNATING COLORS
            gridEXExit1.AlternatingColors = true;
            //REMOVE GROUP BY BOX
            gridEXExit1.GroupByBoxVisible = false;
            // Overrides the 8.25 pt font set in the designer with 8 pt.
            this.gridEXExit1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            
            //VISIBLE COLUMNS
            gridEXExit1.RootTable.Columns["Id"].Visible = true;
            // ClId, the header fields, Data, Type, Duty and Frequency stay bound but hidden.
            gridEXExit1.RootTable.Columns["ClId"].Visible = false;
            gridEXExit1.RootTable.Columns["Brand"].Visible = true;
            gridEXExit1.RootTable.Columns["Model"].Visible = true;
            gridEXExit1.RootTable.Columns["Name"].Visible = true;
            gridEXExit1.RootTable.Columns["Header_Standard"].Visible = false;
            gridEXExit1.RootTable.Columns["Header_IRFile"].Visible = false;
            gridEXExit1.RootTable.Columns["Data"].Visible = false;
            gridEXExit1.RootTable.Columns["Type"].Visible = false;
            gridEXExit1.RootTable.Columns["Duty"].Visible = false;
            gridEXExit1.RootTable.Columns["Frequency"].Visible = false;

            //POSITION COLUMNS
            int colPos = 0;
            // The post-increments give Id 0, Brand 1 and Model 2; Name takes the remaining 3
            // without incrementing.
            gridEXExit1.RootTable.Columns["Id"].Position = colPos++;
            gridEXExit1.RootTable.Columns["Brand"].Position = colPos++;
            gridEXExit1.RootTable.Columns["Model"].Position = colPos++;
            gridEXExit1.RootTable.Columns["Name"].Position = colPos;

            //HEADER CAPTION
            gridEXExit1.RootTable.Columns["Id"].Caption = GenericUtility.RM.GetString("ir.gui.seqManager.gridIR.colCaption.id");
            gridEXExit1.RootTable.Columns["Brand"].Caption = GenericUtility.RM.GetString("ir.gui.seqManager.gridIR.colCaption.brand");
            gridEXExit1.RootTable.Columns["Model"].Caption = GenericUtility.RM.GetString("ir.gui.seqManager.gridIR.colCaption.model");
            gridEXExit1.RootTable.Columns["Name"].Caption = GenericUtility.RM.GetString("ir.gui.seqManager.gridIR.colCaption.name");
            
            //EDIT COLUMNS
            gridEXExit1.RootTable.Columns["Id"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
            gridEXExit1.RootTable.Columns["Brand"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
            gridEXExit1.RootTable.Columns["Model"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
            gridEXExit1.RootTable.Columns["Name"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
            
            //HEADER ALIGMENT
            gridEXExit1.RootTable.Columns["Id"].HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridEXExit1.RootTable.Columns["Brand"].HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridEXExit1.RootTable.Columns["Model"].HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridEXExit1.RootTable.Columns["Name"].HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;

            //TEXT ALIGMENT
            gridEXExit1.RootTable.Columns["Id"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            gridEXExit1.RootTable.Columns["Brand"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            gridEXExit1.RootTable.Columns["Model"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            gridEXExit1.RootTable.Columns["Name"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;

            //COLUMNS WIDTH
            gridEXExit1.RootTable.Columns["Id"].Width = 25;
            gridEXExit1.RootTable.Columns["Brand"].Width = 60;
            gridEXExit1.RootTable.Columns["Model"].Width = 60;
            // Id, Brand and Model get fixed widths of 25, 60 and 60, while Name is sized to its
            // content.
            gridEXExit1.RootTable.Columns["Name"].AutoSize();
            #endregion

            #region Exit2

            //ENABLE AUTOSIZE COLUMNS
            gridEXExit2.ColumnAutoResize = true;
            //ALTERNATING COLORS
            gridEXExit2.AlternatingColors = true;
            //REMOVE GROUP BY BOX
            gridEXExit2.GroupByBoxVisible = false;
            this.gridEXExit2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            
            //VISIBLE COLUMNS
            gridEXExit2.RootTable.Columns["Id"].Visible = true;
            // Same hidden set as gridEXExit1, so the two grids stay aligned.
            gridEXExit2.RootTable.Columns["ClId"].Visible = false;
            gridEXExit2.RootTable.Columns["Brand"].Visible = true;
            gridEXExit2.RootTable.Columns["Model"].Visible = true;
            gridEXExit2.RootTable.Columns["Name"].Visible = true;
            gridEXExit2.RootTable.Columns["Header_Standard"].Visible = false;
            gridEXExit2.RootTable.Columns["Header_IRFile"].Visible = false;
            gridEXExit2.RootTable.Columns["Data"].Visible = false;
            gridEXExit2.RootTable.Columns["Type"].Visible = false;
            gridEXExit2.RootTable.Columns["Duty"].Visible = false;
            gridEXExit2.RootTable.Columns["Frequency"].Visible = false;

            //POSITION COLUMNS
            colPos = 0;
            // colPos is reset to 0 so this grid gets the same order as gridEXExit1.
            gridEXExit2.RootTable.Columns["Id"].Position = colPos++;
            gridEXExit2.RootTable.Columns["Brand"].Position = colPos++;
            gridEXExit2.RootTable.Columns["Model"].Position = colPos++;
            gridEXExit2.RootTable.Columns["Name"].Position = colPos;

            //HEADER CAPTION
            gridEXExit2.RootTable.Columns["Id"].Caption = GenericUtility.RM.GetString("ir.gui.seqManager.gridIR.colCaption.id");
            gridEXExit2.RootTable.Columns["Brand"].Caption = GenericUtility.RM.GetString("ir.gui.seqManager.gridIR.colCaption.brand");
            gridEXExit2.RootTable.Columns["Model"].Caption = GenericUtility.RM.GetString("ir.gui.seqManager.gridIR.colCaption.model");
            gridEXExit2.RootTable.Columns["Name"].Caption = GenericUtility.RM.GetString("ir.gui.seqManager.gridIR.colCaption.name");
            
            //EDIT COLUMNS
            gridEXExit2.RootTable.Columns["Id"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
            gridEXExit2.RootTable.Columns["Brand"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
            gridEXExit2.RootTable.Columns["Model"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
            gridEXExit2.RootTable.Columns["Name"].EditType = Janus.Windows.GridEX.EditType.NoEdit;
            
            //HEADER ALIGMENT
            gridEXExit2.RootTable.Columns["Id"].HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridEXExit2.RootTable.Columns["Brand"].HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridEXExit2.RootTable.Columns["Model"].HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridEXExit2.RootTable.Columns["Name"].HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;

            //TEXT ALIGMENT
            gridEXExit2.RootTable.Columns["Id"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            gridEXExit2.RootTable.Columns["Brand"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            gridEXExit2.RootTable.Columns["Model"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            gridEXExit2.RootTable.Columns["Name"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;

            //COLUMNS WIDTH
            gridEXExit2.RootTable.Columns["Id"].Width = 25;
            gridEXExit2.RootTable.Columns["Brand"].Width = 60;
            gridEXExit2.RootTable.Columns["Model"].Width = 60;
            gridEXExit2.RootTable.Columns["Name"].AutoSize();
            #endregion
        }

        /// <summary>
        /// Moves do not call any DAO save themselves; the data is written only through
        /// IRCommandDAO.SaveData here.
        /// </summary>
        internal void SaveConf()
        {
            IRCommandDAO.SaveData();
        }

        /// <summary>
        /// Always reports the step as valid; both out lists are set to null rather than empty, so
        /// callers must handle null.
        /// </summary>
        internal bool IsStepValid(object sender, out List<string> projectErrors, out List<string> projectWarnings, bool showWarnings)
        {
            projectErrors = null;
            projectWarnings = null;
            return true;
        }

        private void uiButtonSorting_Click(object sender, EventArgs e)
        {
            // With nothing selected in either grid, it returns before any reload or
            // ProjectModified event.
            if ((gridEXExit1.SelectedItems == null || gridEXExit1.SelectedItems.Count == 0)
                && (gridEXExit2.SelectedItems == null || gridEXExit2.SelectedItems.Count == 0))
                return;

            try
            {
                // Handles the TX1-to-TX2 move; if both grids have selections, neither branch runs,
                // yet the grids are still reloaded and ProjectModified is still raised.
                if (gridEXExit1.SelectedItems.Count != 0 && gridEXExit2.SelectedItems.Count == 0)
                {
                    List<IRCommandFull> _irCmdTX2ListTemp = new List<IRCommandFull>();
                    foreach (GridEXSelectedItem selectedRow in gridEXExit1.SelectedItems)
                    {
                        GridEXRow gridRow = selectedRow.GetRow();
                        // The Id is taken from the cell's text and parsed, then the command is
                        // fetched from the DAO by that Id rather than from the bound row object.
                        int _id = int.Parse(gridRow.Cells["Id"].Value.ToString());
                        IRCommandFull itemsToMove = IRCommandDAO.GetCommandByID(_id);                        
                        _irCmdTX2ListTemp.Add(itemsToMove);
                    }
                    // Exits are changed only after the whole selection has been enumerated, so the
                    // selection is not altered mid-loop.
                    foreach (IRCommandFull itemToMove in _irCmdTX2ListTemp)
                    {
                        itemToMove.SetExit(Exits.TX2);
                    }
                }
                else if (gridEXExit2.SelectedItems.Count != 0 && gridEXExit1.SelectedItems.Count == 0)
                {
                    List<IRCommandFull> _irCmdTX1ListTemp = new List<IRCommandFull>();
                    foreach (GridEXSelectedItem selectedRow in gridEXExit2.SelectedItems)
                    {
                        GridEXRow gridRow = selectedRow.GetRow();
                        int _id = int.Parse(gridRow.Cells["Id"].Value.ToString());
                        IRCommandFull itemsToMove = IRCommandDAO.GetCommandByID(_id);
                        _irCmdTX1ListTemp.Add(itemsToMove);
                    }
                    foreach (IRCommandFull itemToMove in _irCmdTX1ListTemp)
                    {
                        itemToMove.SetExit(Exits.TX1);
                    }
                }
                // Order matters: the grids are rebuilt, stale selections are cleared, and only
                // then are listeners notified.
                LoadIRCommandsIntoExitsManager();
                gridEXExit1.SelectedItems.Clear();
                gridEXExit2.SelectedItems.Clear();
                if (ProjectModified != null)
                    ProjectModified(this, null);
            }
            catch (Exception ex)
            {
                ManageException(ex);
            }
        }

        /// <summary>
        /// Entering one grid clears the other grid's selection, so the click handler normally sees
        /// a selection in one grid only and picks a branch.
        /// </summary>
        private void gridEXExit1_Enter(object sender, EventArgs e)
        {
            gridEXExit2.SelectedItems.Clear();
        }

        private void gridEXExit2_Enter(object sender, EventArgs e)
        {
            gridEXExit1.SelectedItems.Clear();
        }

        private void gridEXExit_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // A double-click acts like the sorting button; the null sender and args are safe
            // because the click handler never reads them.
            uiButtonSorting_Click(null, null);
        }

        private void ManageException(Exception ex)
        {
            // Maps the exception to a localized message through ErrorCodes and shows it in a modal
            // error box; the exception is not rethrown, so the move simply stops.
            string strError = CalraVia.Core.Resources.ErrorManager.GetErrorMessage(ex, GenericUtility.RM,typeof(ErrorCodes));
            MessageBox.Show(strError, GenericUtility.RM.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

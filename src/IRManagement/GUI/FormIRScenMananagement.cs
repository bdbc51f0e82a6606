/*
 * Dialog for creating or editing an IR scenario. The user picks a type (plain or scheduled), a
 * name, an automation address, a button number and an optional multimedia context with a diffusion
 * setting. Control event handlers copy each choice into the _current* fields as it changes. In
 * edit mode the Load handler fills those fields and the controls by parsing the existing
 * scenario's OPEN string. OK (or Enter) runs Validate over the fields and closes with Cancelled
 * false, and GetScenario then rebuilds an IRScenario and its OPEN command from the same fields.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using Janus.Windows.EditControls;
using DevComponents.DotNetBar;
using CalraVia.Core;
using CalraVia.Core.Exceptions;
using CalraVia.Core.Validation;
using CalraVia.Core.Validation.NodeListValidation;
using CalraVia.GUI.CommonComponents.Plugins.AutomationAddress;
using calravia.TiIntMM.IRManagement.Model;
using CalraVia.Core.Parsers.OPEN;
using CalraVia.GUI.Plugins.Common;

namespace calravia.TiIntMM.IRManagement.GUI {
    public partial class FormIRScenMananagement : Office2007Form {

        #region enum

        /// <summary>
        /// Selects the mode. Load reads the existing scenario only for edit. GetScenario takes the
        /// sequence id from the linked sequence for create and from the edited scenario for edit;
        /// undefined takes neither branch.
        /// </summary>
        public enum Action {
            undefined = -1,
            edit,
            create
        }

        #endregion

        #region private

        private NodeStatus _dialogStatus = new NodeStatus();
        /// <summary>
        /// Working copies of the user's choices, kept current by the control handlers and read by
        /// Validate and GetScenario. Each starts empty, so Validate rejects the form until the
        /// matching control has set it.
        /// </summary>
        private string _currentButtonValue = String.Empty;
        private string _currentCtxValue = String.Empty;
        private string _currentSCSAddrValue = String.Empty;
        private string _currentCtxName = String.Empty;
        private string _currentDiff = String.Empty;

        /// <summary>
        /// -1 marks a new scenario; Load copies the stored id only in edit mode, and GetScenario
        /// passes it through.
        /// </summary>
        private int _currentScenID = -1;

        private Control _parentControl;
        private IRScenarios _configuredScenarios;
        private IRScenario _currentScenario;

        private Action _act = Action.undefined;
        /// <summary>
        /// Filled by GetSCSAddress through its out parameter; true means the address picker was
        /// dismissed, which buttonEditAddress_Click uses to keep the previous address.
        /// </summary>
        private bool Cancel;

        /// <summary>
        /// Set from the type combo, or in edit mode from the WHO of the stored OPEN string. It
        /// decides the button count (16 or 99), the command number written by GetScenario and
        /// whether the button is zero-padded.
        /// </summary>
        private IRType _irType;

        /// <summary>
        /// Supplies IDSeq only when a scenario is created.
        /// </summary>
        private Sequence _sequenceToLink;

        private OpenParser parser = new OpenParser();
        private CalraVia.GUI.CommonComponents.Plugins.AutomationAddress.AutomationAddressUtility automationAddressParser =
            new CalraVia.GUI.CommonComponents.Plugins.AutomationAddress.AutomationAddressUtility(GenericUtility.Lang, false, 0, default(AddressType), true, false);

        private List<string> _locRegExps = new List<string>();

        #endregion

        #region Public Properties

        public NodeStatus DialogStatus {
            get { return _dialogStatus; }
            set { _dialogStatus = value; }
        }

        #endregion

        #region public

        /// <summary>
        /// Leaves the action undefined and the parent control and scenario null, so Load takes the
        /// create branch and GetScenario sets no sequence id.
        /// </summary>
        public FormIRScenMananagement(List<String> locRegexps) {
            _locRegExps = locRegexps;
            InitializeComponent();
            // Must follow InitializeComponent, which creates the combos. Setting each combo's
            // SelectedIndex raises its SelectedIndexChanged handler, which seeds _irType,
            // _currentButtonValue and _currentDiff.
            InitializeCombos();
            ApplyTemplate();
        }

        private void ApplyTemplate() {
            GenericUtility.ThemeParser.ApplyTheme(this);
        }

        /// <summary>
        /// Called from Load. The default name it writes into the name box raises TextChanged, so
        /// _currentCtxName starts with that text instead of empty.
        /// </summary>
        private void InitCaptions() {
            Text = GenericUtility.RM.GetString("ir.gui.irScenManager.form.title");
            groupBox.Text = GenericUtility.RM.GetString("ir.gui.irScenManager.form.title");
            textBoxScenarioName.Text = GenericUtility.RM.GetString("ir.gui.irScenManager.form.textBoxScenarioDefaultName");
            textBoxInfo.Text = GenericUtility.RM.GetString("ir.gui.irScenManager.form.textBoxInfo.text");
            buttonCancel.Text = GenericUtility.RM.GetString("ir.gui.irScenManager.form.buttonCancel.text");
            buttonOk.Text = GenericUtility.RM.GetString("ir.gui.irScenManager.form.buttonOk.text");
            labelName.Text = GenericUtility.RM.GetString("ir.gui.irScenManager.form.buttonName.text");
            labelAddress.Text = GenericUtility.RM.GetString("ir.gui.irScenManager.form.buttonAddress.text");
            labelButton.Text = GenericUtility.RM.GetString("ir.gui.irScenManager.form.buttonButton.text");
            labeDiff.Text = GenericUtility.RM.GetString("ir.gui.irScenManager.form.buttonDiff.text");
            checkBoxContext.Text = GenericUtility.RM.GetString("ir.gui.irScenManager.form.buttonContext.text");
        }

        #region Constructors

        public FormIRScenMananagement(Control parentControl, Action act, IRScenario currentScenario, Sequence seqToLink) {
            _act = act;
            _parentControl = parentControl;
            _currentScenario = currentScenario;
            _sequenceToLink = seqToLink;
            InitializeComponent();
            InitializeCombos();
            ApplyTemplate();
        }

        #endregion

        #region Methods

        private void InitializeCombos() {
            comboBoxType.Items.Clear();
            comboBoxType.Items.Add(GenericUtility.RM.GetString("ir.gui.irScenManager.form.textBoxScenarioDefaultName"));
            comboBoxType.Items.Add(GenericUtility.RM.GetString("ir.gui.irScenManager.form.schedScen"));
            // Raises comboBoxType_SelectedIndexChanged, which sets _irType from index 0 and builds
            // the button list.
            comboBoxType.SelectedIndex = 0;

            InitComboBoxButton();

            comboBoxDiff.Items.Clear();
            // Ten choices with values "0" to "9"; each item's index equals its value, which Load
            // relies on when it selects the stored Diff with int.Parse.
            for (var i = 0; i <= 9; i++) {
                comboBoxDiff.Items.Add(new ButtonItem(GenericUtility.RM.GetString("ir.gui.irScenManager.form.diff", i), i.ToString()));
            }
            comboBoxDiff.SelectedIndex = 0;
        }

        private void InitComboBoxButton() {
            comboBoxButtons.Items.Clear();
            // A plain scenario offers buttons 1 to 16 and a scheduled one 1 to 99; each value is
            // the button number as text, so index 6 carries "7".
            var internalButtonNumb = (_irType == IRType.scenario) ? 16 : 99;
            for (var i = 1; i <= internalButtonNumb; i++) {
                comboBoxButtons.Items.Add(new ButtonItem(GenericUtility.RM.GetString("ir.gui.irScenManager.form.button", i), i.ToString()));
            }
            comboBoxButtons.SelectedIndex = 0;
        }

        /// <summary>
        /// Each empty field throws a plain Exception, reported with the generic input-error text.
        /// Only a name rejected by CheckGenericDescription throws BTException, whose own message is
        /// shown instead. Either way an error box appears and false keeps the dialog open.
        /// </summary>
        private bool Validate() {
            try {
                if (String.IsNullOrEmpty(_currentCtxName))
                    throw new Exception();
                if (String.IsNullOrEmpty(_currentButtonValue))
                    throw new Exception();
                if (String.IsNullOrEmpty(_currentCtxValue))
                    throw new Exception();
                if (String.IsNullOrEmpty(_currentSCSAddrValue))
                    throw new Exception();
                if (String.IsNullOrEmpty(_currentDiff))
                    throw new Exception();
                if (!Validator.CheckGenericDescription(_currentCtxName))
                    throw new BTException(GenericUtility.RM.GetString("ir.gui.irScenManager.form.descNotValid"));
            } catch (Exception ex) {
                string msgtxt = GenericUtility.RM.GetString("ir.gui.irScenManager.form.inputerr");
                if (ex is BTException)
                    msgtxt = ex.Message;
                MessageBox.Show(_parentControl, msgtxt, GenericUtility.RM.GetString("error"), MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        #endregion

        #endregion

        #region properties

        private string _value = string.Empty;

        public string Value {
            get { return _value; }
            set { _value = value; }
        }

        // Only the OK button clears it, so closing the window any other way counts as a cancel.
        private bool _cancel = true;

        public bool Cancelled {
            get { return _cancel; }
        }

        #endregion

        #region Control events

        private void buttonCancel_Click(object sender, EventArgs e) {
            _cancel = true;
            Close();
        }

        /// <summary>
        /// Closes only after Validate passes; this is the only place that makes Cancelled read
        /// false.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e) {
            if (!Validate())
                return;
            _cancel = false;
            Close();
        }

        private void panelBackground_Paint(object sender, PaintEventArgs e) {
        }

        /// <summary>
        /// Order matters here: choosing the type rebuilds the button list and resets its selection,
        /// so the button index must be set after the type.
        /// </summary>
        private void FormIRScenMananagement_Load(object sender, EventArgs e) {
            InitCaptions();
            if (_act == Action.edit) {
                var whoParser = new OpenParser();
                whoParser.Parse(_currentScenario.Open);
                var ircommand = whoParser.GetWHO();
                // WHO Scenarios means a plain scenario; any other WHO is treated as scheduled.
                if (ircommand == OpenParser.WHO.Scenarios) {
                    _irType = IRType.scenario;
                    comboBoxType.SelectedIndex = 0;
                }
                else {
                    _irType = IRType.scheduledScenario;
                    comboBoxType.SelectedIndex = 1;
                }
                _currentDiff = _currentScenario.Diff;
                // Diff must be a digit string "0" to "9" to map onto an index.
                comboBoxDiff.SelectedIndex = int.Parse(_currentDiff); 
                _currentCtxName = _currentScenario.Name;
                textBoxScenarioName.Text = _currentCtxName;
                parser.Parse(_currentScenario.Open);
                _currentSCSAddrValue = parser.GetWHERE();
                String auxValue;
                string automationAddressDesc = String.Empty;
                // Non-interactive: the picker is not shown; the call only turns the stored address
                // into the description shown in the read-only box.
                GetSCSAddress(_currentSCSAddrValue, false, out auxValue,out automationAddressDesc, out Cancel);
                textBoxAddress.Text = automationAddressDesc;
                var auxBtn = parser.GetWHAT();
                // WHAT holds the 1-based button number: "07" parses to 7 and selects index 6.
                comboBoxButtons.SelectedIndex = int.Parse(auxBtn) - 1;
                _currentCtxValue = _currentScenario.Ctx;
                // A change of state raises checkBoxContext_CheckedChanged, which rewrites
                // _currentCtxValue from the box and enables or disables the diffusion combo.
                checkBoxContext.Checked = _currentCtxValue != "none";
                _currentScenID = _currentScenario.Id;
            }
            else {
                // No address yet, so _currentSCSAddrValue stays empty and Validate fails until one
                // is picked. The context starts as "none", matching the unchecked box.
                textBoxAddress.Text = GenericUtility.RM.GetString("ir.gui.irScenManager.form.noAddressInserted");
                _currentCtxValue = "none";
            }
        }

        private void FormIRScenMananagement_KeyPress(object sender, KeyPressEventArgs e) {
            // With KeyPreview on, Enter anywhere in the form acts as OK, validation included.
            if (e.KeyChar == '\r')
                buttonOk_Click(null, null);
        }

        private void buttonEditAddress_Click(object sender, EventArgs e) {
            String auxValue;
            string automationAddressDesc = String.Empty;
            // On cancel the previous address and description are kept.
            GetSCSAddress(_currentSCSAddrValue, true, out auxValue, out automationAddressDesc, out Cancel);
            
            if (!Cancel) {
                textBoxAddress.Text = automationAddressDesc;
                _currentSCSAddrValue = auxValue;
            }
        }

        /// <summary>
        /// Loads the value into the shared address utility as a one-item list. When interactive,
        /// its picker is shown, and a Cancel response returns with empty value and description and
        /// Cancel true. Otherwise the description and first value are read back.
        /// </summary>
        private void GetSCSAddress(String val, Boolean interactive, out String value, out String desc, out Boolean Cancel) {
            Cancel = false;
            value = String.Empty;
            desc = String.Empty;
            ArrayList list = new ArrayList();
            list.Add(val);
            automationAddressParser.SetValues(list);
            if (interactive)
            {
                automationAddressParser.Show();
                if (automationAddressParser.GetResponse() == CalraVia.GUI.Plugins.Common.Response.Cancel)
                {
                    Cancel = true;
                    return;
                }
            }
            desc = automationAddressParser.GetDescription();
            value = automationAddressParser.GetValues()[0].ToString();            
        }

        private void comboBoxButtons_SelectedIndexChanged(object sender, EventArgs e) {
            _currentButtonValue = (comboBoxButtons.SelectedItem as ButtonItem).GetValue();
        }

        /// <summary>
        /// Builds a new IRScenario from the working fields rather than changing the passed one. For
        /// a scheduled scenario the button is padded to two digits, so button 7 with the format
        /// *{0}*{1}*{2}## supplies 15, 07 and the address; a plain scenario supplies 0 and 7. The
        /// padded value is written back into _currentButtonValue.
        /// </summary>
        internal IRScenario GetScenario() {
            var IrScenario = new IRScenario();
            IrScenario.Id = _currentScenID;
            IrScenario.Ctx = _currentCtxValue;
            switch (_act) {
                case Action.create:
                    IrScenario.IDSeq = _sequenceToLink.Id;
                    break;
                case Action.edit:
                    IrScenario.IDSeq = _currentScenario.IDSeq;
                    break;
            }
            var ircommand = (_irType == IRType.scenario) ? "0" : "15";

            switch (_irType) {
                case IRType.scenario:
                    break;
                case IRType.scheduledScenario:
                    _currentButtonValue = _currentButtonValue.PadLeft(2, '0');
                    break;
            }
            IrScenario.Open = OpenParser.BuildOPEN("*{0}*{1}*{2}##", ircommand, _currentButtonValue, _currentSCSAddrValue);
            IrScenario.Name = textBoxScenarioName.Text;
            IrScenario.Diff = _currentDiff;
            return IrScenario;
        }

        private void textBoxScenarioName_TextChanged(object sender, EventArgs e) {
            _currentCtxName = textBoxScenarioName.Text;
        }

        private void checkBoxContext_CheckedChanged(object sender, EventArgs e) {
            // The context is either "multimedia" or "none". The diffusion choice is editable only
            // while it is checked, though _currentDiff is saved either way.
            _currentCtxValue = (checkBoxContext.Checked ? "multimedia" : "none");
            if (checkBoxContext.Checked) {
                comboBoxDiff.Enabled = true;
                return;
            }
            comboBoxDiff.Enabled = false;
        }

        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e) {
            // The combo index is parsed as the numeric IRType value, so the item order (plain
            // first, scheduled second) must match the enum. The button list is then rebuilt for
            // the new count and reset to button 1.
            _irType = (IRType) Enum.Parse(typeof (IRType), comboBoxType.SelectedIndex.ToString());
            InitComboBoxButton();
        }

        private void comboBoxDiff_SelectedIndexChanged(object sender, EventArgs e) {
            _currentDiff = (comboBoxDiff.SelectedItem as ButtonItem).GetValue();
        }
        #endregion

    }
}

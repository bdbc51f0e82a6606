/*
 * Dialog where the user picks a working mode, with or without IR. The constructor builds the
 * controls, loads localized captions, presets the radio buttons from the context and the current
 * mode, then applies the theme. The end button maps the checked radio button to a WorkingMode,
 * stores it and closes with OK, and the caller then reads it through GetWorkingMode. Cancel closes
 * without touching the stored mode.
 */
using System;
using System.Windows.Forms;
using calravia.TiIntMM.Managers;

namespace calravia.TiIntMM
{
    public partial class WorkingModeForm : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Stays undefined, the enum's default value, until the end button is clicked with
        /// radioButton1 or radioButton2 checked.
        /// </summary>
        private WorkingMode _workingMode;


        public WorkingModeForm(WorkingModeContext context, WorkingMode workingMode)
        {
            // Must run first, so the controls exist before the captions and check states below are
            // set on them.
            InitializeComponent();
            InitializeTags();
            InitCaptions();
            // The previous mode matters only after a project load; any other context starts on
            // radioButton1.
            if (context == WorkingModeContext.afterLoad)
            {
                switch (workingMode)
                {
                    // A loaded project that already uses IR is shown as such, and every option is
                    // disabled so the user cannot switch it back.
                    case WorkingMode.withIR:
                        radioButton2.Checked = true;
                        radioButton1.Enabled = false;
                        radioButton2.Enabled = false;
                        radioButton3.Enabled = false;
                        break;
                    case WorkingMode.withoutIR:
                    // undefined is handled like withoutIR; the user may still choose IR, but
                    // radioButton3 stays disabled.
                    case WorkingMode.undefined:
                        radioButton1.Checked = true;
                        radioButton1.Enabled = true;
                        radioButton2.Enabled = true;
                        radioButton3.Enabled = false;
                        break;
                    // WithVideoDistribution lands here and keeps the designer defaults:
                    // radioButton1 checked and no button disabled.
                    default:
                        break;
                }
            }
            else
            {
                radioButton1.Checked = true;
            }
            GenericUtility.ThemeParser.ApplyTheme(this);
        }

        #region Private methods

        private void InitializeTags()
        {
            // Replaces the designer's plugInForm tag with the standardForm one before ApplyTheme
            // runs in the constructor.
            Tag = "standardForm/mainOffice2007Form";
        }

        private void InitCaptions()
        {
            // Each caption comes from the resource manager and replaces the designer's $
            // placeholder text.
            Text = GenericUtility.RM.GetString("tiintmm.workingModeForm.title");
            labelHeader.Text = GenericUtility.RM.GetString("tiintmm.workingModeForm.header.text");
            uiGroupBox.Text = GenericUtility.RM.GetString("tiintmm.workingModeForm.groupBox.text");
            radioButton1.Text = GenericUtility.RM.GetString("tiintmm.workingModeForm.radioButton1.text");
            textBoxInfo1.Text = GenericUtility.RM.GetString("tiintmm.workingModeForm.textBoxInfo1.text");
            radioButton2.Text = GenericUtility.RM.GetString("tiintmm.workingModeForm.radioButton2.text");
            textBoxInfo2.Text = GenericUtility.RM.GetString("tiintmm.workingModeForm.textBoxInfo2.text");
            radioButton3.Text = GenericUtility.RM.GetString("tiintmm.workingModeForm.radioButton3.text");
            textBoxInfo3.Text = GenericUtility.RM.GetString("tiintmm.workingModeForm.textBoxInfo3.text");
            uiButtonEnd.Text = GenericUtility.RM.GetString("tiintmm.workingModeForm.buttonOk.text");
            uiButtonCancel.Text = GenericUtility.RM.GetString("tiintmm.workingModeForm.buttonCancel.text");
        }
        #endregion

        #region Internal methods

        internal WorkingMode GetWorkingMode()
        {
            return _workingMode;
        }

        #endregion

        #region Event handlers

        private void uiButtonEnd_Click(object sender, EventArgs e)
        {
            // If radioButton3 is checked, neither branch runs and _workingMode keeps its previous
            // value.
            if (radioButton1.Checked)
            {
                _workingMode = WorkingMode.withoutIR;
            }
            else if (radioButton2.Checked)
            {
                _workingMode = WorkingMode.withIR;
            }
            // An OK result tells the caller that GetWorkingMode now returns the user's choice.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void uiButtonCancel_Click(object sender, EventArgs e)
        {
            // _workingMode is left as it was, so callers should check the dialog result before
            // reading it.
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion
    }
}

/*
 * Shows a small modal dialog for naming an IR sequence. The constructor builds the controls, loads
 * the captions from the localized string table and applies the theme. OK validates the trimmed
 * text; only a valid name clears the Cancel flag and closes the dialog with DialogResult.OK.
 * Callers can set Value before showing the dialog and read Value and Cancel afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CalraVia.Core.Validation;
using DevComponents.DotNetBar;

namespace calravia.TiIntMM.IRManagement.GUI
{
    /// <summary>
    /// Maschera per il nome di una sequenza IR. Il nome non può essere vuoto né contenere
    /// caratteri non ammessi in una descrizione.
    /// </summary>
    public class FormSequenceMananagement : Office2007Form
    {
        public enum SequenceNameAction {
            Rename,
        }

        private readonly Control _parentControl;
        private TextBox textBoxName;
        private Label labelName;
        private Janus.Windows.EditControls.UIButton buttonOk;
        private Janus.Windows.EditControls.UIButton buttonCancel;
        /// <summary>
        /// Starts true, so closing by the Cancel button, Esc or the title bar reports the dialog as
        /// cancelled.
        /// </summary>
        private bool _cancel = true;

        public FormSequenceMananagement(Control parent, SequenceNameAction action, List<string> locRegExps) {
            _parentControl = parent;
            // Must run before the caption assignments below, because it creates the label and the
            // buttons they write to.
            InitializeComponent();
            labelName.Text = GenericUtility.RM.GetString("ir.gui.seqManager.gridSeq.colCaption.name");
            Text = GenericUtility.RM.GetString("ir.gui.seqManager.tooltip.renameSequence");
            buttonOk.Text = GenericUtility.RM.GetString("ir.gui.irScenManager.form.buttonOk.text");
            buttonCancel.Text = GenericUtility.RM.GetString("ir.gui.irScenManager.form.buttonCancel.text");
            GenericUtility.ThemeParser.ApplyTheme(this);
        }

        public string Value {
            // Trimmed on read but not on write: setting "  seq1 " shows the spaces, while reading
            // it back gives "seq1".
            get { return textBoxName.Text.Trim(); }
            set { textBoxName.Text = value; }
        }

        public bool Cancel {
            get { return _cancel; }
        }

        private void InitializeComponent() {
            this.labelName = new Label();
            this.textBoxName = new TextBox();
            this.buttonOk = new Janus.Windows.EditControls.UIButton();
            this.buttonCancel = new Janus.Windows.EditControls.UIButton();
            this.SuspendLayout();
            this.labelName.Location = new Point(12, 15);
            this.labelName.Size = new Size(80, 20);
            this.textBoxName.Location = new Point(95, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new Size(250, 20);
            this.buttonOk.Location = new Point(139, 50);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(100, 25);
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(245, 50);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(100, 25);
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(360, 90);
            this.Controls.AddRange(new Control[] { this.labelName, this.textBoxName, this.buttonOk, this.buttonCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSequenceMananagement";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void buttonOk_Click(object sender, EventArgs e) {
            // The check runs on the trimmed text. On failure the error box is owned by the parent
            // control and the dialog stays open with the text kept.
            if (!Validator.CheckGenericDescription(Value)) {
                MessageBox.Show(_parentControl, GenericUtility.RM.GetString("ir.gui.irScenManager.form.descNotValid"), GenericUtility.RM.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The flag is cleared only on this path, which is reached only after the name passes
            // validation.
            _cancel = false;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

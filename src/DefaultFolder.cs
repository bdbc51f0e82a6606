#region

using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using static calravia.TiIntMM.GenericUtility;

#endregion

namespace calravia.TiIntMM
{
    /// <summary>
    ///   Maschera di scelta della cartella predefinita.
    /// </summary>
    public partial class DefaultFolder : Office2007Form
    {
        private string _filePath;

        /// <summary>
        ///   Inizializza una nuova istanza della classe <see cref="DefaultFolder" />
        /// </summary>
        public DefaultFolder(string defaultFolder)
        {
            InitializeComponent();
            InitCaptions();
            // Replaces the designer's plugInForm tags with standardForm ones before ApplyTheme
            // runs.
            InitializeTags();

            // applica tema
            ThemeParser.ApplyTheme(this);
            // The handler is attached first, so every later assignment of the path box, here or
            // from the folder browser, also copies the folder into _filePath.
            editBoxFilePath.TextChanged += editBoxFilePath_TextChanged;
            // Returns early when no folder is given or the folder no longer exists. The path box
            // and _filePath then stay empty.
            if (string.IsNullOrEmpty(defaultFolder))
            {
                return;
            }
            if (!Directory.Exists(defaultFolder))
            {
                return;
            }

            editBoxFilePath.Text = defaultFolder;
        }

        #region Init

        /// <summary>
        ///   Inizializza i label delle form
        /// </summary>
        private void InitCaptions()
        {
            Text = RM.GetString("tiintmm.defaultFolderForm.title");
            labelHeader.Text = RM.GetString("tiintmm.defaultFolderForm.header.text");
            labelPath.Text = RM.GetString("tiintmm.defaultFolderForm.labelPath.text");
            uiGroupBox.Text = RM.GetString("tiintmm.defaultFolderForm.groupBox.text");
            uiButtonEnd.Text = RM.GetString("tiintmm.defaultFolderForm.buttonOk.text");
            uiButtonCancel.Text = RM.GetString("tiintmm.defaultFolderForm.buttonCancel.text");
        }

        /// <summary>
        ///   Inizializza i tag per il form
        /// </summary>
        private void InitializeTags()
        {
            Tag = "standardForm/mainOffice2007Form";
            splitter1.Tag = "standardForm/splitter";
            panel.Tag = "standardForm/panelInfo";
            tableLayoutPanelCtrl.Tag = "standardForm/tableLayoutPanel";

            uiGroupBox.Tag = "standardForm/groupBox";
        }

        #endregion

        /// <summary>
        /// The setter writes only the field. It does not update the read-only path box.
        /// </summary>
        public string FilePath
        {
            get
            {
                return _filePath;
            }
            set
            {
                _filePath = value;
            }
        }

        private void editBoxFilePath_TextChanged(object sender, EventArgs e)
        {
            _filePath = editBoxFilePath.Text;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            //   search folder
            switch (folderBrowserDialog.ShowDialog(this))
            {
                // Only OK updates the path. Cancel or any other result leaves the current value
                // untouched.
                case DialogResult.OK:
                    break;
                case DialogResult.Cancel:
                default:
                    return;
            }

            // update file name field
            editBoxFilePath.Text = folderBrowserDialog.SelectedPath;
        }

        #region Button Method

        /// <summary>
        ///   Conferma la scelta delle impostazioni
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void uiButtonEnd_Click(object sender, EventArgs e)
        {
            // Directory.Exists returns false for a null path, so confirming with no folder chosen
            // shows the error and keeps the dialog open.
            if (!Directory.Exists(_filePath))
            {
                MessageBox.Show(RM.GetString("tiintmm.newProjectForm.err.wrongFolderName"), RM.GetString("error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //   exit
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        ///   Annulla la modifica delle impostazioni
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void uiButtonCancel_Click(object sender, EventArgs e)
        {
            //   exit
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
    }
}

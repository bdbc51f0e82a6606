/*
 * Shows a modal dialog that collects a project name and an existing folder for a new project file.
 * The constructor fills in the captions and theme and prefills the folder only when it exists. The
 * browse button replaces the folder text with the user's choice. The end button checks the name
 * with CheckProjectName, which is statically imported from GenericUtility, and then checks that
 * the folder exists. It closes with OK only when both checks pass. After OK, callers read FilePath
 * and FileName, which adds the configured extension when the name lacks it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using static calravia.TiIntMM.GenericUtility;

namespace calravia.TiIntMM
{
    /// <summary>
    ///   Maschera di creazione di un nuovo progetto: nome e cartella del file di progetto.
    /// </summary>
    public partial class NewProject : Office2007Form
    {
        /// <summary>
        /// Stored without a leading dot; FileName adds the dot itself.
        /// </summary>
        private readonly string _fileExtension;

        /// <summary>
        ///   Inizializza una nuova istanza della classe <see cref="NewProject" />
        /// </summary>
        /// <param name="context">nuovo progetto o progetto ricevuto dal dispositivo</param>
        /// <param name="defaultFolder">cartella proposta (se esiste)</param>
        /// <param name="fileExtension">estensione del file di progetto, es. "mmprj"</param>
        public NewProject(NewProjectContext context, string defaultFolder, string fileExtension)
        {
            // Has to run first, because InitCaptions and the folder prefill write to controls it
            // creates.
            InitializeComponent();
            _fileExtension = fileExtension;
            InitCaptions();
            ThemeParser.ApplyTheme(this);
            // A missing or nonexistent default folder leaves the box empty, so the user must type
            // or browse one before the end button accepts it.
            if (!string.IsNullOrEmpty(defaultFolder) && Directory.Exists(defaultFolder))
            {
                editBoxFilePath.Text = defaultFolder;
            }
        }

        private void InitCaptions()
        {
            Text = RM.GetString("tiintmm.newProjectForm.title");
            labelHeader.Text = RM.GetString("tiintmm.newProjectForm.header.text");
            labelName.Text = RM.GetString("tiintmm.newProjectForm.labelName.text");
            labelPath.Text = RM.GetString("tiintmm.defaultFolderForm.labelPath.text");
            uiButtonEnd.Text = RM.GetString("tiintmm.defaultFolderForm.buttonOk.text");
            uiButtonCancel.Text = RM.GetString("tiintmm.defaultFolderForm.buttonCancel.text");
        }

        /// <summary>
        /// Cartella scelta.
        /// </summary>
        public string FilePath
        {
            // Returned as typed and untrimmed. After OK, it is the same text that Directory.Exists
            // accepted in uiButtonEnd_Click.
            get { return editBoxFilePath.Text; }
        }

        /// <summary>
        /// Nome del progetto con l'estensione, es. "casa.mmprj".
        /// </summary>
        public string FileName
        {
            get
            {
                string name = editBoxName.Text.Trim();
                string ext = "." + _fileExtension;
                // For example, "casa" becomes "casa.mmprj" and "casa.mmprj" stays as it is.
                // EndsWith is case-sensitive, so "casa.MMPRJ" becomes "casa.MMPRJ.mmprj".
                return name.EndsWith(ext) ? name : name + ext;
            }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            // The folder browser opens on whatever the box currently holds; cancelling the browser
            // leaves the box unchanged.
            folderBrowserDialog.SelectedPath = editBoxFilePath.Text;
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                editBoxFilePath.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void uiButtonEnd_Click(object sender, EventArgs e)
        {
            // The name is checked before the folder. The first failing check shows its error and
            // returns, leaving the dialog open with both fields as they are.
            if (!CheckProjectName(editBoxName.Text.Trim()))
            {
                MessageBox.Show(RM.GetString("tiintmm.newProjectForm.err.wrongProjectName"), RM.GetString("error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Checked at click time rather than when the folder was chosen, so a folder deleted in
            // the meantime is rejected here.
            if (!Directory.Exists(FilePath))
            {
                MessageBox.Show(RM.GetString("tiintmm.newProjectForm.err.wrongFolderName"), RM.GetString("error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void uiButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}

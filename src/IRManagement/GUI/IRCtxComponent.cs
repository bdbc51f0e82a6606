/*
 * Lets the user link remote-control buttons to actions for each context. In the TV and multimedia
 * contexts a button is linked to a stored IR sequence by its ID, and in the sound-diffusion
 * context to an environment digit from 0 to 9. The constructor loads the contexts from the DAO
 * once, fills the context combo and the sequence list, then selects the first context, which runs
 * UpdatePage. Clicking a drawn remote button sets _currentRemoteControlButtonKey and enables the
 * matching selector. Changing that selector then writes into _currentContext, raises
 * ProjectModified and redraws the six-row summary table. The shared _indexChangedEventLock flag
 * keeps selection changes made from code from being taken as user edits.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using calravia.TiIntMM.IRManagement.Model;
using calravia.TiIntMM.IRManagement.DAL;
using calravia.TiIntMM.Utility;
using calravia.TiIntMM.Managers;
using img = calravia.TiIntMM.Resources.img;
using static calravia.TiIntMM.GenericUtility;

namespace calravia.TiIntMM.IRManagement.GUI
{
    public partial class IRCtxComponent : UserControl
    {
        /// <summary>
        /// Source of the contexts edited here; it is read once at construction and asked to persist
        /// in SaveConf.
        /// </summary>
        private IRContextDAO _dao;

        /// <summary>
        /// Raised with null event args after every edit the user makes to a context link, but not
        /// on plain navigation such as changing context or picking a remote button.
        /// </summary>
        public event ProjectModifiedEventHandler ProjectModified;

        /// <summary>
        /// While true, the three SelectedIndexChanged handlers return at once, so selections set
        /// from code do not write back into the context or raise ProjectModified.
        /// </summary>
        private bool _indexChangedEventLock;
        /// <summary>
        /// All contexts as returned by the DAO; UpdatePage picks one of its three contexts
        /// according to the selected combo item.
        /// </summary>
        private IntMMContexts _currentContexts;
        /// <summary>
        /// Context being edited; it is null until the first UpdatePage, which is why the edit
        /// handlers check it.
        /// </summary>
        private Context _currentContext;
        /// <summary>
        /// Remote button picked on the image; it is reset to undefined on every context change, so
        /// the selectors cannot write until a button is clicked again.
        /// </summary>
        private RemoteControlButtonKey _currentRemoteControlButtonKey;

        public IRCtxComponent(IRContextDAO dao)
        {
            // Controls must exist before captions and items are set on them.
            InitializeComponent();

            this.Dock = DockStyle.Fill;
            _dao = dao;

            
            InitCaptions();
            // InitControls ends by selecting the first context, which runs UpdatePage and reads
            // the loaded contexts, so _dao must be stored before this call.
            InitControls();

            // Applied after all controls have been filled and captioned.
            ThemeParser.ApplyTheme(this);
        }

        /// <summary>
        /// Replaces the designer's design-time texts, which start with a dollar sign, with strings
        /// looked up from the resource manager by key, and attaches tooltips to the two icon-only
        /// command buttons.
        /// </summary>
        private void InitCaptions()
        {
            // tooltip buttons
            ToolTip tp = new ToolTip();
            // The tooltip stays for 5 seconds and appears after half a second; ShowAlways lets it
            // show even when the form is not active.
            tp.AutoPopDelay = 5000;
            tp.InitialDelay = 500;
            tp.ReshowDelay = 500;
            tp.ShowAlways = true;
            tp.SetToolTip(buttonLinkSequenceToAll, RM.GetString("ir.gui.ctxManager.tooltip.linkToAll"));
            tp.SetToolTip(buttonResetLinks, RM.GetString("ir.gui.ctxManager.tooltip.resetToAll"));

            // The header, group box and field labels get localized text here; labelSelectedButton
            // is filled later by UpdatePage and RcButtonPressed.
            this.groupBoxButtonsTable.Text = RM.GetString("ir.gui.ctxManager.groupBoxButtonsTableTitle");
            this.labelIRSeqSelected.Text = RM.GetString("ir.gui.ctxManager.labelIRSeqSelected");
            this.labelButtonSelected.Text = RM.GetString("ir.gui.ctxManager.labelButtonSelected");
            this.labelAmbDiffSon.Text = RM.GetString("ir.gui.ctxManager.labelAmbDiffSon");
            this.labelCtx.Text = RM.GetString("ir.gui.ctxManager.labelCtx");
            this.labelImgRemote.Text = RM.GetString("ir.gui.ctxManager.labelImgRemote");
            this.labelComponentSubTitile.Text = RM.GetString("ir.gui.ctxManager.subTitle");
            this.labelComponentTitle.Text = RM.GetString("ir.gui.ctxManager.title");

            
        }

        /// <summary>
        /// Order matters: the contexts must be loaded before InitContextPage, because selecting the
        /// first context reads _currentContexts.
        /// </summary>
        private void InitControls()
        {
            LoadIRContexts();
            InitContextPage();
        }

        /// <summary>
        /// Clears every link of the current context, then notifies listeners that the project
        /// changed.
        /// </summary>
        private void buttonResetLinks_Click(object sender, EventArgs e)
        {
            ResetLinks();

            if (ProjectModified != null)
                ProjectModified(this, null);
        }

        private void ResetLinks()
        {
            _currentContext.ResetAllConfiguredButtons();
            // Redraws the table so every row shows the not-associated text.
            UpdateButtonsTable();
        }

        /// <summary>
        /// Links the sequence chosen in the list to every button of the current context. Nothing
        /// happens if no context is loaded, if no item is selected (the is test is false for null),
        /// or if the no-sequence item is selected.
        /// </summary>
        private void buttonLinkSequenceToAll_Click(object sender, EventArgs e)
        {
            if (_currentContext == null)
                return;

            if (listBoxSequences.SelectedItem is ComboBoxSequenceItem == false)
                return;

            if ((listBoxSequences.SelectedItem as ComboBoxSequenceItem).SequenceInst== null)
                return;

            // The link stores the sequence ID as a string; UpdateButtonsTable later parses it back
            // to look up the name.
            _currentContext.SetFunctionForAllButtons((listBoxSequences.SelectedItem as ComboBoxSequenceItem).SequenceInst.Id.ToString());
            UpdateButtonsTable();


            if (ProjectModified != null)
                ProjectModified(this, null);
        }

        /// <summary>
        /// Fills the context combo and the sequence list according to the working mode under the
        /// event lock, then selects the first context.
        /// </summary>
        private void InitContextPage()
        {
            try
            {
                // Set so that clearing and refilling the lists below does not trigger the
                // handlers.
                _indexChangedEventLock = true;
                comboBoxCtx.Items.Clear();

                ComboBoxContextItem item1 = new ComboBoxContextItem(ContextType.tv, true);
                ComboBoxContextItem item2 = new ComboBoxContextItem(ContextType.diffson, false);
                ComboBoxContextItem item3 = new ComboBoxContextItem(ContextType.multimedia, false);

                WorkingMode currWorkingMode = AppHelper.Controller.GetWorkingMode();

                switch (currWorkingMode)
                {
                    // With IR, all three contexts are offered with TV first, so TV becomes the
                    // initial context.
                    case WorkingMode.withIR:
                        comboBoxCtx.Items.Add(item1);
                        comboBoxCtx.Items.Add(item2);
                        comboBoxCtx.Items.Add(item3);
                        listBoxSequences.Visible = true;
                        labelIRSeqSelected.Visible = true;

                        //update seq list
                        listBoxSequences.Items.Clear();
                        // Index 0 is always an item with no sequence; choosing it unlinks the
                        // selected button, and SelectSequenceItem(-1) selects it.
                        listBoxSequences.Items.Add(new ComboBoxSequenceItem(null));
                        List<Sequence> allseqs = IRSequenceDAO.GetData(true);
                        foreach (Sequence curr in allseqs)
                        {
                            listBoxSequences.Items.Add(new ComboBoxSequenceItem(curr));
                        }
                        // Selected under the lock, so no link is written.
                        listBoxSequences.SelectedIndex = 0;

                        break;
                    // Without IR only the sound-diffusion context is offered, and the sequence
                    // list stays empty and hidden, which makes SelectSequenceItem return at once.
                    case WorkingMode.withoutIR:
                        comboBoxCtx.Items.Add(item2);
                        listBoxSequences.Visible = false;
                        labelIRSeqSelected.Visible = false;
                        break;
                }

                // Starts the environment combo on "0" without storing anything, since the lock is
                // still set.
                comboBoxAmbDiffSon.SelectedIndex = 0;
            }
            finally
            {
                // Released in finally so the handlers work again even if loading the sequences
                // throws.
                _indexChangedEventLock = false;
            }
            // Set after the lock is released on purpose: the resulting SelectedIndexChanged
            // reaches comboBoxCtx_SelectedIndexChanged and runs UpdatePage for the first context.
            comboBoxCtx.SelectedIndex = 0;
        }

       
        private void LoadIRContexts()
        {
            // The returned object is kept for the life of the control, and its contexts are
            // modified directly by the edit handlers.
            _currentContexts = _dao.GetData(true);
        }

        /// <summary>
        /// quando cambia il contesto corrente, i pannelli per associare i codici ir ai pulsanti si aggiornano
        /// di conseguenza
        /// </summary>
        private void comboBoxCtx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while InitContextPage refills the combo.
            if (this._indexChangedEventLock)
                return;

            if (comboBoxCtx.SelectedItem == null)
                return;

            UpdatePage();
        }


        /// <summary>
        /// quando viene selezionato un codice IR dall'elenco (tali codici sono precedentemente configurati
        /// nella form principale di gestione codici IR), l'associazione dei codici al pulsante corrente
        /// viene automaticamente settata (anche solo se non ce ne è gia associato uno)
        /// </summary>
        private void listBoxSequences_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips changes made from code. It also skips when no context is loaded or no remote
            // button has been picked yet, which is the state right after any context change.
            if (this._indexChangedEventLock)
                return;

            if (_currentContext == null)
                return;

            if (_currentRemoteControlButtonKey == RemoteControlButtonKey.undefined)
                return;

            

            // The item at index 0 carries no sequence, so picking it removes the button's link
            // instead of setting one. Any other item links the button to that sequence's ID as a
            // string.
            if ((listBoxSequences.SelectedItem as ComboBoxSequenceItem).SequenceInst == null )
                _currentContext.ResetButtonFunction(_currentRemoteControlButtonKey);
            else
                   _currentContext.SetButtonFunction(_currentRemoteControlButtonKey,
                new RemoteControlButtonInst(_currentRemoteControlButtonKey,
                        (listBoxSequences.SelectedItem as ComboBoxSequenceItem).SequenceInst.Id.ToString()));

            if (ProjectModified != null)
                ProjectModified(this, null);
            // Refreshes the table so the row for this button shows the new sequence name or the
            // not-associated text.
            UpdateButtonsTable();

            
        }




        /// <summary>
        /// la selezione di un elemento della combo relativa agli ambienti di diffusione sonora
        /// anche solo se non ce ne è gia associato uno al pulsante corrente
        /// </summary>
        private void comboBoxAmbDiffSon_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same guards as the sequence list handler; the combo is only enabled after the music
            // button is clicked.
            if (this._indexChangedEventLock)
                return;

            if (_currentContext == null)
                return;

            if (_currentRemoteControlButtonKey == RemoteControlButtonKey.undefined)
                return;

            // Stores the chosen environment digit, "0" to "9", in the same field that holds
            // sequence IDs in other contexts. For example, choosing 3 stores "3", which the table
            // then shows as is. There is no unlink branch here, so a linked button is cleared only
            // by the reset command.
            _currentContext.SetButtonFunction(_currentRemoteControlButtonKey,
                new RemoteControlButtonInst(_currentRemoteControlButtonKey,
                        comboBoxAmbDiffSon.SelectedItem.ToString()));

            if (ProjectModified != null)
                ProjectModified(this, null);
            UpdateButtonsTable(); 
        }


        /// <summary>
        /// quando viene cambiato il contesto serve a impostare alcuni parametri di vista come per esempio
        /// la visibilita del telecomando e di tutti suoi pulsanti (a seconda del contesto alcuni
        /// pulsanti possono risultare non disponibili), setta lo stato del pulsante in modo ok
        /// e aggiorna gli al componenti grafici per esempio il messaggio che indica il bottone selezionato
        /// </summary>
        private void UpdatePage()
        {
            // The selected combo item decides both the context object and which selector is
            // visible: sound diffusion shows the environment combo, while TV and multimedia show
            // the sequence list.
            ComboBoxContextItem currContextType = this.comboBoxCtx.SelectedItem as ComboBoxContextItem;
            switch (currContextType.ContextType)
            {
                case ContextType.diffson:
                    _currentContext = _currentContexts.DifSonContext;
                    labelAmbDiffSon.Visible = true;
                    comboBoxAmbDiffSon.Visible = true;
                    labelIRSeqSelected.Visible = false;
                    listBoxSequences.Visible = false;
                    break;
                case ContextType.tv:
                    _currentContext = _currentContexts.TvContext;
                    labelAmbDiffSon.Visible = false;
                    comboBoxAmbDiffSon.Visible = false;
                    labelIRSeqSelected.Visible = true;
                    listBoxSequences.Visible = true;
                    break;
                case ContextType.multimedia:
                    _currentContext = _currentContexts.MultiMediaContext;
                    labelAmbDiffSon.Visible = false;
                    comboBoxAmbDiffSon.Visible = false;
                    labelIRSeqSelected.Visible = true;
                    listBoxSequences.Visible = true;
                    break;
            }

            // Shows only the buttons the new context offers and restores its default remote image,
            // dropping any pressed-button image from before.
            UpdateRemoteControlButtonsView();

            InitBorders();

            // Both selectors are disabled and the key is reset, so no edit can land in the new
            // context until a button is clicked; the label shows the no-button text.
            this.labelAmbDiffSon.Enabled = false;
            this.comboBoxAmbDiffSon.Enabled = false;

            this.labelIRSeqSelected.Enabled = false;
            this.listBoxSequences.Enabled = false;
            _currentRemoteControlButtonKey = RemoteControlButtonKey.undefined;
            this.labelSelectedButton.Text = RM.GetString("ir.gui.ctxManager.noButton");

            UpdateButtonsTable();
        }


        /// <summary>
        /// setta visible/not visible i pulsanti telecomando in funzione di quelli che sono disponibili
        /// per il contesto in questione
        /// </summary>
        private void UpdateRemoteControlButtonsView()
        {
            //init
            rcBtnCanc.Visible = false;
            // Together with the line above, hides every hotspot so that buttons of the previous
            // context do not remain clickable.
            rcBtnOK.Visible = false;
            rcBtnUp.Visible = false;
            rcBtnDown.Visible = false;
            rcBtnLeft.Visible = false;
            rcBtnRight.Visible = false;
            rcBtnMusic.Visible = false;
            // The image comes from the context itself, so each context can show its own remote.
            panelImgContainer.BackgroundImage = _currentContext.GetDefaultRemoteImg();

            // Only keys listed here get their hotspot back; a key with no case in the switch below
            // has no hotspot and is ignored.
            List<RemoteControlButtonKey> btns = _currentContext.GetAllAvailaibleButtons();
            foreach (RemoteControlButtonKey curr in btns)
            {
                switch (curr)
                {
                    case RemoteControlButtonKey.canc:
                        rcBtnCanc.Visible = true;
                        break;
                    case RemoteControlButtonKey.ok:
                        rcBtnOK.Visible = true;
                        break;
                    case RemoteControlButtonKey.up:
                        rcBtnUp.Visible = true;
                        break;
                    case RemoteControlButtonKey.down:
                        rcBtnDown.Visible = true;
                        break;
                    case RemoteControlButtonKey.left:
                        rcBtnLeft.Visible = true;
                        break;
                    case RemoteControlButtonKey.right:
                        rcBtnRight.Visible = true;
                        break;
                    case RemoteControlButtonKey.default_amb:
                        rcBtnMusic.Visible = true;
                        break;

                }
            }
        }


		/// <summary>
		/// Rebuilds the six-row table of button names and linked targets in three passes over the
		/// available buttons: it shows and names the first rows, hides the rest, then fills in each
		/// row's target.
		/// </summary>
		private void UpdateButtonsTable()
		{
			try
			{
				// Wait cursor during the lookups; it is restored in finally even if parsing or a
				// lookup throws.
				this.Cursor = Cursors.WaitCursor;
				int buttonsCount = 0;

				// Rows are assigned by position in this list, counting from 1; a seventh or later
				// button has no case and gets no row.
				foreach (RemoteControlButtonKey curr in _currentContext.GetAllAvailaibleButtons())
				{
					buttonsCount++;
					string buttonText = RemoteControlButtonInst.ButtonKeyToString(curr);
					switch (buttonsCount)
					{
						case 1:
							lblbtn1.Visible = true;
							lblbtn1.Text = buttonText;
							labelSeq1.Visible = true;
							break;
						case 2:
							lblbtn2.Visible = true;
							lblbtn2.Text = buttonText;
							labelSeq2.Visible = true;
							break;
						case 3:
							lblbtn3.Visible = true;
							lblbtn3.Text = buttonText;
							labelSeq3.Visible = true;
							break;
						case 4:
							lblbtn4.Visible = true;
							lblbtn4.Text = buttonText;
							labelSeq4.Visible = true;
							break;
						case 5:
							lblbtn5.Visible = true;
							lblbtn5.Text = buttonText;
							labelSeq5.Visible = true;
							break;
						case 6:
							lblbtn6.Visible = true;
							lblbtn6.Text = buttonText;
							labelSeq6.Visible = true;
							break;
					}
				}
				// Hides the rows past the last button. For example, with four buttons the loop
				// runs for 5 and 6 and hides those two rows, while zero buttons hide all six.
				for (int i = buttonsCount + 1; i <= 6; i++)
				{
					switch (i)
					{
						case 1:
							lblbtn1.Visible = false;
							labelSeq1.Visible = false;
							break;
						case 2:
							lblbtn2.Visible = false;
							labelSeq2.Visible = false;
							break;
						case 3:
							lblbtn3.Visible = false;
							labelSeq3.Visible = false;
							break;
						case 4:
							lblbtn4.Visible = false;
							labelSeq4.Visible = false;
							break;
						case 5:
							lblbtn5.Visible = false;
							labelSeq5.Visible = false;
							break;
						case 6:
							lblbtn6.Visible = false;
							labelSeq6.Visible = false;
							break;
					}
				}
				// The count restarts so the second walk over the same list hits the same rows;
				// this relies on GetAllAvailaibleButtons returning the buttons in the same order
				// both times.
				buttonsCount = 0;

				foreach (RemoteControlButtonKey curr in _currentContext.GetAllAvailaibleButtons())
				{
					buttonsCount++;
					RemoteControlButtonInst r = _currentContext.GetButtonInst(curr);
					string name = string.Empty;
					if (r != null)
					{
						// The kind of context is read from the combo item rather than from
						// _currentContext; the two agree because UpdatePage sets _currentContext
						// from that same item.
						ComboBoxContextItem currContextType = this.comboBoxCtx.SelectedItem as ComboBoxContextItem;

						if (currContextType.ContextType == ContextType.diffson)
						{
							// In sound diffusion the stored value is the environment digit and is
							// shown as it is.
							name = r.AssociatedSequenceID;
						}
						else
						{
							int iSeq;
							// In the other contexts the stored value is a sequence ID. For
							// example, "12" is parsed to 12 and the row shows the name of sequence
							// 12 from the DAO.
							iSeq = Int32.Parse(r.AssociatedSequenceID);
							name = IRSequenceDAO.GetSequenceByID(iSeq).Name;
						}
					}
					else
						name = RM.GetString("ir.gui.ctxManager.btnNotAssociated");
					// Writes the target into the row matched by position, as in the first pass.
					switch (buttonsCount)
					{
						case 1:
							labelSeq1.Text = name;
							break;
						case 2:
							labelSeq2.Text = name;
							break;
						case 3:
							labelSeq3.Text = name;
							break;
						case 4:
							labelSeq4.Text = name;
							break;
						case 5:
							labelSeq5.Text = name;
							break;
						case 6:
							labelSeq6.Text = name;
							break;
					}
				}
			}
			finally
			{
				this.Cursor = Cursors.Default;

			}

		}


        /// <summary>
        /// setta l'elemento della combo delle sequenze uguale agli argomenti che passo ammesso che ci sia
        /// corrispondena fra l'argomento e l'elemento.
        ///  se arriva -1 la funzione si comporterà in mimera diversa, selezionando il primo elemento della
        /// lista avente id=-1 quindi l'elemento fittizio che permette di scollegare un pulsante da tutto
        /// 
        /// </summary>
        private void SelectSequenceItem(int seqId)
        {
            try
            {
                // An empty list, as in the without-IR mode, leaves nothing to select.
                if (listBoxSequences.Items.Count == 0) 
                    return;

                //entro qui quando per esempio si è selezionato un contesto multimediale o diffusione
                //e quindi i pulsanti della combo ir devono restare su 'cs' o meglio la lista visualizzata deve
                //contenere l'informazione 'nessun codice ir associato'
                _indexChangedEventLock = true;
                // The lock is set before the selection change so that
                // listBoxSequences_SelectedIndexChanged returns without rewriting the link being
                // displayed.
                if (seqId == -1)
                {
                    listBoxSequences.SelectedIndex = 0;
                    return;
                }

                // Linear search comparing sequence IDs that skips the no-sequence item; for items
                // [none, id 7, id 12] and seqId 12, the result is index 2.
                int i = 0;
                int newIndex = -1;
                foreach (ComboBoxSequenceItem curr in listBoxSequences.Items)
                {
                    if (curr.SequenceInst != null && curr.SequenceInst.Id == seqId)
                    {
                        newIndex = i;
                        break;
                    }
                    i++;
                }
                // If no item matches, newIndex stays -1 and the list is left with no selection.
                this.listBoxSequences.SelectedIndex = newIndex;
            }
            finally
            {
                // Cleared on every path, including the early returns above.
                _indexChangedEventLock = false;
            }
        }

        /// <summary>
        /// Clears the border of all seven hotspots; called on each context change and on each
        /// hotspot click.
        /// </summary>
        private void InitBorders()
        {
            this.rcBtnOK.BorderStyle = BorderStyle.None;
            this.rcBtnCanc.BorderStyle = BorderStyle.None;
            this.rcBtnDown.BorderStyle = BorderStyle.None;
            this.rcBtnRight.BorderStyle = BorderStyle.None;
            this.rcBtnLeft.BorderStyle = BorderStyle.None;
            this.rcBtnUp.BorderStyle = BorderStyle.None;
            this.rcBtnMusic.BorderStyle = BorderStyle.None;    
        }

        /// <summary>
        /// Each hotspot click follows the same order: remember the key, clear the borders, and show
        /// the remote image with that button pressed. It then syncs the selector to the current
        /// link under the lock, and only after that enables the selector, so the user's next choice
        /// is the one that gets written.
        /// </summary>
        private void rcBtnOk_Click(object sender, EventArgs e)
        {
            _currentRemoteControlButtonKey = RemoteControlButtonKey.ok;
            InitBorders();
            // The pressed image replaces the context default until the next UpdatePage.
            panelImgContainer.BackgroundImage = img.remoteControl.remote.telCtxTvMMOkDown;
            RcButtonPressed();
            this.labelIRSeqSelected.Enabled = true;
            this.listBoxSequences.Enabled = true;
        }

        private void rcBtnCanc_Click(object sender, EventArgs e)
        {
            _currentRemoteControlButtonKey = RemoteControlButtonKey.canc;
            InitBorders();
            panelImgContainer.BackgroundImage = img.remoteControl.remote.telCtxTvMMCDown;
            RcButtonPressed();
            this.labelIRSeqSelected.Enabled = true;
            this.listBoxSequences.Enabled = true;
        }

        private void rcBtnDown_Click(object sender, EventArgs e)
        {
            _currentRemoteControlButtonKey = RemoteControlButtonKey.down;
            InitBorders();
            panelImgContainer.BackgroundImage = img.remoteControl.remote.telCtxTvMMMinDown;
            RcButtonPressed();
            this.labelIRSeqSelected.Enabled = true;
            this.listBoxSequences.Enabled = true;
        }

        private void rcBtnRight_Click(object sender, EventArgs e)
        {
            _currentRemoteControlButtonKey = RemoteControlButtonKey.right;
            InitBorders();
            panelImgContainer.BackgroundImage = img.remoteControl.remote.telCtxTvMMArrDx;
            RcButtonPressed();
            this.labelIRSeqSelected.Enabled = true;
            this.listBoxSequences.Enabled = true;
        }

        private void rcBtnLeft_Click(object sender, EventArgs e)
        {
            _currentRemoteControlButtonKey = RemoteControlButtonKey.left;
            InitBorders();
            panelImgContainer.BackgroundImage = img.remoteControl.remote.telCtxTvMMArrSx;
            RcButtonPressed();
            this.labelIRSeqSelected.Enabled = true;
            this.listBoxSequences.Enabled = true;
        }

        private void rcBtnUp_Click(object sender, EventArgs e)
        {
            _currentRemoteControlButtonKey = RemoteControlButtonKey.up;
            InitBorders();
            panelImgContainer.BackgroundImage = img.remoteControl.remote.telCtxTvMMPlusDown;
            RcButtonPressed();
            this.labelIRSeqSelected.Enabled = true;
            this.listBoxSequences.Enabled = true;
        }

        /// <summary>
        /// The music hotspot differs from the others by enabling the environment combo instead of
        /// the sequence list.
        /// </summary>
        private void rcBtnMusic_Click(object sender, EventArgs e)
        {
            _currentRemoteControlButtonKey = RemoteControlButtonKey.default_amb;
            InitBorders();
            panelImgContainer.BackgroundImage = img.remoteControl.remote.telCtxDifSonDown;
            RcButtonPressed();
            this.labelAmbDiffSon.Enabled = true;
            this.comboBoxAmbDiffSon.Enabled = true;
        }

        /// <summary>
        /// Shows the picked button's name, then moves the sequence list to that button's current
        /// link, or to the no-sequence item when the button has none.
        /// </summary>
        public void RcButtonPressed()
        {
            this.labelSelectedButton.Text = RemoteControlButtonInst.ButtonKeyToString(_currentRemoteControlButtonKey);


            // A configured button's stored value is parsed as an integer and passed on as a
            // sequence ID; an unconfigured button selects the no-sequence item through -1.
            if (_currentContext.GetAllConfiguredButtons().ContainsKey(_currentRemoteControlButtonKey))
                SelectSequenceItem(Int32.Parse(_currentContext.GetButtonInst(_currentRemoteControlButtonKey).AssociatedSequenceID));
            else
                SelectSequenceItem(-1);

        }


        #region IConfigurationData Members

        /// <summary>
        /// Asks the DAO to persist; the call takes no arguments, so nothing from this control is
        /// handed over here.
        /// </summary>
        internal void SaveConf()
        {
            Console.WriteLine("[IRComponent][SaveConf] 3.contesti . . .");
            _dao.SaveData();
            Console.WriteLine("[IRComponent][SaveConf] . . . ok!");
        }

        #endregion


        #region IConfigurationComponent Members


        /// <summary>
        /// Validates all contexts against the current working mode, with warnings returned through
        /// projectWarnings; the sender is not used.
        /// </summary>
        internal bool IsStepValid(object sender, out List<string> projectErrors, out List<string> projectWarnings, bool showWarnings)
        {
            projectErrors = null;
            _currentContexts.Validate(out projectErrors, out projectWarnings, AppHelper.Controller.GetWorkingMode(), showWarnings);
            // An empty error list means the step is valid.
            return projectErrors.Count == 0;
        }

        #endregion

        private void rcBtnRight_Paint(object sender, PaintEventArgs e)
        {

        }
        
    }
}

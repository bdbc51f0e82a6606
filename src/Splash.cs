/*
 * Starts the application and shows a borderless splash screen while it initializes. Main loads the
 * application attributes from a configuration file and exits at once if a window with the
 * software-name title already exists. It then registers a last-chance exception dialog, copies
 * command-line switches into GenericUtility flags and runs the splash. On first activation the
 * splash starts a ten-second timer, initializes the application, applies the theme and reads the
 * user ini file for language and log level. The timer tick then opens MainForm and hides the
 * splash. A splash built with firstTime false skips all of this and closes when clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CalraVia.Core.Exceptions;
using CalraVia.Core.Resources;
using CalraVia.Core.Utils;
using CalraVia.Core.Utils.Ipc;
using calravia.TiIntMM.Managers;
using calravia.TiIntMM.Utility;

namespace calravia.TiIntMM
{
	public class Splash : Form
	{
		#region Fields

		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.PictureBox image;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label labelVerText;
		private System.Windows.Forms.Label labelVerValue;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelBuildText;
		private System.ComponentModel.IContainer components; 
		/// <summary>
		/// Set when initialization throws, so that later activations of the form do not start
		/// initialization again.
		/// </summary>
		private bool _onError = false;
		System.Windows.Forms.Label labelBuildValue;
        /// <summary>
        /// True when the form is built with firstTime false or set through NoTimer. In that mode
        /// the timer never starts and a click closes the form.
        /// </summary>
        private bool _noTimer;
		private int mumInst=0;
        
       
        /// <summary>
        /// Keeps the object created for the titled window that a later launch's FindWindow check in
        /// Main looks for.
        /// </summary>
        private static CommunicationSubClass _commClass;

		#endregion Fields 

		public Splash( bool firstTime)
		{
			InitializeComponent();

			Version CurrVersion=AppAttributes.GetApplicationVersion();

			this.label10.Text = AppAttributes.SoftwareFriendlyName;
            this.label13.Text = string.Format("{0} configuration software",AppAttributes.DeviceFriendlyName);
			// Only Major and Minor form the version text; for version 3.2.145 the labels show
			// "3.2" and build "145".
			labelVerValue.Text = CurrVersion.Major + "." + CurrVersion.Minor ;
			labelBuildValue.Text = CurrVersion.Build.ToString();
			// With firstTime false, AllFinished starts true, so Splash_Activated returns at once
			// and no initialization runs.
			AllFinished = !firstTime;
			_noTimer = !firstTime;
		}

		#region Methods

		// Protected Methods (1) 

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					// The container owns the timer, because the timer was created with
					// this.components, so the timer is disposed here too.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// Private Methods

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Splash));
			this.label10 = new System.Windows.Forms.Label();
			this.image = new System.Windows.Forms.PictureBox();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.label13 = new System.Windows.Forms.Label();
			this.labelVerText = new System.Windows.Forms.Label();
			this.labelVerValue = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelBuildText = new System.Windows.Forms.Label();
			this.labelBuildValue = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.image)).BeginInit();
			this.SuspendLayout();
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.ForeColor = System.Drawing.Color.White;
			this.label10.Location = new System.Drawing.Point(10, 95);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(415, 65);
			this.label10.TabIndex = 0;
			this.label10.Text = "$TiMultimediaInterface";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label10.Click += new System.EventHandler(this.Splash_Click);
			// 
			// image
			// 
			this.image.BackColor = System.Drawing.Color.Transparent;
			this.image.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.image.Image = ((System.Drawing.Image)(resources.GetObject("image.Image")));
            this.image.Location = new System.Drawing.Point(27, 12);
			this.image.Name = "image";
            this.image.Size = new System.Drawing.Size(48, 48);
			this.image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.image.TabIndex = 1;
			this.image.TabStop = false;
			this.image.Tag = "splash/pictureBox";
			this.image.Click += new System.EventHandler(this.Splash_Click);
			// 
			// timer
			// 
			this.timer.Interval = 10000;
			this.timer.Tick += new System.EventHandler(this.Timer_Tick);
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.ForeColor = System.Drawing.Color.White;
			this.label13.Location = new System.Drawing.Point(259, 170);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(170, 35);
			this.label13.TabIndex = 2;
            this.label13.Text = "$Multimedia Interface configuration software";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label13.Click += new System.EventHandler(this.Splash_Click);
			// 
			// labelVerText
			// 
			this.labelVerText.BackColor = System.Drawing.Color.Transparent;
			this.labelVerText.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelVerText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(111)))), ((int)(((byte)(33)))));
			this.labelVerText.Location = new System.Drawing.Point(22, 172);
			this.labelVerText.Name = "labelVerText";
			this.labelVerText.Size = new System.Drawing.Size(57, 16);
			this.labelVerText.TabIndex = 3;
			this.labelVerText.Tag = "splash/colorLabelSplash";
            this.labelVerText.Text = "Version";
            this.labelVerText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelVerText.Click += new System.EventHandler(this.Splash_Click);
			// 
			// labelVerValue
			// 
			this.labelVerValue.BackColor = System.Drawing.Color.Transparent;
			this.labelVerValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelVerValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(111)))), ((int)(((byte)(33)))));
			this.labelVerValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelVerValue.Location = new System.Drawing.Point(77, 171);
			this.labelVerValue.Name = "labelVerValue";
			this.labelVerValue.Size = new System.Drawing.Size(26, 16);
			this.labelVerValue.TabIndex = 4;
			this.labelVerValue.Tag = "splash/colorLabelSplash";
            this.labelVerValue.Text = "1";
            this.labelVerValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelVerValue.Click += new System.EventHandler(this.Splash_Click);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
			this.label3.Location = new System.Drawing.Point(219, 42);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(206, 25);
			this.label3.TabIndex = 5;
			this.label3.Tag = "splash/label";
            this.label3.Text = "Copyright 2006/2007 CalraVia S.p.A";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label3.Click += new System.EventHandler(this.Splash_Click);
			// 
			// labelBuildText
			// 
			this.labelBuildText.BackColor = System.Drawing.Color.Transparent;
			this.labelBuildText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBuildText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(111)))), ((int)(((byte)(33)))));
			this.labelBuildText.Location = new System.Drawing.Point(24, 186);
			this.labelBuildText.Name = "labelBuildText";
			this.labelBuildText.Size = new System.Drawing.Size(34, 17);
			this.labelBuildText.TabIndex = 6;
			this.labelBuildText.Tag = "splash/colorLabelSplash";
            this.labelBuildText.Text = "Build";
			this.labelBuildText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelBuildText.Click += new System.EventHandler(this.Splash_Click);
			// 
			// labelBuildValue
			// 
			this.labelBuildValue.BackColor = System.Drawing.Color.Transparent;
			this.labelBuildValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBuildValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(111)))), ((int)(((byte)(33)))));
			this.labelBuildValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelBuildValue.Location = new System.Drawing.Point(57, 186);
			this.labelBuildValue.Name = "labelBuildValue";
			this.labelBuildValue.Size = new System.Drawing.Size(26, 16);
			this.labelBuildValue.TabIndex = 7;
			this.labelBuildValue.Tag = "splash/colorLabelSplash";
            this.labelBuildValue.Text = "0";
            this.labelBuildValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Splash
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(444, 222);
			this.Controls.Add(this.image);
			this.Controls.Add(this.labelBuildValue);
			this.Controls.Add(this.labelBuildText);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.labelVerValue);
			this.Controls.Add(this.labelVerText);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label10);
			this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(207)))), ((int)(((byte)(207)))));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Splash";
			this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "splash/mainSplash";
			this.Text = "Form1";
			this.Activated += new System.EventHandler(this.Splash_Activated);
			this.Click += new System.EventHandler(this.Splash_Click);
			((System.ComponentModel.ISupportInitialize)(this.image)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Windows Forms and its message boxes need the main thread to be a single-threaded
		/// apartment.
		/// </summary>
		[STAThread]
		private static void Main( string[] args )
		{
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Must run before the title is built, because SoftwareFriendlyName is only set by this
            // call.
            GetCustomizedAttributes();

            string tmpTitle = string.Format("<<<{0}>>>", AppAttributes.SoftwareFriendlyName);

            int hWnd = SendMessageHelper.FindWindow(null, tmpTitle);

            // A handle greater than zero means another running instance already owns the title, so
            // this launch ends silently.
            if (hWnd > 0)
            {
                return;
            }

            _commClass = SendMessageHelper.CreateWindowTitle(tmpTitle);

            //For handling all unhandled exceptions
            AppDomain currentDomain = AppDomain.CurrentDomain;
            // Exceptions that no code catches end up here, which shows a report and exits.
            currentDomain.UnhandledException += currentDomain_UnhandledException;

			foreach(string arg in args)
			{
				// Switches must match exactly, including case, and unknown arguments are ignored.
				// Several switches can be combined and are applied in order; if both /NOCHECK and
				// /NOCHECKPLUS are given, the later one sets NoCheckMode.
				switch(arg)
				{
                    case "/DEBUG":
                        GenericUtility.DebugMode = true;
                        break;

				    case "/LOG":
                        //automatically use all logs (hide/show through configuration file AppSettings.xml)
                        GenericUtility.ActivateAllLogs(1);
				        break;

					case "/NOCHECK":
						GenericUtility.NoCheckMode = 1;	//NoCheck solo per il programma
						break;

                    case "/NOCHECKPLUS":
                        GenericUtility.NoCheckMode = 2;	//NoCheck per il programma e per il file di configurazione
                        break;

					case "/PARAM":
						// The help box only blocks until dismissed; startup then continues with
						// the switches given.
						MessageBox.Show( 
                            "/NOCHECK : tutti i vincoli (validazione FW, validazione HW, NO downgrade FW, etc) sono bypassati. Questa particolare procedura deve essere usata SOLO dalle persone autorizzate (progettisti, collaudo, etc).\n" +
							"/NOCHECKPLUS : tutti i vincoli (validazione FW, validazione HW, NO downgrade FW, etc) sono bypassati e permette di eseguire il download ethernet di un file di configurazione. Questa particolare procedura deve essere usata SOLO dalle persone autorizzate (progettisti, collaudo, etc).\n" +
							"/TEXTID : di fianco ad ogni stringa di testo viene visualizzato il corrispondente ID , 'NOSTRING' significa che la stringa non è stata trovata nel dizionario relativo alla lingua scelta.\n" +
							"/DEBUG : abilita modalità DEBUG (invio skin).\n"+
							"/PARAM : mostra questa finestra prima di avviare il programma.\n"+
							"/LOG : crea un file di log per la comunicazione con il dispositivo."
							);
                        break;

					case "/TEXTID":
						GenericUtility.TextID = true;
						break;

				}
			}

            // When this form closes, Application.Run returns and the process ends. This is why the
            // splash is hidden rather than closed once MainForm opens.
            Application.Run(new Splash(true));
        }

        private static void GetCustomizedAttributes()
        {
            // The finally block removes the attributes file whether the reads succeed or not.
            // Enum.Parse throws if the AppID text is not an ApplicationID name, and Int32.Parse
            // throws on non-numeric tuning values, leaving the attributes only partly set.
            try
            {

                ProjectFileManager.GetAppAttributes();

                AppAttributes.AppID = (ApplicationID)Enum.Parse(typeof(ApplicationID), GenericUtility.PropertyParser.GetProperty(@"appParams/application/AppID"));
                AppAttributes.Brand = GenericUtility.PropertyParser.GetProperty(@"appParams/application/brand");
                AppAttributes.SoftwareFriendlyName = GenericUtility.PropertyParser.GetProperty(@"appParams/application/softwareFriendlyName");
                AppAttributes.BtguiSectionXPath = GenericUtility.PropertyParser.GetProperty(@"appParams/application/btguiSectionXPath", @"/configuratore/gui");
                // The v, r and b parts later come back as Major, Minor and Build in the Splash
                // constructor.
                AppAttributes.SetApplicationVersion(GenericUtility.PropertyParser.GetProperty(@"appParams/application/version/v"),
                    GenericUtility.PropertyParser.GetProperty(@"appParams/application/version/r"),
                    GenericUtility.PropertyParser.GetProperty(@"appParams/application/version/b"));

                AppAttributes.DeviceID = GenericUtility.PropertyParser.GetProperty(@"appParams/protocol/device/deviceID");
                AppAttributes.DeviceCodeEthOpen = GenericUtility.PropertyParser.GetProperty(@"appParams/protocol/device/deviceCodeEthOpen");
                AppAttributes.DeviceCodeUSB = GenericUtility.PropertyParser.GetProperty(@"appParams/protocol/device/deviceCodeUSB");

                AppAttributes.UsbSerialTransferResultTimeoutFactor = Int32.Parse(GenericUtility.PropertyParser.GetProperty(@"appParams/protocol/device/tuning/usbSerialTransferResultTimeoutFactor"));
                AppAttributes.UsbSerialDefaultReadTimeout = Int32.Parse(GenericUtility.PropertyParser.GetProperty(@"appParams/protocol/device/tuning/usbSerialDefaultReadTimeout"));
                AppAttributes.UsbSerialTxDelay = Int32.Parse(GenericUtility.PropertyParser.GetProperty(@"appParams/protocol/device/tuning/usbSerialTxDelay"));

                AppAttributes.WatershedVer = GenericUtility.PropertyParser.GetProperty(@"appParams/protocol/watershedVer");
                AppAttributes.RequestUploadVer = GenericUtility.PropertyParser.GetProperty(@"appParams/protocol/requestUploadVer");
                AppAttributes.BTESU2Ver = GenericUtility.PropertyParser.GetProperty(@"appParams/protocol/btesu2Ver");
                AppAttributes.ManagedFirmwareVersion = GenericUtility.PropertyParser.GetIntProperty(@"appParams/protocol/managedFirmwareVersion");
                // Collects the "value" attribute of each child of the usbVidsPids node.
                AppAttributes.UsbVidsPids = GenericUtility.PropertyParser.GetNodeChildrenAttributeValueList(@"appParams/protocol/usbVidsPids", "value");

                AppAttributes.ConfPwd = GenericUtility.PropertyParser.GetProperty(@"appParams/passwords/confPwd");
                AppAttributes.ZipFrwPassword = GenericUtility.PropertyParser.GetProperty(@"appParams/passwords/zipFrwPassword");

                AppAttributes.Ftp_user_uploadCfg = GenericUtility.PropertyParser.GetProperty(@"appParams/passwords/ftp/ftp_user_uploadCfg");
                AppAttributes.Ftp_pwd_uploadCfg = GenericUtility.PropertyParser.GetProperty(@"appParams/passwords/ftp/ftp_pwd_uploadCfg");
                AppAttributes.Ftp_user_downloadCfg = GenericUtility.PropertyParser.GetProperty(@"appParams/passwords/ftp/ftp_user_downloadCfg");
                AppAttributes.Ftp_pwd_downloadCfg = GenericUtility.PropertyParser.GetProperty(@"appParams/passwords/ftp/ftp_pwd_downloadCfg");
                AppAttributes.Ftp_user_updateFw = GenericUtility.PropertyParser.GetProperty(@"appParams/passwords/ftp/ftp_user_updateFw");
                AppAttributes.Ftp_pwd_updateFw = GenericUtility.PropertyParser.GetProperty(@"appParams/passwords/ftp/ftp_pwd_updateFw");
                AppAttributes.Ftp_user_ConfRecovery = GenericUtility.PropertyParser.GetProperty(@"appParams/passwords/ftp/ftp_user_ConfRecovery");
                AppAttributes.Ftp_pwd_ConfRecovery = GenericUtility.PropertyParser.GetProperty(@"appParams/passwords/ftp/ftp_pwd_ConfRecovery");
                AppAttributes.Ftp_user_UpdateRecovery = GenericUtility.PropertyParser.GetProperty(@"appParams/passwords/ftp/ftp_user_UpdateRecovery");
                AppAttributes.Ftp_pwd_UpdateRecovery = GenericUtility.PropertyParser.GetProperty(@"appParams/passwords/ftp/ftp_pwd_UpdateRecovery");

                AppAttributes.DeviceFriendlyName = GenericUtility.PropertyParser.GetProperty(@"appParams/protocol/device/deviceFriendlyName");

                AppAttributes.DllID = GenericUtility.PropertyParser.GetProperty(@"appParams/application/resources/dllID");
                AppAttributes.VER_VV = GenericUtility.PropertyParser.GetProperty(@"appParams/application/resources/ver_vv");
                AppAttributes.VER_RR = GenericUtility.PropertyParser.GetProperty(@"appParams/application/resources/ver_rr");

                AppAttributes.defaultPwd = GenericUtility.PropertyParser.GetProperty(@"appParams/passwords/defaulPwd");
                AppAttributes.ExtraPwd = GenericUtility.PropertyParser.GetProperty(@"appParams/passwords/extraPwd");

                AppAttributes.AvailableLanguages = GenericUtility.PropertyParser.GetProperty(@"appParams/application/appLanguages");

                AppAttributes.PrjNameMaxLength = GenericUtility.PropertyParser.GetIntProperty(@"appParams/application/prjNameMaxLen");
            }
            finally
            {
                ProjectFileManager.RemoveAppAttributesFile();
            }
        }

        /// <summary>
        /// Builds a text report of the exception and each inner exception, shows it, then ends the
        /// application.
        /// </summary>
        static void currentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            StringBuilder sb = new StringBuilder();
            Exception ex = (Exception)args.ExceptionObject;

            sb.AppendLine((String.Format("ExceptionType: {0}", ex.GetType().Name)));
            sb.AppendLine(String.Format("HelpLine: {0}", ex.HelpLink));
            sb.AppendLine(String.Format("Message: {0}", ex.Message));
            sb.AppendLine(String.Format("Source: {0}", ex.Source));
            sb.AppendLine(String.Format("StackTrace: {0}", ex.StackTrace));
            sb.AppendLine(String.Format("TargetSite: {0}", ex.TargetSite));

            string tmpIndentation = "\t";
            // Each nested level gets one more tab; with two inner exceptions the first is indented
            // by one tab and the second by two.
            while (ex.InnerException != null)
            {
                ex = ex.InnerException;
                sb.AppendLine(tmpIndentation + "****** Inner Exception ******");
                sb.AppendLine(String.Format(tmpIndentation + "ExceptionType: {0}", ex.GetType().Name));
                sb.AppendLine(String.Format(tmpIndentation + "HelpLine: {0}", ex.HelpLink));
                sb.AppendLine(String.Format(tmpIndentation + "Message: {0}", ex.Message));
                sb.AppendLine(String.Format(tmpIndentation + "Source: {0}", ex.Source));
                sb.AppendLine(String.Format(tmpIndentation + "StackTrace: {0}", ex.StackTrace));
                sb.AppendLine(String.Format(tmpIndentation + "TargetSite: {0}", ex.TargetSite));

                tmpIndentation += "\t";
            }

            MessageBox.Show(null, (String.Format("Message:\n\n{0}", sb.ToString())), "Unhandled Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

            // Closes all forms and ends the message loop started by Application.Run.
            Application.Exit();
        }

		#endregion Methods 

		/// <summary>
		/// Only takes effect if set before the first activation of a form built with firstTime
		/// true. In that case activation only applies the theme and clicks close the form.
		/// </summary>
		public bool NoTimer
		{
			get
			{
				return _noTimer;
			}
			set
			{
				_noTimer = value;
			}
		}
		/// <summary>
		/// The main form opens on the first tick after initialization completes, so at least 10
		/// seconds after activation. After a failure the timer is disabled, the main form never
		/// opens and the splash closes.
		/// </summary>
		private void Timer_Tick(object sender, EventArgs e)
		{
			if(AllFinished)
			{
				// Disabled first, so that a further tick cannot open a second MainForm.
				timer.Enabled = false;
				MainForm newMainForm = new MainForm();
				newMainForm.Show();
				// Hidden rather than closed, because closing the form passed to Application.Run
				// would end the program.
				this.Hide();
			}
		}

		/// <summary>
		/// True once initialization has succeeded, or from the start when the form is built with
		/// firstTime false. Timer_Tick reads it to decide whether to open MainForm.
		/// </summary>
		private bool AllFinished = false;

		private void Splash_Activated(object sender, EventArgs e)
		{
			// The error message box takes focus, and closing it reactivates the splash; this flag
			// stops initialization from starting a second time, as AllFinished does once it has
			// run.
			if (_onError || AllFinished) //Used to avoid double beginning if first run with error
				return;

			try
			{
				// In this branch AllFinished is never set, so the theme is applied again on every
				// activation.
				if(_noTimer)
				{	
					GenericUtility.ThemeParser.ApplyTheme(this);
				}
				else
				{
					// The ten-second countdown starts before initialization. Ticks that arrive
					// before AllFinished is true do nothing.
					timer.Enabled = true;
					timer.Start();

					GenericUtility.InitApplication();

					GenericUtility.ThemeParser.ApplyTheme(this);

					// Creates GenericUtility.RM, so failures before this point have no localized
					// strings.
					ReadIniFile();

					// Set last, so that any exception above leaves it false and the main form
					// never opens.
					AllFinished = true;
				}
			}
			catch(Exception exc)
			{
				timer.Enabled = false;
				_onError = true;
				// A null RM means the failure came before ReadIniFile created it, so fixed English
				// texts are used instead.
				if (GenericUtility.RM != null)
				{
					if (exc is BTException)
						MessageBox.Show(exc.Message, GenericUtility.RM.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);	
					else
						MessageBox.Show(GenericUtility.RM.GetString("internalError", exc.Message, exc.StackTrace), GenericUtility.RM.GetString("error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);	
				}
				else
				{
					if (exc is BTException)
					{
						// A BTException with no message is shown by its error code and stack
						// trace.
						if (!string.IsNullOrEmpty(exc.Message))
							MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);	
						else
							MessageBox.Show(
								string.Format("Internal error.\n\nError code: {0}\n\nError description:\n{1}", 
								((BTException) exc).ErrorCode, exc.StackTrace),
								"Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
						MessageBox.Show(string.Format("Internal error:\n{0}\n{1}", exc.Message, exc.StackTrace), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);	
				}
				// The main form cannot open, so the splash closes and the program ends.
				Close();
			}
		}

		private static void ReadIniFile()
		{
			// The ini file lives in the ini folder under AppAttributes.iniFileName.
			GenericUtility.IniUser = new AMS.Profile.Ini(Path.Combine(AppFolderManager.GetFolder(FolderType.iniFolder), AppAttributes.iniFileName)); 
			
			//Se non c'è almeno una voce del seguente file di configurazione, aggiungi le impostazioni 
			//dalla configurazione di sistema

			if (!GenericUtility.IniUser.HasEntry("Localization", "Language"))
			{
				// Both defaults are written only when the Language entry is missing. The log level
				// is then reset to "0" even if a Log level entry already exists.
				GenericUtility.IniUser.SetValue("Localization", "Language", "en");
				GenericUtility.IniUser.SetValue("Log", "level", "0");
			}

			// The ini log level is used only while the logger level is still None, so a level that
			// is already set is left as it is.
			if (AppHelper.MyLogger.GetLevel() == (int)LogLevel.None) 
			{
				if (GenericUtility.IniUser.HasEntry("Log", "level"))
				{
					object iniLevel = GenericUtility.IniUser.GetValue("Log", "level");
					int outLevel;
					// A value that is not an integer leaves logging unchanged.
					if(Int32.TryParse(Convert.ToString(iniLevel), out outLevel))
					{
						GenericUtility.ActivateAllLogs(outLevel);
					}
				}
			}

			// Setto il tipo di lingua da usare
			string tmpLang = GenericUtility.GetIniValue("Localization", "Language");
			GenericUtility.Lang = tmpLang;
			GenericUtility.RM = LanguageManager.InitLanguage(tmpLang, AppAttributes.LangDllPrefix);
			// Copies the /TEXTID switch onto the resource manager so that each text can show its
			// ID.
			GenericUtility.RM.TextID = GenericUtility.TextID;

			// Only the exact code "ar" switches the theme to right-to-left; any other language
			// resets it to left-to-right.
			if (GenericUtility.Lang == "ar")
				GenericUtility.ThemeParser.RightToLeft = true;
			else
				GenericUtility.ThemeParser.RightToLeft = false;
		}

		private void Splash_Click(object sender, EventArgs e)
		{
			// During a first-run splash clicks are ignored, and the form closes only through the
			// timer path or an error.
			if(_noTimer)
			{
				Close();
			}
		}
	}
}

/*
 * Runs the licensing dialog. The user either types a serial number and activates it, buys one
 * through a purchase window, continues in trial mode or quits. Each path stores its outcome in the
 * static Form1.LicenseStatus: -1 after Quit, 0 for trial, and 0 or 1 from the serial's first
 * letter after activation. Activation and purchase both create an eWebControl SDK object and
 * install its engine from eWebClient.dll in the startup folder. On success the serial is written
 * to Util.PCSerialNumberPath() and stored in Form1.SerialNumber, which the static IsLicFor*
 * feature checks scan for single letters.
 */
namespace Vocab1
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using System.Text;
    using AxSHDocVw;

	/// <summary>
	/// Keeps no license state of its own; every outcome goes into Form1's static LicenseStatus and
	/// SerialNumber fields, so its effects outlast the form.
	/// </summary>
	public class InputSerialNumber : System.Windows.Forms.Form
	{
		/// <summary>
		/// Raw serial entry. Activation needs at least 7 characters and passes the text untrimmed
		/// to the SDK, to disk and to Form1.SerialNumber.
		/// </summary>
		private System.Windows.Forms.TextBox SerialNumber;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button QuitBtn;
		private System.Windows.Forms.Button ActivateBtn;
		private System.Windows.Forms.Button TrialBtn;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button PurchaseBtn;
		private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public InputSerialNumber()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed disposal releases the designer container, and the base call runs in
            // both cases.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Replaces any earlier content of the serial-number file with the serial as a single
        /// UTF-16 line. Errors opening or writing the file throw out of this method to the calling
        /// handler.
        /// </summary>
        private static bool writeSerialNum(string serialNum)
        {
            StreamWriter sw = new StreamWriter(Util.PCSerialNumberPath(), false, Encoding.Unicode);
            if( sw != null )
                sw.WriteLine(serialNum);
            sw.Close();
            return true;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(InputSerialNumber));
			this.SerialNumber = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ActivateBtn = new System.Windows.Forms.Button();
			this.QuitBtn = new System.Windows.Forms.Button();
			this.TrialBtn = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.PurchaseBtn = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// SerialNumber
			// 
			this.SerialNumber.Location = new System.Drawing.Point(56, 184);
			this.SerialNumber.Name = "SerialNumber";
			this.SerialNumber.Size = new System.Drawing.Size(216, 20);
			this.SerialNumber.TabIndex = 0;
			this.SerialNumber.Text = "";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(16, 136);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(280, 40);
			this.label1.TabIndex = 1;
			this.label1.Text = "If you have purchased dorroLin online, then enter the serial number that was gi" +
				"ven to you below and click \"Activate\".";
			// 
			// ActivateBtn
			// 
			this.ActivateBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ActivateBtn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ActivateBtn.Location = new System.Drawing.Point(328, 184);
			this.ActivateBtn.Name = "ActivateBtn";
			this.ActivateBtn.Size = new System.Drawing.Size(96, 23);
			this.ActivateBtn.TabIndex = 2;
			this.ActivateBtn.Text = "Activate";
			this.ActivateBtn.Click += new System.EventHandler(this.button1_Click);
			// 
			// QuitBtn
			// 
			this.QuitBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.QuitBtn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.QuitBtn.Location = new System.Drawing.Point(328, 312);
			this.QuitBtn.Name = "QuitBtn";
			this.QuitBtn.Size = new System.Drawing.Size(96, 23);
			this.QuitBtn.TabIndex = 3;
			this.QuitBtn.Text = "Quit";
			this.QuitBtn.Click += new System.EventHandler(this.QuitBtn_Click);
			// 
			// TrialBtn
			// 
			this.TrialBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.TrialBtn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TrialBtn.Location = new System.Drawing.Point(328, 96);
			this.TrialBtn.Name = "TrialBtn";
			this.TrialBtn.Size = new System.Drawing.Size(96, 23);
			this.TrialBtn.TabIndex = 4;
			this.TrialBtn.Text = "Use Trial ";
			this.TrialBtn.Click += new System.EventHandler(this.TrialBtn_Click);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(16, 96);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(304, 24);
			this.label2.TabIndex = 1;
			this.label2.Text = "If you are trying out dorroLin then click here:";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(16, 240);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(280, 48);
			this.label3.TabIndex = 1;
			this.label3.Text = "If you are ready to purchase dorroLin, you may do so online, or click \"Purchase" +
				"\" to do so using the eSellerate purchase engine. ";
			// 
			// PurchaseBtn
			// 
			this.PurchaseBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.PurchaseBtn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PurchaseBtn.Location = new System.Drawing.Point(328, 256);
			this.PurchaseBtn.Name = "PurchaseBtn";
			this.PurchaseBtn.Size = new System.Drawing.Size(96, 23);
			this.PurchaseBtn.TabIndex = 5;
			this.PurchaseBtn.Text = "Purchase Now";
			this.PurchaseBtn.Click += new System.EventHandler(this.PurchaseBtn_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(112, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(232, 56);
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.ForeColor = System.Drawing.Color.Green;
			this.label4.Location = new System.Drawing.Point(8, 8);
			this.label4.Name = "label4";
			this.label4.TabIndex = 7;
			this.label4.Text = "Welcome to";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.ForeColor = System.Drawing.Color.Green;
			this.label5.Location = new System.Drawing.Point(16, 288);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(264, 32);
			this.label5.TabIndex = 8;
			this.label5.Text = "(Note that to resume using dorroLin you must close the purchase window after pr" +
				"inting your receipt.)";
			// 
			// InputSerialNumber
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(440, 352);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.PurchaseBtn);
			this.Controls.Add(this.TrialBtn);
			this.Controls.Add(this.QuitBtn);
			this.Controls.Add(this.ActivateBtn);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.SerialNumber);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "InputSerialNumber";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "dorroLin";
			this.Load += new System.EventHandler(this.InputSerialNumber_Load);
			this.ResumeLayout(false);

		}

        #endregion

        /// <summary>
        /// Turns an SDK result code into the name of its matching constant for display. Any
        /// unmatched value, including 0, yields "Unknown"; for example -536543228 returns
        /// "E_ACTIVATESN_UNKNOWN_SN". Several listed codes are positive, so a result the callers
        /// treat as success can still have a name here.
        /// </summary>
        public static string getFailureString(int code)
        {
            const int E_ENGINE_BAD_SDK_INPUT = -536870912;
            const int E_ENGINE_SKU_UPDATE_AVAILABLE = 1610612742;
            const int E_ENGINE_SKU_NO_UPDATE_AVAILABLE = 1610612743;
            const int E_VALIDATEACTIVATION_MACHINE_MATCH = 537198593;
            const int E_ENGINE_INTERNAL_ERROR = -536870909;
            const int E_ENGINE_PURCHASE_NOTSUCCESSFUL = -536870908;
            const int E_VALIDATEACTIVATION_MACHINE_MISMATCH = -536543232;
            const int E_ACTIVATION_INVALID_ACTIVATION_KEY = -536543231;
            const int E_ACTIVATION_UNKNOWN_ACTIVATION_KEY = -536543230;
            const int E_ACTIVATESN_UNKNOWN_SERVER_ERROR = -536543229;
            const int E_ACTIVATESN_UNKNOWN_SN = -536543228;
            const int E_ACTIVATESN_IMPROPER_USAGE = -536543227;
            const int E_ACTIVATESN_BLACKLISTED_SN = -536543226;
            const int E_ACTIVATESN_INVALID_ORDER = -536543225;
            const int E_ACTIVATESN_LIMIT_MET = -536543224;
            const int E_ACTIVATESN_NOT_UNIQUE = -536543223;
            const int E_ACTIVATESN_FINALIZATION_ERROR = -536543222;
            const int E_ACTIVATESN_NO_SN_FROM_SERVER = -536543221;
            const int E_ACTIVATION_MANUAL_CANCEL = -536543220;
            const int E_OS_FUNCTIONALITY_UNSUPPORTED = -536674304;
            const int E_SDK_LATEST_ENGINE_ALREADY_INSTALLED = 536936448;
            const int E_SDK_INSTALLED_ENGINE = 536936449;
            const int E_SDK_ERROR_REGISTERING_ENGINE = -536805373;
            const int E_SDK_ENGINE_NOT_INSTALLED = -536805372;
            const int E_SDK_CREATE_ENTRY_ERROR = -536805371;
            const int E_SDK_ENGINE_CORRUPTED = -536805370;
            const int E_SDK_ENGINE_RES_ERR = -536805369;
            const int E_SDK_BAD_PARAMETER = -536805368;
            const int E_SDK_OBJECT_NOT_FOUND = -536805367;
            const int E_INET_CONNECTION_FAILURE = -536739840;
            const int E_INET_DEVICE_CONNECTION_FAILURE = -536739837;
            const int E_INET_SILENT_CONNECTION_FAILURE = -536739838;

            switch (code)
            {
                case E_ENGINE_BAD_SDK_INPUT:
                    return "E_ENGINE_BAD_SDK_INPUT";
                case E_ENGINE_SKU_UPDATE_AVAILABLE:
                    return "E_ENGINE_SKU_UPDATE_AVAILABLE";
                case E_ENGINE_SKU_NO_UPDATE_AVAILABLE:
                    return "E_ENGINE_SKU_NO_UPDATE_AVAILABLE";
                case E_VALIDATEACTIVATION_MACHINE_MATCH:
                    return "E_VALIDATEACTIVATION_MACHINE_MATCH";
                case E_ENGINE_INTERNAL_ERROR:
                    return "E_ENGINE_INTERNAL_ERROR";
                case E_ENGINE_PURCHASE_NOTSUCCESSFUL:
                    return "E_ENGINE_PURCHASE_NOTSUCCESSFUL";
                case E_VALIDATEACTIVATION_MACHINE_MISMATCH:
                    return "E_VALIDATEACTIVATION_MACHINE_MISMATCH";
                case E_ACTIVATION_INVALID_ACTIVATION_KEY:
                    return "E_ACTIVATION_INVALID_ACTIVATION_KEY";
                case E_ACTIVATION_UNKNOWN_ACTIVATION_KEY:
                    return "E_ACTIVATION_UNKNOWN_ACTIVATION_KEY";
                case E_ACTIVATESN_UNKNOWN_SERVER_ERROR:
                    return "E_ACTIVATESN_UNKNOWN_SERVER_ERROR";
                case E_ACTIVATESN_UNKNOWN_SN:
                    return "E_ACTIVATESN_UNKNOWN_SN";
                case E_ACTIVATESN_IMPROPER_USAGE:
                    return "E_ACTIVATESN_IMPROPER_USAGE";
                case E_ACTIVATESN_BLACKLISTED_SN:
                    return "E_ACTIVATESN_BLACKLISTED_SN";
                case E_ACTIVATESN_INVALID_ORDER:
                    return "E_ACTIVATESN_INVALID_ORDER";
                case E_ACTIVATESN_LIMIT_MET:
                    return "E_ACTIVATESN_LIMIT_MET";
                case E_ACTIVATESN_NOT_UNIQUE:
                    return "E_ACTIVATESN_NOT_UNIQUE";
                case E_ACTIVATESN_FINALIZATION_ERROR:
                    return "E_ACTIVATESN_FINALIZATION_ERROR";
                case E_ACTIVATESN_NO_SN_FROM_SERVER:
                    return "E_ACTIVATESN_NO_SN_FROM_SERVER";
                case E_ACTIVATION_MANUAL_CANCEL:
                    return "E_ACTIVATION_MANUAL_CANCEL";
                case E_OS_FUNCTIONALITY_UNSUPPORTED:
                    return "E_OS_FUNCTIONALITY_UNSUPPORTED";
                case E_SDK_LATEST_ENGINE_ALREADY_INSTALLED:
                    return "E_SDK_LATEST_ENGINE_ALREADY_INSTALLED";
                case E_SDK_INSTALLED_ENGINE:
                    return "E_SDK_INSTALLED_ENGINE";
                case E_SDK_ERROR_REGISTERING_ENGINE:
                    return "E_SDK_ERROR_REGISTERING_ENGINE";
                case E_SDK_ENGINE_NOT_INSTALLED:
                    return "E_SDK_ENGINE_NOT_INSTALLED";
                case E_SDK_CREATE_ENTRY_ERROR:
                    return "E_SDK_CREATE_ENTRY_ERROR";
                case E_SDK_ENGINE_CORRUPTED:
                    return "E_SDK_ENGINE_CORRUPTED";
                case E_SDK_ENGINE_RES_ERR:
                    return "E_SDK_ENGINE_RES_ERR";
                case E_SDK_BAD_PARAMETER:
                    return "E_SDK_BAD_PARAMETER";
                case E_SDK_OBJECT_NOT_FOUND:
                    return "E_SDK_OBJECT_NOT_FOUND";
                case E_INET_CONNECTION_FAILURE:
                    return "E_INET_CONNECTION_FAILURE";
                case E_INET_SILENT_CONNECTION_FAILURE:
                    return "E_INET_SILENT_CONNECTION_FAILURE";
                case E_INET_DEVICE_CONNECTION_FAILURE:
                    return "E_INET_DEVICE_CONNECTION_FAILURE";
                default:
                    return "Unknown";
            }
        }

		/// <summary>
		/// Activate handler. The typed text becomes Form1.SerialNumber only once it is activated,
		/// since the feature checks below read it.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			// Rejects anything shorter than 7 characters before the SDK is contacted; Purchase
			// applies the same minimum to the serial it receives.
			if (SerialNumber.Text.Length < 7)
			{
				System.Windows.Forms.MessageBox.Show("Please enter a valid serial number that you received\nvia an online purchase.  If you have not yet purchased\ndorroLin, you may do so online or using the purchase\nbutton below.");
				return;
			}

			// A fresh SDK object per click, so nothing from an earlier attempt carries over.
			eWebControl.eWebSDK mySdk = new eWebControl.eWebSDKClass();
			eWebControl.eWebResultData mydata = new eWebControl.eWebResultDataClass();
			// The engine DLL must sit beside the executable; its path is built from the startup
			// folder.
			string engine = System.Windows.Forms.Application.StartupPath  + "\\eWebClient.dll";
			int result = mySdk.eWeb_InstallEngineFromPath(engine);
            bool manual = false;
            string failureText;
			// Uses the publisher and activation IDs held on Form1 and passes true as the last
			// argument, where Purchase passes false. A negative result is treated as failure, and
			// zero or above as success.
			result = mySdk.eWeb_ActivateSerialNumber(Form1.eSellPubID, Form1.eSellActID, SerialNumber.Text, true);
            if (result < 0 && manual && SerialNumber.Text.Substring(0, 2) == "IS" && SerialNumber.Text.Substring(10, 1) == "-" && SerialNumber.Text.Substring(15,1) == "-")
                result = 0;
            // -536543228 equals E_ACTIVATESN_UNKNOWN_SN and gets its own wait-and-retry message
            // instead of a code.
            if (result == -536543228){
				System.Windows.Forms.MessageBox.Show("Serial Number Not Found.\n\nIf you placed your order in the past few minutes, the\nservers may still be processing it. Please wait about\n15 minutes and try activating your serial number again.\nIf you receive this error at that time, contact\ndorroLin for more information.");
			}else if (result < 0){
				failureText = getFailureString(result);
                // -536543224 equals E_ACTIVATESN_LIMIT_MET and is reported as an already-activated
                // serial. Every other negative code is shown with its number and constant name.
                if (result == -536543224)
                    System.Windows.Forms.MessageBox.Show("Activation Failed.  Serial Number has already been activated.");
                else
                    System.Windows.Forms.MessageBox.Show("Activation Failed.  Code = " + result + "\n " + failureText + "\n\nIf you placed your order in the past few minutes, the\nservers may still be processing it. Please wait about\n15 minutes and try activating your serial number again.\nIf you receive this error at that time, contact\ndorroLin for more information.");
			}else{
                // Success path. The serial is saved first, then LicenseStatus is derived from it,
                // and then the text is published to Form1.SerialNumber for the IsLicFor* checks.
                if ( !writeSerialNum(SerialNumber.Text) )
                {
                    System.Windows.Forms.MessageBox.Show("Problem saving serial number to disk.");
                }
                else
                {
                    Form1.LicenseStatus = GetLicenseFromSerialNum(SerialNumber.Text);
                    Form1.SerialNumber = SerialNumber.Text;
                    Close();
                    // Pumps pending window messages after Close, so the closing work is processed
                    // before the modal success box opens.
                    System.Windows.Forms.Application.DoEvents();
                    System.Windows.Forms.Application.DoEvents();
                    System.Windows.Forms.Application.DoEvents();
                    System.Windows.Forms.Application.DoEvents();
                    if (manual)
                        System.Windows.Forms.MessageBox.Show("dorroLin Special Activation.");
                    else
                        System.Windows.Forms.MessageBox.Show("dorroLin Activation Successfull.");
                }
			}
		}

		private void QuitBtn_Click(object sender, System.EventArgs e)
		{
			Close();
			// Records -1, which differs from the trial value 0 that TrialBtn_Click sets.
			Form1.LicenseStatus = -1;
		}

        /// <summary>
        /// Only the first character counts. A serial starting with "I" gives 1 and anything else
        /// gives 0, so "I..." maps to 1 and "A..." to 0. The comparison is case-sensitive, and a
        /// null serial throws.
        /// </summary>
        public static int GetLicenseFromSerialNum(string serialNum)
        {
            if( serialNum.StartsWith("I") )
                return 1;
            return 0;
        }

        /// <summary>
        /// Runs the whole purchase flow without a form instance, so other code can call it
        /// directly. It opens the SDK purchase with Form1's store and activation IDs and the
        /// optional coupon, reads the first order item's serial, activates it, saves it and updates
        /// Form1. Every failure shows its own message and returns false.
        /// </summary>
        public static bool Purchase(string couponID = "")
        {
            eWebControl.eWebSDK mySdk = new eWebControl.eWebSDKClass();
            eWebControl.eWebResultData data = new eWebControl.eWebResultDataClass();
            string key = "ESELLERATE_KEY_PLACEHOLDER";
            string failureText = "";
            string engine = System.Windows.Forms.Application.StartupPath + "\\eWebClient.dll";
            int result = mySdk.eWeb_InstallEngineFromPath(engine);
            result = mySdk.eWeb_Purchase(Form1.eSellStoreID, "", "", couponID, "", "", "", Form1.eSellActID, "", data);
            string skuAttr, skuAppAttr, skuID, serial, quant, activKey, lname, fname;
            if (result < 0)
            {
                failureText = getFailureString(result);
                System.Windows.Forms.MessageBox.Show("Could not complete purchase.  Please try again.");
                return false;
            }
            else
            {
                // Only the order item at index 0 is read, and its serial out-parameter is the one
                // activated and stored.
                data.eWeb_GetOrderItemsByIndex(0, out activKey, out skuID, out skuAttr, out skuAppAttr, out serial, out quant,
                    out fname, out lname, out key);
                // Covers both a missing serial and one shorter than the 7-character minimum used
                // by manual activation.
                if (serial == null || serial.Length < 7)
                {
                    System.Windows.Forms.MessageBox.Show("Failure retrieving serial number. Please contact support");
                    return false;
                }
                result = mySdk.eWeb_ActivateSerialNumber(Form1.eSellPubID, Form1.eSellActID, serial, false);
                if (result < 0)
                {
                    failureText = getFailureString(result);
                    System.Windows.Forms.MessageBox.Show("Could not complete activation.  Please contact support.");
                    return false;
                }
                else
                {
                    if (!writeSerialNum(serial))
                    {
                        System.Windows.Forms.MessageBox.Show("Problem saving serial number to disk.");
                        return false;
                    }
                    else
                    {
                        // Same order as the Activate button: LicenseStatus from the serial's first
                        // letter, then Form1.SerialNumber.
                        Form1.LicenseStatus = GetLicenseFromSerialNum(serial);
                        Form1.SerialNumber = serial;
                        return true;
                    }
                }
            }
        }

        private void PurchaseBtn_Click(object sender, System.EventArgs e)
		{
            // Purchase shows its own failure messages, so on false this form simply stays open for
            // another choice.
            if (Purchase())
            {
                Close();
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.MessageBox.Show("dorroLin Activation Successfull.");
            }
        }

		private void TrialBtn_Click(object sender, System.EventArgs e)
		{
			// Trial mode needs earlier acceptance of the legal terms, read from the first line of
			// the file at Util.PCLegalPath(). The file is expected to exist and to have a first
			// line.
			StreamReader sw = new StreamReader(Util.PCLegalPath());
            if( sw != null) 
			{
				string s = sw.ReadLine();
				sw.Close();
				if( s.StartsWith("user agreed = yes") )
				{
					Form1.LicenseStatus = 0;
					Close();
				}
				else
				{			
					// Without acceptance, the legal dialog opens modally and this form stays open
					// with no status set, so the user presses Use Trial again afterwards.
					legal f = new legal();
					f.ShowDialog();				
				}
			}
		}

		private void InputSerialNumber_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Feature test shared in shape by the IsLicFor* methods. It returns true when "W" first
		/// appears within indexes 0 to 4 of Form1.SerialNumber; a W at index 2 passes, but a first
		/// W at index 5 fails.
		/// </summary>
		public static bool IsLicForFullWords()
		{
			int n = Form1.SerialNumber.ToString().IndexOf("W"); 
			if((n<0) || (n>=5) ) 
				return false;
			return true;

		}
		/// <summary>
		/// Same first-five-characters test, for the letter "T".
		/// </summary>
		public static bool IsLicForStandardWords()
		{
			
			int n = Form1.SerialNumber.ToString().IndexOf("T"); 
			if((n<0) || (n>=5) ) 
				return false;
			return true;
		}
		/// <summary>
		/// Same test, for the letter "N".
		/// </summary>
		public static bool IsLicForNotes()
		{
			int n = Form1.SerialNumber.ToString().IndexOf("N"); 
			if((n<0) || (n>=5) ) 
				return false;
			return true;
		}
		/// <summary>
		/// Same test, for the letter "C".
		/// </summary>
		public static bool IsLicForCreateWords()
		{
			int n = Form1.SerialNumber.ToString().IndexOf("C"); 
			if((n<0) || (n>=5) ) 
				return false;
			return true;
		}
		public static bool IsLicForTrial()
		{
			int n = Form1.SerialNumber.ToString().IndexOf("I"); 
			if((n<0) || (n>=5) ) 
				return true;
			return false;
		}
        /// <summary>
        /// Same first-five-characters test, for the letter "E".
        /// </summary>
        public static bool IsLicForImp()
        {
            int n = Form1.SerialNumber.ToString().IndexOf("E"); 
            if( (n<0) || (n>=5) ) 
                return false;
            return true;
        }

	}

}

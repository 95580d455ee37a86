//------------------------------------------------------------------------------
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;



//------------------------------------------------------------------------------
namespace Savanna
{
   /// <summary>
   ///    Summary description for Form1.
   /// </summary>
   public class Form1 : System.Windows.Forms.Form
   {
      /// <summary>
      /// Static, so it is shared by every Form1 instance. Once a license file has been read, it is
      /// set to a relative path to the fixed-name copy of that file.
      /// </summary>
      public static string      licenseFile = "";
      public static string      licenseeName = "";
      public static string      licenseeEmail = "";
      /// <summary>
      /// Static flag. The constructor sets it when the key rebuilt from mainForm's stored name and
      /// email matches mainForm.licenseeKey. Each license-file check then overwrites it with that
      /// check's result.
      /// </summary>
      public static bool        validLicenseKey = false;
      public System.Windows.Forms.TextBox textBoxName;
      public System.Windows.Forms.TextBox textBoxEmail;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Button buttonClose;
      private System.Windows.Forms.Button buttonSaveKey;
      /// <summary>
      /// Upper-cased, 24-character working copy of the email, rebuilt on every generateKey call.
      /// </summary>
      private string            email = "";
      private System.Windows.Forms.Button buttonReadLicense;
      public System.Windows.Forms.Label label2;
      private System.Windows.Forms.Label label3;
      public System.Windows.Forms.StatusBar statusBar1;
      public System.Windows.Forms.TextBox textBoxLicenseKey;
      private System.Windows.Forms.Label labelExplan;
      private System.Windows.Forms.OpenFileDialog dialogOpenLicense;
      public System.Windows.Forms.TextBox textBoxAffiliate;
      private string            fileName = "";
      private main              mainParent;

      /// <summary>
      /// Scratch values for generateKey. By the time the email loop runs, keyb holds the
      /// three-digit name hash, which scales every key group.
      /// </summary>
      private uint              key = 0;
      private uint              keyb = 127;
      public uint               valb = 0;


      private MsgText           msgText = new MsgText();

    	   
   	// Byte string to decode is: 
   	private byte[] int2 = {0x5B, 0xAC, 0xAC, 0xAC, 0xAA, 
   									   0x06, 0x8c, 0x7e, 0x93, 0x8a, 
   									   0x85, 0x89, 0x75, 0x93, 0x7e,
   									   0x93, 0x83, 0xAA, 0x0b, 0x7c,
   									   0x8b, 0x78, 0x5d}; 

      private System.ComponentModel.Container components = null;

       
      //------------------------------------------------------------------------------
      public Form1( main mainparent)
      {
         InitializeComponent();
         labelExplan.Text = msgText.msg0044;

         // The stored licensee is copied into the text boxes before the key is regenerated,
         // because generateKey reads the boxes rather than taking arguments.
         textBoxName.Text = mainForm.licenseeName;
         textBoxEmail.Text = mainForm.licenseeEmail;
         mainParent = mainparent;
   
         if ( mainForm.customerIsAffiliate )
         {
            label2.Text = "Affiliate";
         }

         // generateKey returns "" when the name or email is empty, so the empty test keeps an
         // empty stored key from counting as a match.
         string keyx = generateKey();

         if ( keyx != ""  &&  keyx == mainForm.licenseeKey ) {
            textBoxLicenseKey.Text = keyx;
            validLicenseKey = true;
         }
      }



      //------------------------------------------------------------------------------
      // Clean up any resources being used.
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if( components != null )
               components.Dispose();
         }
         base.Dispose( disposing );
      }



      //------------------------------------------------------------------------------
      // Required method for Designer support - do not modify
      // the contents of this method with the code editor.
      //------------------------------------------------------------------------------
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
         this.textBoxName = new System.Windows.Forms.TextBox();
         this.textBoxEmail = new System.Windows.Forms.TextBox();
         this.label1 = new System.Windows.Forms.Label();
         this.buttonClose = new System.Windows.Forms.Button();
         this.buttonSaveKey = new System.Windows.Forms.Button();
         this.buttonReadLicense = new System.Windows.Forms.Button();
         this.label2 = new System.Windows.Forms.Label();
         this.label3 = new System.Windows.Forms.Label();
         this.statusBar1 = new System.Windows.Forms.StatusBar();
         this.textBoxLicenseKey = new System.Windows.Forms.TextBox();
         this.labelExplan = new System.Windows.Forms.Label();
         this.dialogOpenLicense = new System.Windows.Forms.OpenFileDialog();
         this.textBoxAffiliate = new System.Windows.Forms.TextBox();
         this.SuspendLayout();
         // 
         // textBoxName
         // 
         this.textBoxName.Location = new System.Drawing.Point(128, 24);
         this.textBoxName.Name = "textBoxName";
         this.textBoxName.Size = new System.Drawing.Size(232, 20);
         this.textBoxName.TabIndex = 0;
         this.textBoxName.Text = "";
         this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
         // 
         // textBoxEmail
         // 
         this.textBoxEmail.Location = new System.Drawing.Point(128, 64);
         this.textBoxEmail.Name = "textBoxEmail";
         this.textBoxEmail.Size = new System.Drawing.Size(232, 20);
         this.textBoxEmail.TabIndex = 1;
         this.textBoxEmail.Text = "";
         // 
         // label1
         // 
         this.label1.Location = new System.Drawing.Point(32, 104);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(88, 24);
         this.label1.TabIndex = 3;
         this.label1.Text = "License Key:";
         this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // buttonClose
         // 
         this.buttonClose.Location = new System.Drawing.Point(16, 224);
         this.buttonClose.Name = "buttonClose";
         this.buttonClose.TabIndex = 4;
         this.buttonClose.Text = "Close";
         this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
         // 
         // buttonSaveKey
         // 
         this.buttonSaveKey.Location = new System.Drawing.Point(496, 224);
         this.buttonSaveKey.Name = "buttonSaveKey";
         this.buttonSaveKey.TabIndex = 6;
         this.buttonSaveKey.Text = "Save Key";
         this.buttonSaveKey.Click += new System.EventHandler(this.buttonSaveKey_Click);
         // 
         // buttonReadLicense
         // 
         this.buttonReadLicense.Location = new System.Drawing.Point(344, 224);
         this.buttonReadLicense.Name = "buttonReadLicense";
         this.buttonReadLicense.Size = new System.Drawing.Size(136, 23);
         this.buttonReadLicense.TabIndex = 8;
         this.buttonReadLicense.Text = "Read License File";
         this.buttonReadLicense.Click += new System.EventHandler(this.buttonReadLicense_Click);
         // 
         // label2
         // 
         this.label2.Location = new System.Drawing.Point(32, 24);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(96, 23);
         this.label2.TabIndex = 9;
         this.label2.Text = "Name:";
         this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // label3
         // 
         this.label3.Location = new System.Drawing.Point(32, 64);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(96, 23);
         this.label3.TabIndex = 10;
         this.label3.Text = "Email:";
         this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // statusBar1
         // 
         this.statusBar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.statusBar1.Location = new System.Drawing.Point(0, 254);
         this.statusBar1.Name = "statusBar1";
         this.statusBar1.ShowPanels = true;
         this.statusBar1.Size = new System.Drawing.Size(584, 24);
         this.statusBar1.SizingGrip = false;
         this.statusBar1.TabIndex = 11;
         // 
         // textBoxLicenseKey
         // 
         this.textBoxLicenseKey.Location = new System.Drawing.Point(128, 104);
         this.textBoxLicenseKey.Name = "textBoxLicenseKey";
         this.textBoxLicenseKey.Size = new System.Drawing.Size(432, 20);
         this.textBoxLicenseKey.TabIndex = 12;
         this.textBoxLicenseKey.Text = "";
         // 
         // labelExplan
         // 
         this.labelExplan.Location = new System.Drawing.Point(16, 136);
         this.labelExplan.Name = "labelExplan";
         this.labelExplan.Size = new System.Drawing.Size(552, 80);
         this.labelExplan.TabIndex = 13;
         // 
         // textBoxAffiliate
         // 
         this.textBoxAffiliate.Location = new System.Drawing.Point(400, 24);
         this.textBoxAffiliate.Name = "textBoxAffiliate";
         this.textBoxAffiliate.ReadOnly = true;
         this.textBoxAffiliate.Size = new System.Drawing.Size(72, 20);
         this.textBoxAffiliate.TabIndex = 14;
         this.textBoxAffiliate.Text = "Affiliate";
         this.textBoxAffiliate.Visible = false;
         // 
         // Form1
         // 
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         this.ClientSize = new System.Drawing.Size(584, 278);
         this.Controls.Add(this.textBoxAffiliate);
         this.Controls.Add(this.labelExplan);
         this.Controls.Add(this.textBoxLicenseKey);
         this.Controls.Add(this.statusBar1);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.buttonReadLicense);
         this.Controls.Add(this.buttonSaveKey);
         this.Controls.Add(this.buttonClose);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.textBoxEmail);
         this.Controls.Add(this.textBoxName);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "Form1";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.Text = "Savanna License Key Management";
         this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
         this.ResumeLayout(false);

      }
      //------------------------------------------------------------------------------



      //------------------------------------------------------------------------------
      private void textBoxName_TextChanged(object sender, System.EventArgs e)
      {
         // Editing the name clears any status left over from an earlier check.
         statusBar1.Text = "";
      }



      //------------------------------------------------------------------------------
      private void buttonClose_Click(object sender, System.EventArgs e)
      {
         this.Close();
      }



      //------------------------------------------------------------------------------
      private void buttonSaveKey_Click(object sender, System.EventArgs e)
      {
         // Both fields feed generateKey, so a save with either one empty is refused before any key
         // comparison.
         if ( textBoxName.Text == ""  ||  textBoxEmail.Text == "" ) {
            MessageBoxButtons  button = MessageBoxButtons.OK;
            String  message = msgText.msg0046;
            String  caption = "Savanna License";
            MessageBox.Show( message, caption, button, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign );
            return;
         }

         new CompareLicense();

         // The typed key must equal the key regenerated from the current name and email exactly,
         // including the upper-case hex and the dashes between groups.
         if ( generateKey() != textBoxLicenseKey.Text ) {
            MessageBoxButtons  button = MessageBoxButtons.OK;
            String  message = msgText.msg0047;
            String  caption = "Savanna License";
            MessageBox.Show( message, caption, button, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign );
            return;
         }

         // writeLicense receives the bare name. The ".License" suffix is added only afterwards, to
         // find the written file by a relative path in the current directory so it can be hidden.
         fileName = "Savanna";
         SaveLicense saveLicense = new SaveLicense();
         saveLicense.writeLicense( this, textBoxName.Text, fileName, textBoxLicenseKey.Text );
         fileName = fileName + ".License";
         File.SetAttributes( fileName, File.GetAttributes(fileName) | FileAttributes.Hidden );
      }



      //------------------------------------------------------------------------------
      private void buttonReadLicense_Click(object sender, System.EventArgs e)
      {
         string       localLicense = "";
         string       upperName = "";
         DialogResult result;

         // Name and email are required because the license check compares them with the values
         // stored in the file.
         if ( textBoxName.Text == ""  ||  textBoxEmail.Text == "" ) {
            Thread.Sleep( 100 );
            MessageBoxButtons  button = MessageBoxButtons.OK;
            String  message = msgText.msg0046;
            String  caption = "Savanna License";
            MessageBox.Show( message, caption, button, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign );
            return;
         }

         OpenFileDialog openDialog = new OpenFileDialog();
         openDialog.Filter = "License files (*.License)|*.License";
         openDialog.Title = "Open License File";
         openDialog.FilterIndex = 1;
         openDialog.RestoreDirectory = true;
         result = openDialog.ShowDialog();
         if ( result == DialogResult.Cancel ) {
            return;
         }

         fileName = openDialog.FileName;
         if ( fileName == "" ) {
            Thread.Sleep( 100 );
            MessageBoxButtons  button = MessageBoxButtons.OK;
            String  message = msgText.msg0045;
            String  caption = "Savanna License";
            MessageBox.Show( message, caption, button, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign );
            return;
         }

         upperName = fileName.ToUpper();
         // The suffix test is case-insensitive because it runs on the upper-cased path.
         if ( upperName.Substring( upperName.Length-8, 8 ) != ".LICENSE" ) {
            Thread.Sleep( 100 );
            MessageBoxButtons  button = MessageBoxButtons.OK;
            String  message = msgText.msg0045;
            String  caption = "Savanna License";
            MessageBox.Show( message, caption, button, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign );
            return;
         }

         textBoxAffiliate.Visible = false;
         if ( upperName.Length < 9 ) {
            return;
         }
         // Any file whose base name ends in E counts as an affiliate license. For example,
         // "Affiliate.License" ends in "E.LICENSE", while "Savanna.License" ends in "A.LICENSE".
         if ( upperName.Substring( upperName.Length-9, 9 ) == "E.LICENSE" ) {
            mainForm.customerIsAffiliate = true;
         } else {
            mainForm.customerIsAffiliate = false;
         }

         // The chosen file is copied into SavannaDirectory under a fixed name for its kind. That
         // copy, not the chosen file, is what gets validated.
         licenseFile = fileName;
         if ( mainForm.customerIsAffiliate ) {
            licenseFile = ".\\Affiliate.License";
            localLicense = mainForm.SavannaDirectory + "\\Affiliate.License";
         } else {
            licenseFile = ".\\Savanna.License";
            localLicense = mainForm.SavannaDirectory + "\\Savanna.License";
         }

         // Hidden or read-only attributes on an old copy would block the delete, so they are
         // cleared first. Failures in these two steps are ignored because no copy may exist yet.
         if ( localLicense != fileName ) {
            try {
               File.SetAttributes( localLicense, FileAttributes.Normal );
            } catch ( IOException ) {
            }
            try {
               File.Delete( localLicense );
            } catch ( IOException ) {
            }
            // A failed copy is reported but the method carries on, so the check below runs on
            // whatever file is at localLicense.
            try {
               File.Copy( fileName, localLicense );
            } catch ( IOException exception ) {
               Thread.Sleep( 100 );
               MessageBoxButtons  button = MessageBoxButtons.OK;
               String  message = exception.Message;
               String  caption = "Savanna License";
               MessageBox.Show( message, caption, button, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign );
            }
            try {
               File.SetAttributes( localLicense, FileAttributes.Hidden );
            } catch {
            }
         } else {
            // When the user picked the local copy itself, it is only hidden again.
            try {
               File.SetAttributes( localLicense, FileAttributes.Hidden );
            } catch {
            }
         }

         GetLicenseInfo getLicenseInfo = new GetLicenseInfo();
         // On success validLicenseInfo also fills the key box and mainForm's licensee fields, so
         // those change only for a valid file.
         validLicenseKey = getLicenseInfo.validLicenseInfo( this, localLicense );
         if ( !validLicenseKey ) {
            Thread.Sleep( 100 );
            MessageBoxButtons  button = MessageBoxButtons.OK;
            String  message = msgText.msg0045;
            String  caption = "Savanna License";
            MessageBox.Show( message, caption, button, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign );
            // On failure the affiliate flag is reset and the main window title switches to the
            // trial text built from int2.
            mainForm.customerIsAffiliate = false;
            bitChar bitCharRef = new bitChar();
            string trialText = bitCharRef.getBitString( int2, 0, 23 );
            mainParent.Text = "Savanna Crossword Compiler - Trial: " + trialText;
            statusBar1.Text = "Invalid License";
            return;
         }

         if ( mainForm.customerIsAffiliate ) {
            textBoxAffiliate.Visible = true;
         }

         // Reached only for a valid file. The affiliate text is appended to the message when the
         // file was an affiliate license.
         if ( validLicenseKey ) {
            Thread.Sleep( 100 );
            MessageBoxButtons  button = MessageBoxButtons.OK;
            String  message = msgText.msg0076;
            if ( mainForm.customerIsAffiliate ) {
               message = message + msgText.msg0079;
            }
            String  caption = "Savanna License";
            MessageBox.Show( message, caption, button, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign );
            statusBar1.Text = "Valid License";
            mainParent.Text = "Savanna Crossword Compiler";
            this.Close();
         }
      }



      //------------------------------------------------------------------------------
      private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
      {
         // Closing a dialog shown with ShowDialog only hides it, and it ends the modal run, so the
         // other windows are enabled again (hiding it instead leaves them disabled under Mono).
         if (!this.Modal)
         {
            e.Cancel = true;
            this.Hide();
         }
      }



      private void textBox1_TextChanged(object sender, System.EventArgs e)
      {
         generateKey();

      }



      //------------------------------------------------------------------------------
      private string generateKey()
      {
         // Builds a 59-character key: twelve four-character hex groups joined by dashes. Each
         // group comes from one pair of email characters, scaled by a three-digit hash of the
         // name. Returns "" when either field is empty.
         int          i = 0;
         int          j = 0;
         int          n = 0;
         int          t = 0;
         int          c1 = 0;
         uint         hash = 0;
         string       name;
         string       temp = "";
         string       a = "savsavsavsavsavsavsavsav"; 
         string       temp3 = "";
         string[]     temp2 = new string [24];
         string       T;
         byte         A;
         byte         b;
         ulong        z = 0;
   
         if ( textBoxName.Text == "" ) {
            return "";
         }
         if ( textBoxEmail.Text == "" ) {
            return "";
         }

         name = textBoxName.Text.ToUpper();
         email = textBoxEmail.Text.ToUpper();

         // Short names are padded after upper-casing, so the pad stays a lower-case 'x': "AB"
         // becomes "ABx".
         if ( name.Length < 3 ) {
            name = name.PadRight( 3, 'x');
         }


         // Each character adds to the uint hash its code, plus 11 times ((i+73)*(code+89)+code),
         // plus its index.
         for ( i=0; i<name.Length; i++ )
         {
            A = (byte) name[i];
            hash += A;
                     
            c1 = A;
            j = (i + 73) * (c1 + 89);

            valb = (uint) ((j + A) * 11);
            hash += valb + (uint) i;
         }


         // Only the last three decimal digits are kept, so 1234567 gives 567. A shorter value is
         // padded on the right, so 42 gives 420. The result always lies between 0 and 999.
         temp3 = hash.ToString();
         if ( temp3.Length > 3 ) {
            temp3 = temp3.Substring( temp3.Length-3, 3 );
         }
         
         if ( temp3.Length < 3 ) {
            temp3 = temp3.PadRight( 3, '0');
         }

         hash = Convert.ToUInt32( temp3 );

         keyb = hash;

         // The email is brought to exactly 24 characters. A short one is prefixed with the start
         // of the "sav" filler, so a 5-character email gets 19 filler characters. A longer one
         // keeps only its last 24 characters.
         j = email.Length;
         if ( j < 24 ) {
            n = 24-j;
            for (i=0; i<n; i++) {
               temp = temp + a[i];
            }
            temp = temp + email;
            email = temp;
         }


         email = email.Substring(email.Length-24, 24);
         j = 0;
         T = "";

         // Twelve passes over the character pairs (0,1), (2,3) up to (22,23). j counts the passes
         // and numbers the groups.
         for ( i=0; i<24; i=i+2 ) {
            A = (byte) email[i];
            b = (byte) email[i+1];
            c1 = A;
            c1 += b;

            t = (i + 173) * (c1 + 99) * (j + 7);
            hash = (uint) (A * t);

            valb = (uint) ((t + b) * 181);

            hash += valb;
            
            key = hash;

            temp2[i] = key.ToString();
            // z is a ulong, so key times keyb (at most 999) cannot overflow.
            z = Convert.ToUInt32( temp2[i] );
            z = z * keyb;
            // X2 gives at least two upper-case hex digits. A longer value keeps its last four
            // digits (0x12345 becomes "2345"), and a shorter one is padded on the right (0x1A
            // becomes "1A00").
            temp2[j] = String.Format( "{0:X2}", z );                  // convert to base 16
            if ( temp2[j].Length > 4 ) {
               temp2[j] = temp2[j].Substring( temp2[j].Length-4, 4 );
            }

            if ( temp2[j].Length < 4 ) {
               temp2[j] = temp2[j].PadRight(4,'0');
            }

            T = T + temp2[j];
            // No dash follows the last group, at i = 22.
            if ( i < 22 ) {
               T = T + "-";
            }
            j = j + 1;
         }
      return T;
      }
      //------------------------------------------------------------------------------


   }
   //____________________________________________________________________________
} // end of Form1
//____________________________________________________________________________

/*
 * Checks a license file and, when it is valid, copies its key and licensee details into Form1 and
 * mainForm. validLicenseInfo clears the file's attributes, reads every byte, and then marks the
 * file hidden and read-only again. It then decodes segments of the bytes with bitChar. The first
 * is a fixed marker that must match once dashes are removed. The second is the key, which is
 * regrouped into dashed groups of four. The last is a name and an email separated by a tab, and
 * both must equal what the user typed into Form1.
 */
using System;
using System.IO;
using System.Windows.Forms;



namespace Savanna
{
   /// <summary>
   /// Summary description for GetLicenseInfo.
   /// </summary>
   public class GetLicenseInfo
   {
      private bitChar   bitCharRef = new bitChar();
      private MsgText   msgText = new MsgText();
      private string    licenseFileName;
      private FileStream FilePtr;
      private BinaryWriter BinWriter;


      //---------------------------------------------------------------------------
      public GetLicenseInfo()
      {
      }

   	
      //---------------------------------------------------------------------------
      public bool validLicenseInfo( Form1 parentForm, string fileName )
      {
         int        i = 0;
         int        n = 0;
         string     temp;
         string     temp2;
         string     temp3;
         string     temp4;
         string     email;
         long       length;
         bool       tabx = false;

         // Attributes are reset before opening because File.Open with only FileMode.Open asks for
         // read and write access, which a read-only file refuses.
         licenseFileName = fileName;
         try {
            File.SetAttributes( licenseFileName, FileAttributes.Normal );
         } catch ( IOException ) {
            return false;
         }
         try {
            File.SetAttributes( licenseFileName, FileAttributes.Archive );
         } catch ( IOException ) {
            return false;
         }
		   try {
   			FilePtr = File.Open( licenseFileName, FileMode.Open );
         } catch ( IOException ) {
            return false;
         }
         length = FilePtr.Length;
         // An empty file is rejected before any decoding.
         if ( length == 0 ) {
            FilePtr.Close();
            return false;
         }
         byte[] binaryBytes = new byte[length];
         
         BinWriter = new BinaryWriter( FilePtr );
         try {
           BinWriter.BaseStream.Read( binaryBytes, 0, (int) length );
         } catch ( IOException exception ) {
            MessageBox.Show( exception.Message, "Savanna License Key", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign );
            return false;
         }
			FilePtr.Close();
         // After reading, the file is hidden and made read-only again. Form1 clears these
         // attributes before it replaces the file.
         File.SetAttributes( licenseFileName, File.GetAttributes(licenseFileName) | FileAttributes.Hidden );
         File.SetAttributes( licenseFileName, File.GetAttributes(licenseFileName) | FileAttributes.ReadOnly );


         temp = bitCharRef.getBitString( binaryBytes, 0, 18 );
         if ( temp == ""  ||  temp == null ) {
            return false;
         }
         i = 0;
         temp2 = "";
         // The first 18 decoded characters, with dashes dropped, must equal the marker string
         // exactly.
         for ( n=0; n<18; n++ ) {
            if ( temp[n] != '-' ) {
               temp2 = temp2 + temp[n];
            }
         }
         temp = "JmMAB0193827849332";
         if ( temp != temp2 ) {
 				parentForm.statusBar1.Text = msgText.msg0050;
            return false;
         }

         temp = bitCharRef.getBitString( binaryBytes, 18, 66 );
         temp2 = "";
         temp3 = "";
         i = 0;
         // Regroups the key characters into fours separated by dashes, so "ABCDEFGH12" becomes
         // "ABCD-EFGH-12". The last-character test comes first, so a length that is a multiple of
         // four gets no trailing dash.
         for ( n=0; n<temp.Length; n++ ) {
            temp3 = temp3 + temp[n];
            i++;
            if ( n == temp.Length-1 ) {
               temp2 += temp3;
               break;
            } else if ( i == 4 ) {
               temp2 += temp3;
               temp2 += "-";
               temp3 = "";
               i = 0;
            }
         }


         temp = bitCharRef.getBitString( binaryBytes, 407, (int) length );   // start at 407
         temp4 = "";
         email = "";
         i = 0;
         // Scans length minus 441 characters. Those before a tab (code 9) form the name and those
         // after it form the email. Both must match the text boxes exactly, case included.
         for ( n=0; n<(int)length-18-48-341-34; n++ ) {
            if ( temp[n] == 9 ) {
               tabx = true;
               i = 0;
            } else if ( tabx == true ) {
               email = email + temp[n];
               i++;
            } else {
               temp4 = temp4 + temp[n];
               i++;
            }
         }
         if ( parentForm.textBoxName.Text != temp4  ||  parentForm.textBoxEmail.Text != email ) {
            return false;
         }

         // Only a fully matching file reaches this point. The regrouped key is shown and is stored
         // with the licensee in mainForm.
         parentForm.textBoxLicenseKey.Text = temp2;
         mainForm.licenseeName  = parentForm.textBoxName.Text;
         mainForm.licenseeEmail = parentForm.textBoxEmail.Text;
         mainForm.licenseeKey   = parentForm.textBoxLicenseKey.Text;
         return true;
      }
   	


      //-----------------------------------------------------------|sp-new-line|
      // Put a String out to the file
      //
      void putString( string str ) {
         if ( str == null ) {
            return;
         }	
         byte[] binaryBytes = bitCharRef.putBitString( str );
         try {
            BinWriter.BaseStream.Write( binaryBytes, 0, str.Length );		                     // write to disk
         } catch ( IOException ) {
         }
      } // putString()

   }  // end of GetLicenseInfo
}

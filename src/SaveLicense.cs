using System;
using System.IO;
using System.Windows.Forms;



namespace Savanna
{
   /// <summary>
   /// Writes a license key typed into the license dialog (Form1) to "<fileName>.License"
   /// in the working directory, in the layout GetLicenseInfo.validLicenseInfo reads:
   /// the 18 character signature, the 48 key characters without hyphens, 341 filler
   /// bytes, the name, a TAB and the email, then 34 trailing bytes.
   /// </summary>
   public class SaveLicense
   {
      private bitChar   bitCharRef = new bitChar();
      private FileStream FilePtr;
      private BinaryWriter BinWriter;


      //---------------------------------------------------------------------------
      public SaveLicense()
      {
      }

   	
      //---------------------------------------------------------------------------
      public bool writeLicense( Form1 parent, string name, string fileName, string key )
      {
         int        n = 0;
         string     temp = "";
         string     licenseFileName = fileName + ".License";

         // A license read before is left hidden and read-only.
         try {
            File.SetAttributes( licenseFileName, FileAttributes.Normal );
         } catch ( IOException ) {
         }
         try {
            FilePtr = File.Open( licenseFileName, FileMode.Create );
         } catch ( IOException exception ) {
            MessageBox.Show( exception.Message, "Savanna License Key", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign );
            return false;
         }
         BinWriter = new BinaryWriter( FilePtr );

         putString( "JmMAB0193827849332" );

         for ( n=0; n<key.Length; n++ ) {
            if ( key[n] != '-' ) {
               temp = temp + key[n];
            }
         }
         putString( temp );

         putString( new string( '\0', 341 ) );
         putString( name + (char) 9 + parent.textBoxEmail.Text );
         putString( new string( '\0', 34 ) );

         FilePtr.Close();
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

   }  // end of SaveLicense
}

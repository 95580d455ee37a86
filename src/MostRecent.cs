using System;

using System.Windows.Forms;
using System.IO;

using Microsoft.Win32;
using System.Data;
using System.Drawing.Printing;

using System.Collections.Specialized;

namespace Savanna
{
	/// <summary>
	/// Summary description for MostRecent.
	/// </summary>
	public class MostRecent
	{
		/// <summary>
		/// Names the registry subkey for each list, via ToString(), so renaming a member orphans
		/// that list's stored entries.
		/// </summary>
		public enum RecentType
		{
			DesignMRU,
			CaptureMRU,
			RunMRU
		}

		/// <summary>
		/// Chooses which registry subkey this list reads and writes, so each list kind keeps its
		/// own entries.
		/// </summary>
		private RecentType m_eType;
		/// <summary>
		/// Menu whose trailing items this class owns; every rebuild deletes them back to
		/// m_iRootFirst.
		/// </summary>
		private MenuItem m_Root;
		/// <summary>
		/// Invoked with the full stored path when an entry is clicked, before the entry moves to
		/// the front.
		/// </summary>
		private FileToLoad m_Callback;
		/// <summary>
		/// Index of the separator this class adds; file entries start at m_iRootFirst + 1, which
		/// the click handler relies on.
		/// </summary>
		private int m_iRootFirst; 
		/// <summary>
		/// Upper bound on stored entries; kept at zero or above, and zero empties the list.
		/// </summary>
		private int m_maxCount;
		/// <summary>
		/// Full paths, most recent first, with no duplicates after Add; menu text is derived from
		/// these.
		/// </summary>
		private StringCollection m_strArr;

		/// <summary>
		///  ctor
		/// </summary>
		/// <param name="typ">Design, Capture, or Run</param>
		/// <param name="mnu">Root node</param>
		/// <param name="cb">Delegate to call</param>
		public MostRecent(RecentType typ, MenuItem mnu, FileToLoad cb)
		{
			m_eType = typ;
			m_Root = mnu;
			m_Callback = cb;

			// maxCount should be read from Registry, otherwise set it to 4.
			m_maxCount = 4;		// default to 4 most recent files

			// remember the top-most position in the Menu tree that MRU files are inserted.
			// items from this point on should be MRU.  We want to remove current
			// items and re-add them to ensure correct order and proper count.
			m_iRootFirst = m_Root.MenuItems.Count;

			// create an array to keep the entries.
			m_strArr = new StringCollection();

			// Read maxCount as a DWORD, if required, from Registry.
			RegistryKey app = Application.UserAppDataRegistry; 
			// Opened read-only and may be null the first time, when nothing has been written yet.
			RegistryKey key = app.OpenSubKey( m_eType.ToString() );
			if ( key != null )
			{
				// Values are unboxed straight to int, so they must be DWORDs such as
				// writeToRegistry stores.
				m_maxCount = (int)key.GetValue("MaxCount");
				if (m_maxCount < 0)
				{
					m_maxCount = 0;
				}

				// Read in the current count
				int countMax = (int)key.GetValue("Current");
				// Entries File0..File{Current-1} are read in order; stale higher-numbered values
				// from a longer earlier list are ignored.
				for (int i=0; i<countMax; i++)
				{
					string strName = string.Format("File{0}", i);
					string strPath = (string)key.GetValue(strName);
					// An empty path ends loading, so later entries are dropped even if Current
					// counts them.
					if (strPath.Length <= 0)
					{
						break;
					}
					m_strArr.Add( strPath );
				}
			}
			// update the UI
			updateMruMenuItems();
		}

		/// <summary>
		/// Setting a negative value stores zero; any change trims the tail, rebuilds the menu and
		/// rewrites the registry.
		/// </summary>
		public int MaxCount
		{
			get
			{
				return m_maxCount;
			}
			set
			{
				m_maxCount = value;
				if (m_maxCount < 0)
				{
					m_maxCount = 0;
				}
				setMaxCount();
			}
		}



		/// <summary>
		/// Creates the subkey if absent; Current tells readers how many File{n} values are valid,
		/// because older extra values are not deleted.
		/// </summary>
		private void writeToRegistry()
		{
			string strName;
			RegistryKey app = Application.UserAppDataRegistry; 
			RegistryKey key = app.CreateSubKey( m_eType.ToString() );
			key.SetValue("MaxCount", m_maxCount);
			key.SetValue("Current", m_strArr.Count);

			for (int i=0; i<m_strArr.Count;i++)
			{
				strName = string.Format("File{0}", i);
				key.SetValue(strName, m_strArr[i]);
			}
		}

		/// <summary>
		/// Menu caption is the last path segment without its extension, e.g. "C:\dir\puz.cwd" gives
		/// "puz".
		/// </summary>
		private string extractFileName(string pth)
		{
			int index1 = pth.LastIndexOf("\\");
			int index2 = pth.LastIndexOf("/");
			// Either separator counts, so "a/b\c.x" and "a\b/c.x" both give "c".
			index1 = Math.Max( index1, index2 );
			int index3 = pth.LastIndexOf(".");
			string strRet;
			// A dot before the last separator is not an extension: "C:\d.x\file" gives "file", not
			// a cut name.
			if (index3 > index1)
			{
				strRet = pth.Substring(index1+1, index3-index1-1);
			}
			else
			{
				strRet = pth.Substring(index1+1);
			}
			return strRet;
		}

		/// <summary>
		/// Moves or inserts filePath at the front, then trims, rebuilds the menu and persists.
		/// </summary>
		public void Add( string filePath )
		{
			// Add to front
			m_strArr.Insert(0, filePath);

			// get rid of duplicates
			for (int j=m_strArr.Count-1; j>0;j--)
			{
				// Keeps the earliest copy and drops later ones, so the newly inserted front entry
				// survives: [B, A, B, C] becomes [B, A, C]. Comparison is exact and
				// case-sensitive.
				for (int i=0; i<j; i++)
				{
					if (m_strArr[j] == m_strArr[i])
					{
						// remove the duplicate
						m_strArr.RemoveAt(j);
						// Removing at j shifts only later indices, so continuing the outer loop
						// downward stays correct.
						break;
					}
				}
			}
			
			// Remove tail if too big
			removeIfTooBig();

			// Update Menu
			updateMruMenuItems();

			// Update Registry.
			writeToRegistry();
		}
		/// <summary>
		/// Update the MRU list
		/// 
		/// We always remove and re-add everything because I could not figure out how to
		/// calculate placement of the new MenuItem unless I knew what the parent index
		/// (which I can then calculate from ".Parent").  Then I could do:
		/// mnuParent.MenuItems.InsertAt( nth position in MenuItems, new MenuItem  )
		/// </summary>
		private void updateMruMenuItems()
		{
			// Remove items we previously added, back to the root.
			for (int i=m_Root.MenuItems.Count-1;i>=m_iRootFirst;i--)
			{
				// Removes from the end so earlier indices are unaffected while deleting.
				m_Root.MenuItems.RemoveAt( i );
			}

			// Add a seperator before adding list of 4 files to open
			MenuItem mnuTem = new MenuItem();
			// A "-" caption makes a menu separator; it is added even when the list is empty.
			mnuTem.Text = "-";
			m_Root.MenuItems.Add( mnuTem );


			// add all the files currently in the list
			for (int i=0; i<m_strArr.Count; i++)
			{
				mnuTem = new MenuItem();
				mnuTem.Text = extractFileName(m_strArr[i]);
				mnuTem.Click += new System.EventHandler((sender, e ) => 
				{
					// Position is read from the clicked item at click time, since every rebuild
					// replaces all items.
					MenuItem mi = (MenuItem)sender;
					// get the index
					int index = mi.Index - m_iRootFirst-1;
					// ensure it's valid
					if (index>=0 && index<m_strArr.Count)
					{
						// fire the event
						m_Callback( m_strArr[index]);
					// update the mru
					Add(m_strArr[index]);

					// update the Registry
					writeToRegistry();
					}
				} );
				// Item order matches m_strArr, which the Index arithmetic in the handler depends
				// on.
				m_Root.MenuItems.Add( mnuTem );
			}
		}


		private void removeIfTooBig()
		{
			// Drops entries from the tail until Count equals m_maxCount; with 4 and 6 entries,
			// indices 5 and 4 go.
			for (int i=m_strArr.Count-1; i>m_maxCount-1;i--)
			{
				m_strArr.RemoveAt(i);
			}
		}

		/// <summary>
		/// Trims, rebuilds the menu and persists, in that order, so the menu and registry never
		/// show more than m_maxCount.
		/// </summary>
		private void setMaxCount()
		{
			removeIfTooBig();

			updateMruMenuItems();
			// Update Registry.
			writeToRegistry();
		}
	}
}

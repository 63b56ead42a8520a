/*
 * Bridges COM events from the underlying file-manager control to .NET events on its AxFileManUI
 * wrapper. Each callback packs its ref arguments into an event-args object, has the parent raise
 * the matching event, and then writes the object's fields back into the ref parameters. Handlers
 * can therefore change the values that return to the COM caller. The delegates at the end give the
 * handler signatures for these events.
 */
using System;
using System.Runtime.InteropServices;

namespace AxTorsaRixFileManUI
{
	/// <summary>
	/// With ClassInterfaceType.None no class interface is generated, so COM sees only the
	/// implemented __FileManUI event interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxFileManUIEventMulticaster : TorsaRixFileManUI.__FileManUI
	{
		/// <summary>
		/// Set once by the constructor; every callback calls a Raise method on it and passes it as
		/// the sender.
		/// </summary>
		private AxFileManUI parent;

		public AxFileManUIEventMulticaster(AxFileManUI parent)
		{
			this.parent = parent;
		}

		public virtual void LocationChanged(ref System.String strLocationPath, ref System.Int32 lLocationID)
		{
			__FileManUI_LocationChangedEvent e = new __FileManUI_LocationChangedEvent(strLocationPath, lLocationID);
			parent.RaiseOnLocationChangedEvent(parent, e);
			// Copying back after the raise lets handler edits to e reach the COM caller through
			// the ref parameters; dropping these lines would silently discard them.
			strLocationPath = e.strLocationPath;
			lLocationID = e.lLocationID;
		}

		public virtual void ProjectChanged(ref System.String strProjectDescription, ref System.Int32 lProjectID, ref System.Boolean bMultipleSelected, ref System.Boolean bNothingSelected)
		{
			__FileManUI_ProjectChangedEvent e = new __FileManUI_ProjectChangedEvent(strProjectDescription, lProjectID, bMultipleSelected, bNothingSelected);
			parent.RaiseOnProjectChanged(parent, e);
			strProjectDescription = e.strProjectDescription;
			lProjectID = e.lProjectID;
			bMultipleSelected = e.bMultipleSelected;
			bNothingSelected = e.bNothingSelected;
		}

		public virtual void FileOpen(ref System.String strFilePath, ref System.Int32 lProjectID)
		{
			__FileManUI_FileOpenEvent e = new __FileManUI_FileOpenEvent(strFilePath, lProjectID);
			parent.RaiseOnFileOpen(parent, e);
			strFilePath = e.strFilePath;
			lProjectID = e.lProjectID;
		}

		public virtual void FileCheckOut(ref System.String strFilePath, ref System.Int32 lProjectID)
		{
			__FileManUI_FileCheckOutEvent e = new __FileManUI_FileCheckOutEvent(strFilePath, lProjectID);
			parent.RaiseOnFileCheckOut(parent, e);
			strFilePath = e.strFilePath;
			lProjectID = e.lProjectID;
		}

		public virtual void FileCheckIn(ref System.Int32 lProjectID)
		{
			__FileManUI_FileCheckInEvent e = new __FileManUI_FileCheckInEvent(lProjectID);
			parent.RaiseOnFileCheckIn(parent, e);
			lProjectID = e.lProjectID;
		}

		/// <summary>
		/// No arguments come in, so a plain EventArgs is raised and nothing is copied back.
		/// </summary>
		public virtual void ProjectDblClick()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnProjectDblClick(parent, e);
		}

		public virtual void FileCopy(ref System.Int32 lSourceProjectID, ref System.Int32 lSourceLocationID)
		{
			__FileManUI_FileCopyEvent e = new __FileManUI_FileCopyEvent(lSourceProjectID, lSourceLocationID);
			parent.RaiseOnFileCopy(parent, e);
			lSourceProjectID = e.lSourceProjectID;
			lSourceLocationID = e.lSourceLocationID;
		}
	}

	/// <summary>
	/// The sender these handlers receive is the AxFileManUI parent, not the multicaster.
	/// </summary>
	public delegate void __FileManUI_FileCheckInEventHandler(object sender, AxTorsaRixFileManUI.__FileManUI_FileCheckInEvent e);

	public delegate void __FileManUI_FileCheckOutEventHandler(object sender, AxTorsaRixFileManUI.__FileManUI_FileCheckOutEvent e);

	public delegate void __FileManUI_FileCopyEventHandler(object sender, AxTorsaRixFileManUI.__FileManUI_FileCopyEvent e);

	public delegate void __FileManUI_FileOpenEventHandler(object sender, AxTorsaRixFileManUI.__FileManUI_FileOpenEvent e);

	public delegate void __FileManUI_LocationChangedEventHandler(object sender, AxTorsaRixFileManUI.__FileManUI_LocationChangedEvent e);

	public delegate void __FileManUI_ProjectChangedEventHandler(object sender, AxTorsaRixFileManUI.__FileManUI_ProjectChangedEvent e);
}

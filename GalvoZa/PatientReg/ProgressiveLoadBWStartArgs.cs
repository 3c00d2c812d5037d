using System;
using System.Data;
using GalvoZa.BMXNet;

namespace GalvoZa.PatientReg
{
	/// <summary>
	/// Class to use in passing arguments to a Background Worker's RunWorkerAsync Method for the ProgressiveTableLoader functionality
	/// </summary>
	public class ProgressiveLoadBWStartArgs
	{
		#region Private fields
		private RemoteSession m_RemoteSession = null;
		private string m_strRPC = null;
		/// <summary>
		/// Stored as a plain Delegate, so the holder does not check its signature; whoever invokes
		/// it must match the expected argument type.
		/// </summary>
		private Delegate m_delProcessingComplete = null;
		/// <summary>
		/// The default constructor leaves this empty table named "Target" in place, so
		/// TargetDataTable is never null unless a caller assigns null.
		/// </summary>
		private DataTable m_dtTarget = new DataTable("Target");
		#endregion

		#region Constructors
		public ProgressiveLoadBWStartArgs()
		{
		}

		/// <summary>
		/// The target table is stored as given, not copied, so rows loaded in the background land
		/// in the caller's own DataTable.
		/// </summary>
		public ProgressiveLoadBWStartArgs(RemoteSession RemoteBMXSession,string RPCCallText, DataTable TargetDataTable, Delegate ProcessingCompleteDelegate)
		{
			this.m_RemoteSession = RemoteBMXSession;
			this.m_strRPC = RPCCallText;
			this.m_delProcessingComplete = ProcessingCompleteDelegate;
			this.m_dtTarget = TargetDataTable;
		}
		#endregion

		/// <summary>
		/// RemoteSession object to use in making a remote procedure call
		/// </summary>
		public RemoteSession RemoteSession
		{
			get { return this.m_RemoteSession; }
			set { this.m_RemoteSession = value; }
		}
		/// <summary>
		/// RPC call text to execute.
		/// </summary>
		public string RPCCallText
		{
			get { return this.m_strRPC; }
			set { this.m_strRPC = value; }
		}

		/// <summary>
		/// Datatable to be populated
		/// </summary>
		public DataTable TargetDataTable
		{
			get { return this.m_dtTarget; }
			set { this.m_dtTarget = value; }
		}

		/// <summary>
		/// Delegate of type ProcessingCompleteDelegate that takes a ProgressiveLoadBWCompleteArgs class as an argument
		/// </summary>
		public Delegate ProcessingCompleteDelegate
		{
			get { return this.m_delProcessingComplete; }
			set { this.m_delProcessingComplete = value; }
		}
	}
}

/*
 * Bridges COM connection-point events to .NET delegate subscriptions for two event sources, and
 * defines EventArgs classes that hold their payloads. Each provider wraps an
 * IConnectionPointContainer given at construction and, on the first add_ call, looks up one
 * connection point by interface ID and creates its helper list. Every add_ call advises a new sink
 * helper that holds the delegate and the cookie returned by Advise, and every remove_ call
 * unadvises the first helper holding an equal delegate. When the last helper is removed, the
 * connection point is released and both fields are reset to null, so a later add_ starts over
 * through Init. All subscription changes and teardown run under a Monitor lock on the provider,
 * and Dispose or the finalizer unadvises whatever helpers remain.
 */
namespace HelpServiceTypeLib
{

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds two ints and a string in public fields, in the same order as the constructor arguments;
/// nothing here checks or changes them.
/// </summary>
internal class DSAFCabinetEvents_ProgressFilesEventArgs: EventArgs
{
	public DSAFCabinetEvents_ProgressFilesEventArgs(int param0,int param1,string param2)
	{
		m_param0 = param0;
		m_param1 = param1;
		m_param2 = param2;
	}

	/// <summary>
	/// Public mutable fields, so any handler can read or overwrite them after construction.
	/// </summary>
	public int m_param0;
	public int m_param1;
	public string m_param2;
}

/// <summary>
/// Two-int payload; m_param0 and m_param1 keep the constructor order.
/// </summary>
internal class DSAFCabinetEvents_ProgressBytesEventArgs: EventArgs
{
	public DSAFCabinetEvents_ProgressBytesEventArgs(int param0,int param1)
	{
		m_param0 = param0;
		m_param1 = param1;
	}

	public int m_param0;
	public int m_param1;
}

/// <summary>
/// Single-int payload, stored exactly as given.
/// </summary>
internal class DSAFCabinetEvents_CompleteEventArgs: EventArgs
{
	public DSAFCabinetEvents_CompleteEventArgs(int param0)
	{
		m_param0 = param0;
	}

	public int m_param0;
}



/// <summary>
/// Same single-int shape as the cabinet completion args, kept as a separate type for the
/// data-collection source.
/// </summary>
internal class DSAFDataCollectionEvents_StatusChangeEventArgs: EventArgs
{
	public DSAFDataCollectionEvents_StatusChangeEventArgs(int param0)
	{
		m_param0 = param0;
	}

	public int m_param0;
}

/// <summary>
/// Three ints stored in constructor order as m_param0, m_param1 and m_param2.
/// </summary>
internal class DSAFDataCollectionEvents_ProgressEventArgs: EventArgs
{
	public DSAFDataCollectionEvents_ProgressEventArgs(int param0,int param1,int param2)
	{
		m_param0 = param0;
		m_param1 = param1;
		m_param2 = param2;
	}

	public int m_param0;
	public int m_param1;
	public int m_param2;
}

/// <summary>
/// Single-int completion payload for the data-collection source.
/// </summary>
internal class DSAFDataCollectionEvents_CompleteEventArgs: EventArgs
{
	public DSAFDataCollectionEvents_CompleteEventArgs(int param0)
	{
		m_param0 = param0;
	}

	public int m_param0;
}



/// <summary>
/// Implements the cabinet event interface by turning each add or remove of its three delegate kinds
/// into Advise or Unadvise on one COM connection point.
/// </summary>
internal sealed class DSAFCabinetEvents_EventProvider: HelpServiceTypeLib.DSAFCabinetEvents_Event, IDisposable
{
	/// <summary>
	/// Set only in the constructor and used only by Init; this class never releases it.
	/// </summary>
	private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
	/// <summary>
	/// One sink helper per successful add_ call, in subscription order; it is null before the first
	/// add_ and after the last helper is removed.
	/// </summary>
	private System.Collections.ArrayList m_aEventSinkHelpers;
	/// <summary>
	/// Null means "not connected": add_ calls Init when it is null, and the finalizer skips
	/// teardown when it is null.
	/// </summary>
	private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

	/// <summary>
	/// Runs only with the lock held and only when m_ConnectionPoint is null; it always replaces the
	/// helper list with a new empty one.
	/// </summary>
	private void Init()
	{
		System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
		// These 16 bytes form the interface ID passed to FindConnectionPoint; changing any byte
		// asks the container for a different outgoing interface.
		Guid tmpGuid = new Guid(new byte[] {0xa1,0x41,0x3e,0x83,0xf7,0xaf,0xc3,0x4a,0xaa,0xc2,0x9f,0x24,0xc1,0x45,0x7b,0xce });
		// If this call throws, m_ConnectionPoint is never assigned and stays null, so the next
		// add_ calls Init again.
		m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tmp); 
		m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmp;
		m_aEventSinkHelpers = new System.Collections.ArrayList();
	}

	public void add_onProgressFiles (DSAFCabinetEvents_onProgressFilesEventHandler NewDelegate)
	{
		// Locking on the provider itself serializes every add_, remove_ and the finalizer, so the
		// list and the connection point always change together.
		System.Threading.Monitor.Enter(this);
		try 
		{
			if (m_ConnectionPoint == null) Init();


			// A new helper is made for each call, so adding the same delegate twice creates two
			// COM subscriptions, each with its own cookie.
			DSAFCabinetEvents_SinkHelper aEventSinkHelper = new DSAFCabinetEvents_SinkHelper();
			int nCookie;
			// Advise runs before the helper enters the list; if it throws, nothing is added.
			this.m_ConnectionPoint.Advise(aEventSinkHelper, out nCookie);
			// The cookie is the only handle Unadvise accepts, so it is stored with the helper for
			// use by remove_ and the finalizer.
			aEventSinkHelper.m_dwCookie = nCookie;
			aEventSinkHelper.m_onProgressFilesDelegate = NewDelegate;
			this.m_aEventSinkHelpers.Add(aEventSinkHelper);

		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Removes at most one subscription: the first helper, in list order, whose file-progress
	/// delegate equals the argument.
	/// </summary>
	public void remove_onProgressFiles (DSAFCabinetEvents_onProgressFilesEventHandler NewDelegate)
	{
		System.Threading.Monitor.Enter(this);
		try 
		{
			// This is null when nothing was ever added or the last helper was already removed, and
			// the call then does nothing.
			if (m_aEventSinkHelpers != null)
			{
				int nIndex;

				// The count is read before any removal, so it still includes the helper about to
				// be removed.
				int aEventSinkHelperCount = m_aEventSinkHelpers.Count;
				for (nIndex = 0; nIndex < aEventSinkHelperCount; nIndex++)
				{
					DSAFCabinetEvents_SinkHelper aEventSinkHelper = (DSAFCabinetEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                    // Helpers created by the other add_ methods have this field null and are
                    // skipped; a null argument never matches because Equals(null) on a delegate is
                    // false.
                    if (aEventSinkHelper.m_onProgressFilesDelegate != null && aEventSinkHelper.m_onProgressFilesDelegate.Equals(NewDelegate) == true)
                    {
                        m_aEventSinkHelpers.RemoveAt(nIndex);
                        this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                        // Example: with two helpers, the count is 2 and the connection point is
                        // kept; removing the last one sees a count of 1, so the connection point
                        // is released, both fields become null, and the next add_ reruns Init.
                        if (aEventSinkHelperCount <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Leaving at once matters because the list has just shrunk while the loop
                        // bound still holds the old count.
                        break;
                    }
				}
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Follows the same subscription path as add_onProgressFiles but fills the helper's
	/// byte-progress slot.
	/// </summary>
	public void add_onProgressBytes (DSAFCabinetEvents_onProgressBytesEventHandler NewDelegate)
	{
		System.Threading.Monitor.Enter(this);
		try 
		{
			if (m_ConnectionPoint == null) Init();


			DSAFCabinetEvents_SinkHelper aEventSinkHelper = new DSAFCabinetEvents_SinkHelper();
			int nCookie;
			this.m_ConnectionPoint.Advise(aEventSinkHelper, out nCookie);
			aEventSinkHelper.m_dwCookie = nCookie;
			aEventSinkHelper.m_onProgressBytesDelegate = NewDelegate;
			this.m_aEventSinkHelpers.Add(aEventSinkHelper);

		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Matches only helpers whose byte-progress delegate equals the argument, and uses the same
	/// count-before-removal test to decide on release.
	/// </summary>
	public void remove_onProgressBytes (DSAFCabinetEvents_onProgressBytesEventHandler NewDelegate)
	{
		System.Threading.Monitor.Enter(this);
		try 
		{
			if (m_aEventSinkHelpers != null)
			{
				int nIndex;

				int aEventSinkHelperCount = m_aEventSinkHelpers.Count;
				for (nIndex = 0; nIndex < aEventSinkHelperCount; nIndex++)
				{
					DSAFCabinetEvents_SinkHelper aEventSinkHelper = (DSAFCabinetEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                    if (aEventSinkHelper.m_onProgressBytesDelegate != null && aEventSinkHelper.m_onProgressBytesDelegate.Equals(NewDelegate) == true)
                    {
                        m_aEventSinkHelpers.RemoveAt(nIndex);
                        this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                        if (aEventSinkHelperCount <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
				}
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Adds a completion subscription through a helper that has only this delegate set.
	/// </summary>
	public void add_onComplete (DSAFCabinetEvents_onCompleteEventHandler NewDelegate)
	{
		System.Threading.Monitor.Enter(this);
		try 
		{
			if (m_ConnectionPoint == null) Init();


			DSAFCabinetEvents_SinkHelper aEventSinkHelper = new DSAFCabinetEvents_SinkHelper();
			int nCookie;
			this.m_ConnectionPoint.Advise(aEventSinkHelper, out nCookie);
			aEventSinkHelper.m_dwCookie = nCookie;
			aEventSinkHelper.m_onCompleteDelegate = NewDelegate;
			this.m_aEventSinkHelpers.Add(aEventSinkHelper);

		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Removes the first matching completion helper; any helpers still listed keep the connection
	/// point alive.
	/// </summary>
	public void remove_onComplete (DSAFCabinetEvents_onCompleteEventHandler NewDelegate)
	{
		System.Threading.Monitor.Enter(this);
		try 
		{
			if (m_aEventSinkHelpers != null)
			{
				int nIndex;

				int aEventSinkHelperCount = m_aEventSinkHelpers.Count;
				for (nIndex = 0; nIndex < aEventSinkHelperCount; nIndex++)
				{
					DSAFCabinetEvents_SinkHelper aEventSinkHelper = (DSAFCabinetEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                    if (aEventSinkHelper.m_onCompleteDelegate != null && aEventSinkHelper.m_onCompleteDelegate.Equals(NewDelegate) == true)
                    {
                        m_aEventSinkHelpers.RemoveAt(nIndex);
                        this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                        if (aEventSinkHelperCount <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
				}
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Only casts and stores the container, so no COM call happens before the first add_; an object
	/// that does not implement IConnectionPointContainer throws InvalidCastException here.
	/// </summary>
	public DSAFCabinetEvents_EventProvider (object RCWConnectionPointContainer)
	{
		m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWConnectionPointContainer;
	}

	/// <summary>
	/// Unadvises every remaining cookie in list order, then releases the connection point; the
	/// whole block is skipped when m_ConnectionPoint is null.
	/// </summary>
	~DSAFCabinetEvents_EventProvider()
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint != null)
			{
				int aEventSinkHelperCount = m_aEventSinkHelpers.Count;
				for (int nIndex = 0; nIndex < aEventSinkHelperCount; nIndex++)
				{
					DSAFCabinetEvents_SinkHelper aEventSinkHelper = (DSAFCabinetEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
					// An exception here goes to the empty catch below, so the remaining cookies
					// and the release are skipped, and no exception leaves the finalizer.
					m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
				}
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
		catch (System.Exception)
		{
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Invoking Object.Finalize through reflection dispatches to the override above, so the
	/// teardown runs on demand; a second Dispose finds m_ConnectionPoint null and does nothing.
	/// </summary>
	public void Dispose ()
	{
		typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
		// Stops the GC from queuing the finalizer again after the teardown has already run.
		GC.SuppressFinalize(this);
	}
}

/// <summary>
/// Uses the same scheme as the cabinet provider, for the data-collection interface with
/// status-change, progress and completion delegates.
/// </summary>
internal sealed class DSAFDataCollectionEvents_EventProvider: HelpServiceTypeLib.DSAFDataCollectionEvents_Event, IDisposable
{
	private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
	private System.Collections.ArrayList m_aEventSinkHelpers;
	/// <summary>
	/// Null means no active connection; it is set by Init and cleared after the last removal or
	/// during teardown.
	/// </summary>
	private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

	private void Init()
	{
		System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
		// Differs from the cabinet interface ID only in the first byte, so the container returns a
		// different connection point.
		Guid tmpGuid = new Guid(new byte[] {0x91,0x41,0x3e,0x83,0xf7,0xaf,0xc3,0x4a,0xaa,0xc2,0x9f,0x24,0xc1,0x45,0x7b,0xce });
		m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tmp); 
		m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmp;
		m_aEventSinkHelpers = new System.Collections.ArrayList();
	}

	/// <summary>
	/// Each call advises its own helper with only the status-change slot filled.
	/// </summary>
	public void add_onStatusChange (DSAFDataCollectionEvents_onStatusChangeEventHandler NewDelegate)
	{
		System.Threading.Monitor.Enter(this);
		try 
		{
			if (m_ConnectionPoint == null) Init();


			DSAFDataCollectionEvents_SinkHelper aEventSinkHelper = new DSAFDataCollectionEvents_SinkHelper();
			int nCookie;
			this.m_ConnectionPoint.Advise(aEventSinkHelper, out nCookie);
			aEventSinkHelper.m_dwCookie = nCookie;
			aEventSinkHelper.m_onStatusChangeDelegate = NewDelegate;
			this.m_aEventSinkHelpers.Add(aEventSinkHelper);

		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Removes the first helper whose status-change delegate equals the argument, and releases the
	/// connection point if that helper was the last one.
	/// </summary>
	public void remove_onStatusChange (DSAFDataCollectionEvents_onStatusChangeEventHandler NewDelegate)
	{
		System.Threading.Monitor.Enter(this);
		try 
		{
			if (m_aEventSinkHelpers != null)
			{
				int nIndex;

				int aEventSinkHelperCount = m_aEventSinkHelpers.Count;
				for (nIndex = 0; nIndex < aEventSinkHelperCount; nIndex++)
				{
					DSAFDataCollectionEvents_SinkHelper aEventSinkHelper = (DSAFDataCollectionEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                    if (aEventSinkHelper.m_onStatusChangeDelegate != null && aEventSinkHelper.m_onStatusChangeDelegate.Equals(NewDelegate) == true)
                    {
                        m_aEventSinkHelpers.RemoveAt(nIndex);
                        this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                        // Example: removing three helpers one at a time sees counts of 3, 2 and
                        // then 1, and only the third removal releases the connection point and
                        // nulls both fields.
                        if (aEventSinkHelperCount <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
				}
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Subscribes a progress delegate through its own helper and cookie.
	/// </summary>
	public void add_onProgress (DSAFDataCollectionEvents_onProgressEventHandler NewDelegate)
	{
		System.Threading.Monitor.Enter(this);
		try 
		{
			if (m_ConnectionPoint == null) Init();


			DSAFDataCollectionEvents_SinkHelper aEventSinkHelper = new DSAFDataCollectionEvents_SinkHelper();
			int nCookie;
			this.m_ConnectionPoint.Advise(aEventSinkHelper, out nCookie);
			aEventSinkHelper.m_dwCookie = nCookie;
			aEventSinkHelper.m_onProgressDelegate = NewDelegate;
			this.m_aEventSinkHelpers.Add(aEventSinkHelper);

		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Matches on the progress slot only; a delegate that was never added leaves the list
	/// unchanged.
	/// </summary>
	public void remove_onProgress (DSAFDataCollectionEvents_onProgressEventHandler NewDelegate)
	{
		System.Threading.Monitor.Enter(this);
		try 
		{
			if (m_aEventSinkHelpers != null)
			{
				int nIndex;

				int aEventSinkHelperCount = m_aEventSinkHelpers.Count;
				for (nIndex = 0; nIndex < aEventSinkHelperCount; nIndex++)
				{
					DSAFDataCollectionEvents_SinkHelper aEventSinkHelper = (DSAFDataCollectionEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                    if (aEventSinkHelper.m_onProgressDelegate != null && aEventSinkHelper.m_onProgressDelegate.Equals(NewDelegate) == true)
                    {
                        m_aEventSinkHelpers.RemoveAt(nIndex);
                        this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                        if (aEventSinkHelperCount <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
				}
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Adds a data-collection completion subscription, separate from any status or progress
	/// helpers.
	/// </summary>
	public void add_onComplete (DSAFDataCollectionEvents_onCompleteEventHandler NewDelegate)
	{
		System.Threading.Monitor.Enter(this);
		try 
		{
			if (m_ConnectionPoint == null) Init();


			DSAFDataCollectionEvents_SinkHelper aEventSinkHelper = new DSAFDataCollectionEvents_SinkHelper();
			int nCookie;
			this.m_ConnectionPoint.Advise(aEventSinkHelper, out nCookie);
			aEventSinkHelper.m_dwCookie = nCookie;
			aEventSinkHelper.m_onCompleteDelegate = NewDelegate;
			this.m_aEventSinkHelpers.Add(aEventSinkHelper);

		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Removes one completion subscription; if the same delegate was added twice, one helper and
	/// its cookie stay advised.
	/// </summary>
	public void remove_onComplete (DSAFDataCollectionEvents_onCompleteEventHandler NewDelegate)
	{
		System.Threading.Monitor.Enter(this);
		try 
		{
			if (m_aEventSinkHelpers != null)
			{
				int nIndex;

				int aEventSinkHelperCount = m_aEventSinkHelpers.Count;
				for (nIndex = 0; nIndex < aEventSinkHelperCount; nIndex++)
				{
					DSAFDataCollectionEvents_SinkHelper aEventSinkHelper = (DSAFDataCollectionEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                    if (aEventSinkHelper.m_onCompleteDelegate != null && aEventSinkHelper.m_onCompleteDelegate.Equals(NewDelegate) == true)
                    {
                        m_aEventSinkHelpers.RemoveAt(nIndex);
                        this.m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                        if (aEventSinkHelperCount <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
				}
			}
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Performs the same teardown as the cabinet finalizer: unadvises each listed cookie, releases
	/// the connection point, and swallows any exception.
	/// </summary>
	~DSAFDataCollectionEvents_EventProvider()
	{
		System.Threading.Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint != null)
			{
				int aEventSinkHelperCount = m_aEventSinkHelpers.Count;
				for (int nIndex = 0; nIndex < aEventSinkHelperCount; nIndex++)
				{
					DSAFDataCollectionEvents_SinkHelper aEventSinkHelper = (DSAFDataCollectionEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
					m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
				}
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
		catch (System.Exception)
		{
		}
		finally
		{
			System.Threading.Monitor.Exit(this);
		}
	}

	/// <summary>
	/// Stores the container for the first Init; no connection point is looked up until a delegate
	/// is added.
	/// </summary>
	public DSAFDataCollectionEvents_EventProvider (object RCWConnectionPointContainer)
	{
		m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWConnectionPointContainer;
	}

	/// <summary>
	/// Runs the finalizer body through reflection and then suppresses finalization, so repeated
	/// calls are harmless because the fields are already null.
	/// </summary>
	public void Dispose ()
	{
		typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
		GC.SuppressFinalize(this);
	}
}
}

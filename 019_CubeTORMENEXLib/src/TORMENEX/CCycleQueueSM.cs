using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;
using System.Threading;

namespace TORMENEX
{
	/// <summary>
	/// The native half of Cube.TORMENEXLib.CCycleQueueSM: a cyclic queue of BlockCount blocks of
	/// BlockSize bytes in shared memory named by the queue's name, so every instance created or
	/// opened with that name sees the same entries. An entry takes as many whole blocks as its
	/// bytes need (one at least); the shared memory holds a header, the byte length of the entry
	/// that starts at each block, and the blocks. A named mutex guards it and a named event tells
	/// waiters that an entry was added or taken. Methods return 1 on success and 0 on failure;
	/// a timeout of uint.MaxValue waits without limit.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal unsafe struct CCycleQueueSM
	{
		private CQueueBase _Base;
		private IntPtr _hShared;
		private SHeader* _pHeader;
		private byte* _pPeek;
		private uint _cbPeek;

		[StructLayout(LayoutKind.Sequential)]
		private struct SHeader
		{
			public uint BlockSize;
			public uint BlockCount;
			public uint Blocking;
			public uint Head;
			public uint Used;
		}

		/// <summary>The managed objects behind one instance, held through a GCHandle.</summary>
		private sealed class Shared
		{
			public MemoryMappedFile Map;
			public MemoryMappedViewAccessor View;
			public Mutex Lock;
			public EventWaitHandle Changed;
		}

		/// <summary>Creates the queue; fails when a queue of that name already exists.</summary>
		internal static int _Create(CCycleQueueSM* pThis, sbyte* pName, uint BlockSize, uint BlockCount, int BlockingMode)
		{
			string name = Marshal.PtrToStringAnsi((IntPtr)pName);
			Shared shared = Begin(name);
			try
			{
				try
				{
					shared.Map = MemoryMappedFile.CreateNew(name, (long)((ulong)sizeof(SHeader) + 4UL * BlockCount + (ulong)BlockSize * BlockCount));
				}
				catch (IOException)
				{
					return 0;
				}
				SHeader* h = Attach(pThis, shared);
				h->BlockSize = BlockSize;
				h->BlockCount = BlockCount;
				h->Blocking = BlockingMode != 0 ? 1u : 0u;
				pThis->_Base._BlockSize = BlockSize;
				pThis->_Base._BlockCount = BlockCount;
				return 1;
			}
			finally
			{
				End(pThis, shared);
			}
		}

		/// <summary>Opens the queue that was created under the name; fails when there is none.</summary>
		internal static int _Open(CCycleQueueSM* pThis, sbyte* pName)
		{
			string name = Marshal.PtrToStringAnsi((IntPtr)pName);
			Shared shared = Begin(name);
			try
			{
				try
				{
					shared.Map = MemoryMappedFile.OpenExisting(name);
				}
				catch (FileNotFoundException)
				{
					return 0;
				}
				SHeader* h = Attach(pThis, shared);
				pThis->_Base._BlockSize = h->BlockSize;
				pThis->_Base._BlockCount = h->BlockCount;
				return 1;
			}
			finally
			{
				End(pThis, shared);
			}
		}

		/// <summary>
		/// Adds one entry of cbData bytes. An entry larger than the whole queue is refused; when
		/// there is no room, a blocking queue waits up to Timeout ms and another refuses at once.
		/// </summary>
		internal static int _Add(CCycleQueueSM* pThis, sbyte* pData, uint cbData, uint Timeout)
		{
			SHeader* h = pThis->_pHeader;
			if (cbData > (ulong)h->BlockSize * h->BlockCount)
			{
				return 0;
			}
			uint blocks = Blocks(h, cbData);
			Shared shared = Of(pThis);
			int start = Environment.TickCount;
			while (true)
			{
				shared.Lock.WaitOne();
				try
				{
					if (h->BlockCount - h->Used >= blocks)
					{
						uint block = (h->Head + h->Used) % h->BlockCount;
						((uint*)(h + 1))[block] = cbData;
						Copy(h, block, (byte*)pData, cbData, true);
						h->Used += blocks;
						shared.Changed.Set();
						return 1;
					}
				}
				finally
				{
					shared.Lock.ReleaseMutex();
				}
				if (h->Blocking == 0 || !Pause(shared, start, Timeout))
				{
					return 0;
				}
			}
		}

		/// <summary>
		/// Takes the oldest entry, waiting up to Timeout ms for one. *ppData points into this
		/// instance's own buffer, valid until its next _Peek or _Close.
		/// </summary>
		internal static int _Peek(CCycleQueueSM* pThis, sbyte** ppData, uint* pcbData, uint Timeout)
		{
			SHeader* h = pThis->_pHeader;
			Shared shared = Of(pThis);
			int start = Environment.TickCount;
			while (true)
			{
				shared.Lock.WaitOne();
				try
				{
					if (h->Used != 0)
					{
						uint cbData = ((uint*)(h + 1))[h->Head];
						if (pThis->_pPeek == null || pThis->_cbPeek < cbData)
						{
							if (pThis->_pPeek != null)
							{
								Marshal.FreeHGlobal((IntPtr)pThis->_pPeek);
							}
							pThis->_pPeek = (byte*)Marshal.AllocHGlobal((IntPtr)Math.Max(cbData, 1u));
							pThis->_cbPeek = cbData;
						}
						Copy(h, h->Head, pThis->_pPeek, cbData, false);
						uint blocks = Blocks(h, cbData);
						h->Head = (h->Head + blocks) % h->BlockCount;
						h->Used -= blocks;
						shared.Changed.Set();
						*ppData = (sbyte*)pThis->_pPeek;
						*pcbData = cbData;
						return 1;
					}
				}
				finally
				{
					shared.Lock.ReleaseMutex();
				}
				if (!Pause(shared, start, Timeout))
				{
					return 0;
				}
			}
		}

		/// <summary>Lets go of the shared memory and the buffer; the queue goes when its last instance does.</summary>
		internal static void _Close(CCycleQueueSM* pThis)
		{
			if (pThis->_hShared != IntPtr.Zero)
			{
				GCHandle handle = GCHandle.FromIntPtr(pThis->_hShared);
				Shared shared = (Shared)handle.Target;
				shared.View.SafeMemoryMappedViewHandle.ReleasePointer();
				shared.View.Dispose();
				shared.Map.Dispose();
				shared.Lock.Dispose();
				shared.Changed.Dispose();
				handle.Free();
			}
			if (pThis->_pPeek != null)
			{
				Marshal.FreeHGlobal((IntPtr)pThis->_pPeek);
			}
			*pThis = default(CCycleQueueSM);
		}

		/// <summary>Takes the name's lock, under which a queue is created or opened.</summary>
		private static Shared Begin(string name)
		{
			Shared shared = new Shared();
			shared.Lock = new Mutex(false, name + "#lock");
			shared.Changed = new EventWaitHandle(false, EventResetMode.AutoReset, name + "#changed");
			shared.Lock.WaitOne();
			return shared;
		}

		/// <summary>Releases the name's lock; keeps the objects if the instance is now attached.</summary>
		private static void End(CCycleQueueSM* pThis, Shared shared)
		{
			shared.Lock.ReleaseMutex();
			if (pThis->_hShared == IntPtr.Zero)
			{
				shared.Lock.Dispose();
				shared.Changed.Dispose();
			}
		}

		private static SHeader* Attach(CCycleQueueSM* pThis, Shared shared)
		{
			byte* pView = null;
			shared.View = shared.Map.CreateViewAccessor();
			shared.View.SafeMemoryMappedViewHandle.AcquirePointer(ref pView);
			pThis->_pHeader = (SHeader*)(pView + shared.View.PointerOffset);
			pThis->_hShared = GCHandle.ToIntPtr(GCHandle.Alloc(shared));
			return pThis->_pHeader;
		}

		private static Shared Of(CCycleQueueSM* pThis)
		{
			return (Shared)GCHandle.FromIntPtr(pThis->_hShared).Target;
		}

		private static uint Blocks(SHeader* h, uint cbData)
		{
			return Math.Max(1u, (uint)((cbData + (ulong)h->BlockSize - 1) / h->BlockSize));
		}

		/// <summary>Copies cbData bytes to or from the blocks from the given one on, wrapping at the end.</summary>
		private static void Copy(SHeader* h, uint block, byte* pBuffer, uint cbData, bool toQueue)
		{
			byte* pBlocks = (byte*)((uint*)(h + 1) + h->BlockCount);
			ulong total = (ulong)h->BlockSize * h->BlockCount;
			ulong offset = (ulong)block * h->BlockSize;
			ulong first = Math.Min(cbData, total - offset);
			if (toQueue)
			{
				Buffer.MemoryCopy(pBuffer, pBlocks + offset, first, first);
				Buffer.MemoryCopy(pBuffer + first, pBlocks, cbData - first, cbData - first);
			}
			else
			{
				Buffer.MemoryCopy(pBlocks + offset, pBuffer, first, first);
				Buffer.MemoryCopy(pBlocks, pBuffer + first, cbData - first, cbData - first);
			}
		}

		/// <summary>Waits for a change, at most until Timeout ms have passed since start; false once they have.</summary>
		private static bool Pause(Shared shared, int start, uint Timeout)
		{
			uint elapsed = (uint)(Environment.TickCount - start);
			if (Timeout != uint.MaxValue && elapsed >= Timeout)
			{
				return false;
			}
			// A short wait at a time, as another waiter may take the event's signal.
			shared.Changed.WaitOne((int)Math.Min(20u, Timeout - elapsed));
			return true;
		}
	}
}

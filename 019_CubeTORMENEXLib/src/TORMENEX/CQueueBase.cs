using System.Runtime.InteropServices;

namespace TORMENEX
{
	/// <summary>
	/// The part every native queue shares: the size and number of its blocks, as they were
	/// created. It is the first member of CCycleQueueSM, so a CCycleQueueSM* is also a CQueueBase*.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct CQueueBase
	{
		internal uint _BlockSize;
		internal uint _BlockCount;

		internal static unsafe uint GetBlockSize(CQueueBase* pThis)
		{
			return pThis->_BlockSize;
		}

		internal static unsafe uint GetBlockCount(CQueueBase* pThis)
		{
			return pThis->_BlockCount;
		}
	}
}

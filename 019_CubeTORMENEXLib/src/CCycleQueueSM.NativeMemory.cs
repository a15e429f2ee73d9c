using System;
using System.Runtime.InteropServices;

namespace Cube.TORMENEXLib
{
	public partial class CCycleQueueSM
	{
		/// <summary>Allocates the native queue object; Create or Open then attaches it to a queue.</summary>
		protected unsafe CCycleQueueSM()
		{
			this._psmQueue = (TORMENEX.CCycleQueueSM*)Marshal.AllocHGlobal(sizeof(TORMENEX.CCycleQueueSM)).ToPointer();
			*this._psmQueue = default(TORMENEX.CCycleQueueSM);
		}

		/// <summary>Takes the oldest entry, waiting up to Timeout ms for one; null when none came.</summary>
		public unsafe byte[] Peek(uint Timeout)
		{
			sbyte* pData = null;
			uint cbData = 0;
			if (TORMENEX.CCycleQueueSM._Peek(this._psmQueue, &pData, &cbData, Timeout) == 0)
			{
				return null;
			}
			byte[] array = new byte[cbData];
			Marshal.Copy(new IntPtr(pData), array, 0, (int)cbData);
			return array;
		}

		private unsafe void ReleaseQueue()
		{
			if (this._psmQueue != null)
			{
				TORMENEX.CCycleQueueSM._Close(this._psmQueue);
				Marshal.FreeHGlobal(new IntPtr(this._psmQueue));
				this._psmQueue = null;
			}
		}
	}
}

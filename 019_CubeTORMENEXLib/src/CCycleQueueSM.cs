/*
 * Wraps a native cycle queue that is reached through an unmanaged pointer, with factories to
 * create or open a queue, size queries, and add and peek operations. Create and Open return the
 * new instance only when the native call reports success; otherwise they return null. Names and
 * payloads are copied into CoTaskMem buffers, which are freed in finally blocks before each call
 * returns. Overloads without a timeout pass uint.MaxValue.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using TORMENEX;

namespace Cube.TORMENEXLib
{
    public partial class CCycleQueueSM : IDisposable
	{
		/// <summary>
		/// Handle passed to every native call; the size properties cast it to CQueueBase*.
		/// </summary>
		private unsafe TORMENEX.CCycleQueueSM* _psmQueue;

		public static CCycleQueueSM Create(string Name, uint BlockSize, uint BlockCount, bool BlockingMode)
		{
			CCycleQueueSM queueSM = new CCycleQueueSM();
			CCycleQueueSM result;
			// A failed native create gives null rather than an exception, but bad arguments still
			// throw from _Create.
			if (queueSM._Create(Name, BlockSize, BlockCount, BlockingMode))
			{
				result = queueSM;
			}
			else
			{
				result = null;
			}
			return result;
		}

		public static CCycleQueueSM Open(string Name)
		{
			CCycleQueueSM queueSM = new CCycleQueueSM();
			CCycleQueueSM result;
			// As with Create, a failed open returns null.
			if (queueSM._Open(Name))
			{
				result = queueSM;
			}
			else
			{
				result = null;
			}
			return result;
		}

		internal unsafe bool _Create(string Name, uint BlockSize, uint BlockCount, bool BlockingMode)
		{
			if (string.IsNullOrEmpty(Name))
			{
				throw new ArgumentNullException("Name");
			}
			// Both limits are inclusive, so 128 and 1048576 are accepted and 127 throws.
			if (BlockSize < 128u || BlockSize > 1048576u)
			{
				throw new ArgumentOutOfRangeException("BlockSize", string.Format("參數必須介於 {0} - {1}", 128, 1048576));
			}
			if (BlockCount < 128u || BlockCount > 1048576u)
			{
				throw new ArgumentOutOfRangeException("BlockCount", string.Format("參數必須介於 {0} - {1}", 128, 1048576));
			}
			// Name is marshalled as ANSI, and ZeroFreeCoTaskMemAnsi zeroes the copy before freeing
			// it.
			IntPtr intPtr = Marshal.StringToCoTaskMemAnsi(Name);
			bool result;
			try
			{
				// A nonzero native result means success, and BlockingMode is passed as 1 or 0.
				result = (TORMENEX.CCycleQueueSM._Create(this._psmQueue, (sbyte*)intPtr.ToPointer(), BlockSize, BlockCount, BlockingMode ? 1 : 0) != 0);
			}
			finally
			{
				Marshal.ZeroFreeCoTaskMemAnsi(intPtr);
			}
			return result;
		}

		internal unsafe bool _Open(string Name)
		{
			if (string.IsNullOrEmpty(Name))
			{
				throw new ArgumentNullException("Name");
			}
			IntPtr intPtr = Marshal.StringToCoTaskMemAnsi(Name);
			bool result;
			try
			{
				result = (TORMENEX.CCycleQueueSM._Open(this._psmQueue, (sbyte*)intPtr.ToPointer()) != 0);
			}
			finally
			{
				Marshal.ZeroFreeCoTaskMemAnsi(intPtr);
			}
			return result;
		}

		public unsafe uint BlockSize
		{
			get
			{
                return TORMENEX.CQueueBase.GetBlockSize((TORMENEX.CQueueBase*)this._psmQueue);
			}
		}

		public unsafe uint BlockCount
		{
			get
			{
                return TORMENEX.CQueueBase.GetBlockCount((TORMENEX.CQueueBase*)this._psmQueue);
			}
		}

		public bool Add(Stream Stream, uint Timeout)
		{
			if (Stream == null)
			{
				throw new ArgumentNullException("Stream");
			}
			// Stream.Length is cast to int, so the stream must be seekable and under 2 GB; the whole
			// stream is read from its start, reading again while a read returns fewer bytes.
			byte[] array = new byte[(int)Stream.Length];
			Stream.Position = 0L;
			int read = 0, count;
			// If the stream ends before Length bytes are read, the loop stops and the remaining
			// bytes of the array stay zero.
			while (read < array.Length && (count = Stream.Read(array, read, array.Length - read)) > 0)
			{
				read += count;
			}
			return this.Add(array, Timeout);
		}

		public bool Add(Stream Stream)
		{
			return this.Add(Stream, uint.MaxValue);
		}

		public unsafe bool Add(byte[] Datas, uint Timeout)
		{
			if (Datas == null)
			{
				throw new ArgumentNullException("Datas");
			}
			// For an empty array, zero bytes are allocated and a length of 0 is passed.
			IntPtr intPtr = Marshal.AllocCoTaskMem(Datas.Length);
			Marshal.Copy(Datas, 0, intPtr, Datas.Length);
			bool result;
			try
			{
				result = (TORMENEX.CCycleQueueSM._Add(this._psmQueue, (sbyte*)intPtr.ToPointer(), (uint)Datas.Length, Timeout) != 0);
			}
			finally
			{
				// The unmanaged copy is freed as soon as _Add returns.
				Marshal.FreeCoTaskMem(intPtr);
			}
			return result;
		}

		public bool Add(byte[] Datas)
		{
			return this.Add(Datas, uint.MaxValue);
		}

		public bool Peek(ref MemoryStream Stream, uint Timeout)
		{
			if (Stream == null)
			{
				throw new ArgumentNullException("Stream");
			}
			byte[] array = this.Peek(Timeout);
			bool result;
			// A null from Peek(uint) gives false and leaves Stream untouched.
			if (array == null)
			{
				result = false;
			}
			else
			{
				// Old contents are discarded, and Position ends after the written bytes, so
				// readers must rewind first.
				Stream.SetLength(0L);
				Stream.Write(array, 0, array.Length);
				result = true;
			}
			return result;
		}

		public bool Peek(ref MemoryStream Stream)
		{
			return this.Peek(ref Stream, uint.MaxValue);
		}

		public byte[] Peek()
		{
			return this.Peek(uint.MaxValue);
		}

		protected virtual void Dispose(bool disposing)
		{
			// When disposing is false, this method releases nothing.
			if (disposing)
			{
				this.ReleaseQueue();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

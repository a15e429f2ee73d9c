namespace OptimizeManager.interop {
	using System;

	/// <summary>
	/// TypeIdentifier makes this a local type equivalent to the interop assembly's, so the GUID and
	/// DispIds must stay as declared.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("215E8C4B-A139-401E-8C8F-6DD3A876240D"), System.Runtime.InteropServices.TypeIdentifier]
	public interface IOptimizableSignalContainer {
		/// <summary>
		/// This count is signed while the indexer takes a uint, so callers cast when iterating.
		/// </summary>
		int SignalCount { [System.Runtime.InteropServices.DispId(1)] get; }

		[System.Runtime.CompilerServices.IndexerName("SignalName")]
		string this[[System.Runtime.InteropServices.In] uint index] { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)][System.Runtime.InteropServices.DispId(2)] get; }

        /// <summary>
        /// The returned container is a COM object owned by the server; it holds the inputs of the
        /// signal at the same index.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.InteropServices.DispId(3)]
		OptimizeManager.interop.IOptimazableInputContainer get_SignalInputs([System.Runtime.InteropServices.In] uint index);
	}
}

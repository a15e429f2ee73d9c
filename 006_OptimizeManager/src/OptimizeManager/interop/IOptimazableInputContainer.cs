namespace OptimizeManager.interop {
	using System;

	/// <summary>
	/// The GUID must equal the one the COM server registers for this interface, and TypeIdentifier
	/// makes it a local type equivalent to the interop assembly's, so renaming or moving members
	/// breaks the match.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.TypeIdentifier, System.Runtime.InteropServices.Guid("A34C5BC8-4470-4315-9E2F-49B6F5084BE6")]
	public interface IOptimazableInputContainer {
		/// <summary>
		/// IndexerName only renames the indexer in metadata; callers reach it through DispId 1, and
		/// the int it returns is a COM-style flag rather than a bool.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("IsSupportOptimization")]
		int this[[System.Runtime.InteropServices.In] uint index] { [System.Runtime.InteropServices.DispId(1)] get; }

		/// <summary>
		/// The range comes back as three BSTR strings, so callers parse them according to the
		/// input's value type.
		/// </summary>
		[System.Runtime.InteropServices.DispId(2)]
		void GetInputValues([System.Runtime.InteropServices.In] uint index, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string start, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string stop, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string step);
		[System.Runtime.InteropServices.DispId(5)]
		int get_InputValueType([System.Runtime.InteropServices.In] uint ulPos);
		[System.Runtime.InteropServices.DispId(6)]
		int get_IsInputOptimizable([System.Runtime.InteropServices.In] uint index);
		/// <summary>
		/// The getter and setter share DispId 6 because together they form one indexed COM
		/// property; giving them different ids would split it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(6)]
		void set_IsInputOptimizable([System.Runtime.InteropServices.In] uint index, [System.Runtime.InteropServices.In] int flag);
		/// <summary>
		/// Like DispId 6, DispId 7 pairs this setter with the getter below as one property.
		/// </summary>
		[System.Runtime.InteropServices.DispId(7)]
		void set_LocalCurrentValue([System.Runtime.InteropServices.In] uint ulPos, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string pVal);
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispId(7)]
		string get_LocalCurrentValue([System.Runtime.InteropServices.In] uint ulPos);

		/// <summary>
		/// Unsigned count; loops over inputs should use uint indices from zero to InputCount minus
		/// one.
		/// </summary>
		uint InputCount { [System.Runtime.InteropServices.DispId(8)] get; }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.InteropServices.DispId(9)]
		string get_InputName([System.Runtime.InteropServices.In] uint ulPos);
	}
}

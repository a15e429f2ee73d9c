/*
 * Declares a COM interface for reading a table of optimization results: counts, column captions,
 * cell values and per-row input values, plus applying one row's inputs and saving results to a
 * named file. Captions come back as BSTR strings and cells as VARIANTs mapped to object, all
 * through out parameters.
 */
namespace OptimizeManager.interop {
	using System;

	/// <summary>
	/// Being IUnknown-based, calls bind by vtable slot, so member order here must match the native
	/// interface.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("7F1A1CC8-BBE4-45D5-89D9-2C3E7730DEDE"), System.Runtime.InteropServices.TypeIdentifier, System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IOptimizationResultsHelper {
		void GetRowCount(out uint pCount);

		void GetColumnCount(out uint pCount);

		void GetColumnCaption([System.Runtime.InteropServices.In] uint colIndex, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string pName);

		void GetItemValue([System.Runtime.InteropServices.In] uint rawIndex, [System.Runtime.InteropServices.In] uint colIndex, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pValue);

		void GetInputsColumnCount(out uint count);

		/// <summary>
		/// Input columns are counted separately, by GetInputsColumnCount.
		/// </summary>
		void GetInputValue([System.Runtime.InteropServices.In] uint rawIndex, [System.Runtime.InteropServices.In] uint inp_col_Index, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object pValue);

		void ApplyRowInputs([System.Runtime.InteropServices.In] uint uRowNumber);

		void SaveResults([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string file_name);

		int GetDataCompleteType();
	}
}

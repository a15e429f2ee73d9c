/*
 * Declares a COM interface for saving and loading a report file by name and for reading the
 * current optimization criterion's name and functor type.
 */
namespace OptimizeManager.interop {
	using System;

	/// <summary>
	/// With no InterfaceType attribute the interface defaults to dual, so these DispId values fix
	/// the IDispatch identifiers that late-bound callers use.
	/// </summary>
	[System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("8D52422C-7AE6-457E-AC94-E11EF8B0C413"), System.Runtime.InteropServices.TypeIdentifier]
	public interface IReportContainer {
		[System.Runtime.InteropServices.DispId(2)]
		void SaveMCReport([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string file_name);

		[System.Runtime.InteropServices.DispId(3)]
		void LoadMCReport([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string file_name);

		[System.Runtime.InteropServices.DispId(5)]
		void GetCurrentOptCriterion([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string _criterion_name, out OptimizeManager.interop.ECriterionFunctorType _ctype);
	}
}

/*
 * Declares the native optimization engine's COM interfaces so managed code can call them through
 * runtime callable wrappers. IOptimizeManager returns its optimizers and its signal container as
 * plain IUnknown objects, which callers must cast to a typed interface before use.
 * IOptimizableSignalContainer leads to one IOptimazableInputContainer per signal, and
 * IWFProgressInfo leads to a per-run IProgressInfo.
 */
namespace OptimizeManager.interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Early-bound calls go through vtable slots in declaration order, not by DispId, so
    /// reordering, inserting or removing members in any interface here misroutes calls into the
    /// native object.
    /// </summary>
    [ComImport, Guid("B027F565-6F80-4957-81C2-E699C572FC81"), TypeIdentifier]
    public interface IOptCriteries
    {
        /// <summary>
        /// Without PreserveSig, the HRESULT stays hidden: the uint is the out-retval, and a failing
        /// HRESULT surfaces as an exception.
        /// </summary>
        [DispId(1)]
        uint GetCurrentOptCriterion(out ECriterionFunctorType _ctype);
        [DispId(2)]
        void SetCurrentOptCriterion([In] uint _idx, [In] ECriterionFunctorType _ctype);
        uint CriteriaCount { [DispId(3)] get; }
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(4)]
        string GetCriterionName([In] uint _idx);
        int Limits { [DispId(5)] get; [param: In][DispId(5)] set; }
        bool IsUseLimits { [DispId(6)] get; [param: In][DispId(6)] set; }
        ECriterionCategory CriteriaCategory { [DispId(7)] get; [param: In][DispId(7)] set; }
        string CFF { [return: MarshalAs(UnmanagedType.BStr)][DispId(8)] get; [param: In, MarshalAs(UnmanagedType.BStr)][DispId(8)] set; }
        [DispId(9)]
        bool VerifyCFF([In, MarshalAs(UnmanagedType.BStr)] string _script, [MarshalAs(UnmanagedType.BStr)] out string _err_text);
    }

    [ComImport, TypeIdentifier, Guid("A34C5BC8-4470-4315-9E2F-49B6F5084BE6")]
    public interface IOptimazableInputContainer
    {
        /// <summary>
        /// IndexerName names the COM property IsSupportOptimization, while C# reads it as
        /// container[index].
        /// </summary>
        [IndexerName("IsSupportOptimization")]
        int this[[In] uint index] { [DispId(1)] get; }
        [DispId(2)]
        void GetInputValues([In] uint index, [Out, MarshalAs(UnmanagedType.BStr)] out string start, [Out, MarshalAs(UnmanagedType.BStr)] out string stop, [Out, MarshalAs(UnmanagedType.BStr)] out string step);
        [DispId(3)]
        void PutInputValues([In] uint index, [In, MarshalAs(UnmanagedType.BStr)] string start, [In, MarshalAs(UnmanagedType.BStr)] string stop, [In, MarshalAs(UnmanagedType.BStr)] string step);
        /// <summary>
        /// C# allows no parameterized properties other than the indexer, so these indexed COM
        /// properties appear as SpecialName get_/set_ methods; each pair shares one DispId.
        /// </summary>
        [DispId(5), SpecialName]
        int get_InputValueType([In] uint ulPos);
        [DispId(6), SpecialName]
        int get_IsInputOptimizable([In] uint index);
        [DispId(6), SpecialName]
        void set_IsInputOptimizable([In] uint index, [In] int flag);
        /// <summary>
        /// The setter comes before its getter; that order fixes their vtable slots, so they must
        /// not be swapped.
        /// </summary>
        [SpecialName, DispId(7)]
        void set_LocalCurrentValue([In] uint ulPos, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(7), SpecialName]
        string get_LocalCurrentValue([In] uint ulPos);
        uint InputCount { [DispId(8)] get; }
        [SpecialName][return: MarshalAs(UnmanagedType.BStr)]
        [DispId(9)]
        string get_InputName([In] uint ulPos);
    }

    [TypeIdentifier, ComImport, Guid("2D9AE606-74C6-444A-A803-6244D76292DC")]
    public interface IOptimizableEntity
    {
        [DispId(1)]
        void Execute();
        [DispId(2)]
        void Brake();
        /// <summary>
        /// Progress is CurrentCase / TotalCaseCount, for example 250 of 1000 giving 25%; convert to
        /// double first, because ulong division gives 0, and guard against a total of 0.
        /// </summary>
        ulong TotalCaseCount { [DispId(10)] get; }
        ulong CurrentCase { [DispId(11)] get; }
        bool IsFinished { [DispId(13)] get; }
        [DispId(20)]
        void Pause();
        [DispId(21)]
        void Resume();
        uint CpuUsage { [DispId(22)] get; [DispId(22)][param: In] set; }
        uint MaxNumOfCpuUsage { [DispId(23)] get; }
    }

    [Guid("215E8C4B-A139-401E-8C8F-6DD3A876240D"), TypeIdentifier, ComImport]
    public interface IOptimizableSignalContainer
    {
        /// <summary>
        /// SignalCount is int while the indexer and get_SignalInputs take uint, so loops cast each
        /// index, as in (uint)i.
        /// </summary>
        int SignalCount { [DispId(1)] get; }
        [IndexerName("SignalName")]
        string this[[In] uint index] { [DispId(2)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(3), SpecialName][return: MarshalAs(UnmanagedType.Interface)]
        IOptimazableInputContainer get_SignalInputs([In] uint index);
    }

    [TypeIdentifier, Guid("63777CF2-0B9E-44C8-9643-0BD697F38D1A"), ComImport]
    public interface IOptimizationWizard
    {
        [DispId(1)]
        bool ShowOptimizationWizard([In] int _hwnd, [In, MarshalAs(UnmanagedType.IUnknown)] object pOptimizationManager);
    }

    [Guid("E804DE83-CCD8-44C9-B9AA-3638E3BBDC7C"), TypeIdentifier, ComImport]
    public interface IOptimizeManager
    {
        object ClassicOptimizer { [DispId(3)][return: MarshalAs(UnmanagedType.IUnknown)] get; }
        object WFOptimizer { [DispId(4)][return: MarshalAs(UnmanagedType.IUnknown)] get; }
        object SignalContainerOpt { [DispId(7)][return: MarshalAs(UnmanagedType.IUnknown)] get; [DispId(7)][param: In, MarshalAs(UnmanagedType.IUnknown)] set; }
        object MOOptimizer { [DispId(9)][return: MarshalAs(UnmanagedType.IUnknown)] get; }
        uint MaxOffspringNumber { [DispId(15)] get; }
    }

    [Guid("DEE9E78F-4EFA-4BFF-8C03-2897A78CA11E"), TypeIdentifier, ComImport]
    public interface IProgressDlg
    {
        [DispId(1)]
        bool Show([In] int hWndParent, [In, MarshalAs(UnmanagedType.IUnknown)] object pOptimizationManager);
    }

    [Guid("2B12CDA2-1550-4D0C-972E-2B90C0791D90"), TypeIdentifier, ComImport]
    public interface IProgressInfo
    {
        ulong TotalCaseCount { [DispId(1)] get; }
        ulong CurrentCase { [DispId(2)] get; }
        /// <summary>
        /// MarshalAs Struct maps these to VARIANT, so each arrives as a boxed object whose runtime
        /// type must be checked before conversion.
        /// </summary>
        object ElapsedTime { [DispId(3)][return: MarshalAs(UnmanagedType.Struct)] get; }
        object EstimatedTime { [return: MarshalAs(UnmanagedType.Struct)][DispId(4)] get; }
        object CurrentValue { [return: MarshalAs(UnmanagedType.Struct)][DispId(5)] get; }
        object BestInputIndexes { [return: MarshalAs(UnmanagedType.Struct)][DispId(7)] get; }
    }

    [Guid("5F6B7ED9-48A4-41F9-B27F-FE91A57E886E"), TypeIdentifier, ComImport]
    public interface IWFOptimizer
    {
        EWFIntervalType IntervalType { [DispId(2)] get; [DispId(2)][param: In] set; }
        uint OOS_size { [DispId(3)] get; [DispId(3)][param: In] set; }
        uint IS_size { [DispId(4)] get; [param: In][DispId(4)] set; }
        int IntervalTypesList { [DispId(5)] get; }
        bool Anchored { [DispId(6)] get; [param: In][DispId(6)] set; }
        EWFOOSSizelType OOS_size_type { [DispId(7)] get; [param: In][DispId(7)] set; }
        EWFSegmentType SegmentType { [DispId(8)] get; [param: In][DispId(8)] set; }
        uint NumOfRuns { [DispId(9)] get; [DispId(9)][param: In] set; }
        /// <summary>
        /// The DateTime outs are marshaled as COM DATE values.
        /// </summary>
        [DispId(10)]
        int GetBaseSeriaInfo(out DateTime start_time, out DateTime end_time);
        string RobustnessSettings { [DispId(11)][return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)][DispId(11)] set; }
    }

    [Guid("DC34BC78-6817-41B4-8B15-59E330ABB76E"), ComImport, TypeIdentifier]
    public interface IWFProgressInfo
    {
        uint RunCount { [DispId(1)] get; }
        uint CurrentRun { [DispId(2)] get; }
        /// <summary>
        /// Combines with RunCount and CurrentRun: overall progress joins the run position with this
        /// run's CurrentCase against TotalCaseCount.
        /// </summary>
        IProgressInfo RunProgressInfo { [DispId(3)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}

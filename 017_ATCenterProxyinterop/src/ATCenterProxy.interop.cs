/*
 * Declares managed views of COM dual interfaces so .NET code can call into an external COM server.
 * Each interface has no managed body; the runtime forwards every call to the COM object, either
 * through its vtable or through IDispatch by DispId. The storage interface hands out and accepts
 * strategy items, the list interface looks them up by position or ID string, and items and active
 * strategies return a further view as a bare IDispatch object. Any failing HRESULT from the server
 * surfaces as a managed exception, because no member uses PreserveSig.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATCenterProxy.interop
{
    /// <summary>
    /// The Guid is the interface ID used in QueryInterface. Casting a runtime callable wrapper to
    /// this interface throws InvalidCastException if the COM object does not support that ID. With
    /// FDual, early-bound calls go through the vtable, so member order here must match the COM
    /// interface exactly. Reordering members would call the wrong slots.
    /// </summary>
    [ComImport, Guid("D1AFBA6C-98DD-435B-B01E-25940F87AB1D"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ITC_ATMActiveStrategy
    {
        [DispId(1)]
        long ID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [DispId(2)]
        ETM_ATMStrategyType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
        [DispId(3)]
        int ParentOrderID { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
        /// <summary>
        /// Marshaled as IDispatch, so the caller gets a plain object. It must be cast to whatever
        /// interface it needs, and that cast triggers a QueryInterface that can fail.
        /// </summary>
        [DispId(4)]
        object ATMStrategyType { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// DispId 10 stands apart from the property IDs 1 to 4. Late-bound callers invoke by these
        /// numbers, so none may be renumbered.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void ApplyChanges();
    }

    [ComImport, Guid("B19E97AB-6D6F-4896-B31C-E3DDB26BB77C"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ITC_ATMStrategiesList
    {
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        /// <summary>
        /// Takes a numeric position, while get_ItemByID below looks up by string ID. Count bounds
        /// the positions the caller should pass.
        /// </summary>
        [DispId(2)]
        ITC_ATMStrategyItem this[[In] int index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Declared as a method marked SpecialName because C# cannot declare a named indexed
        /// property. COM clients see it as the getter of an ItemByID property taking a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITC_ATMStrategyItem get_ItemByID([In, MarshalAs(UnmanagedType.BStr)] string ID);
        /// <summary>
        /// A BStr getter. The server allocates the string, and the marshaler converts it to a
        /// managed string and frees the BStr.
        /// </summary>
        [DispId(4)]
        string ClipboardFormat { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Identifies the item by its string ID. ITC_ATMStrategiesStorage.SetAutoApply instead
        /// takes the item interface itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void SetAutoApply([In, MarshalAs(UnmanagedType.BStr)] string _ItemID, [In] bool _val);
    }

    /// <summary>
    /// Works on ITC_ATMStrategyItem objects throughout. Items read from GetItems or made by
    /// CreateFrom are passed back to Add, Change, Delete or SetAutoApply.
    /// </summary>
    [ComImport, Guid("692AAFB9-8478-419B-BBE7-D0DA1B4AD671"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ITC_ATMStrategiesStorage
    {
        /// <summary>
        /// The return has no MarshalAs, so the elements arrive typed as object. Each must be cast
        /// to the interface the caller needs. The slot and type arguments select which items are
        /// returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        object[] GetItems([In] int _slot, [In] ETM_ATMStrategyType _type);
        /// <summary>
        /// Returns a new item built from the pattern. Unlike CreateFromAndAdd, it hands the item
        /// back and does not take a slot or description.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITC_ATMStrategyItem CreateFrom([In, MarshalAs(UnmanagedType.Interface)] ITC_ATMStrategyItem _pattern);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] ITC_ATMStrategyItem _val);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void Change([In, MarshalAs(UnmanagedType.Interface)] ITC_ATMStrategyItem _val);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void Delete([In, MarshalAs(UnmanagedType.Interface)] ITC_ATMStrategyItem _val);
        /// <summary>
        /// Has no return value, so the caller gets no reference to the created item from this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        void CreateFromAndAdd([In, MarshalAs(UnmanagedType.Interface)] ITC_ATMStrategyItem _pattern, [In] int _slot, [In, MarshalAs(UnmanagedType.BStr)] string _desc);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        void SetAutoApply([In, MarshalAs(UnmanagedType.Interface)] ITC_ATMStrategyItem _Item, [In] bool _val);
        /// <summary>
        /// Same argument as Add, but returns an ITC_ATMStrategyItem, so the caller receives an item
        /// back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITC_ATMStrategyItem AddSync([In, MarshalAs(UnmanagedType.Interface)] ITC_ATMStrategyItem _val);
    }

    [ComImport, Guid("481614EA-03F9-46AE-9F11-EE0B0927F5A5"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ITC_ATMStrategyBrackets
    {
        [DispId(1)]
        int LegsCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        /// <summary>
        /// IndexerName makes the CLR property "Leg" instead of the default "Item", so reflection
        /// and other languages see Leg(idx). LegsCount bounds idx.
        /// </summary>
        [DispId(2), IndexerName("Leg")]
        ITC_ATMStrategyBracketsLegs this[[In] int idx] { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(3)]
        ATM_SLOrderParams StopOrderParams { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }
    }

    [ComImport, Guid("43CA6B2A-485D-4548-A301-8545131438DA"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ITC_ATMStrategyBracketsLegs
    {
        [DispId(1)]
        bool IsActive { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        [DispId(2)]
        bool IsExecuted { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
        [DispId(3)]
        ITC_ATM_Level2 ProfitTargetLevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(4)]
        ITC_ATM_Level2 StopLossLevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Read and write. The setter sends the new value to the COM object through DispId 5.
        /// </summary>
        [DispId(5)]
        ATM_Quantity Quantity { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In] set; }
    }

    [ComImport, Guid("981AB5DC-C0BC-4568-A873-49FA74D2D891"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ITC_ATMStrategyBreakEven
    {
        /// <summary>
        /// Typed ITC_ATM_Level, not ITC_ATM_Level2 like BreakEvenLevel and the other interfaces'
        /// levels, so it exposes a different interface.
        /// </summary>
        [DispId(1)]
        ITC_ATM_Level ProfitTargetLevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        ITC_ATM_Level2 BreakEvenLevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(3)]
        ATM_SLOrderParams StopOrderParams { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }
    }

    [ComImport, Guid("E64464DE-7D8C-4874-94DD-DBB7DEE0FA03"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ITC_ATMStrategyBreakOut
    {
        [DispId(1)]
        ITC_ATM_Level2 BuyLevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        ITC_ATM_Level2 SellLevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// An unsigned 32-bit value, so a negative int cannot be assigned without an explicit cast.
        /// A cast of, for example, -1 would wrap to 4294967295.
        /// </summary>
        [DispId(3)]
        uint Quantity { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }
    }

    [ComImport, Guid("874C868D-FF86-4E17-A731-3CA17C3F5EF1"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ITC_ATMStrategyBreakOutFade
    {
        [DispId(1)]
        ITC_ATM_Level2 StopLevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        ITC_ATM_Level2 LimitLevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(3)]
        uint Quantity { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }
    }

    /// <summary>
    /// Every member here has a setter as well as a getter, so a caller can fill in prices, action
    /// and symbol on the COM object.
    /// </summary>
    [ComImport, Guid("9B56D293-6ADC-4D0C-BFB2-8D96242A7C0C"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ITC_ATMStrategyContext
    {
        [DispId(1)]
        double AskPrice { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [param: In] set; }
        [DispId(2)]
        double BidPrice { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In] set; }
        [DispId(3)]
        ETM_OrderAction Action { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }
        [DispId(4)]
        double Price { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In] set; }
        /// <summary>
        /// Read and write with no MarshalAs. The marshaling follows the default for the
        /// MTPA_MCSymbolInfo2 type.
        /// </summary>
        [DispId(5)]
        MTPA_MCSymbolInfo2 Symbol { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] [param: In] set; }
    }

    [ComImport, Guid("B91B7362-9C5E-4994-80C4-20B76133A0E9"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ITC_ATMStrategyFade
    {
        [DispId(1)]
        ITC_ATM_Level2 BuyLevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        ITC_ATM_Level2 SellLevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(3)]
        uint Quantity { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }
    }

    [ComImport, Guid("7360240D-755F-4653-9A6C-6F240C56B170"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ITC_ATMStrategyItem
    {
        [DispId(1)]
        string ID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(2)]
        ETM_ATMStrategyType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }
        [DispId(3)]
        bool IsTemplate { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; }
        [DispId(4)]
        int Slot { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] [param: In] set; }
        [DispId(5)]
        int OrdinalNumber { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; }
        [DispId(6)]
        bool IsExit { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; }
        [DispId(7)]
        bool IsAutoApplied { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; }
        /// <summary>
        /// UnmanagedType.Struct on an object marshals it as a VARIANT in both directions. Whatever
        /// the caller assigns must be convertible to a VARIANT, or marshaling throws.
        /// </summary>
        [DispId(8)]
        object AsVariant { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(9)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// The out parameter is filled by the COM server. The bool return is the method's result
        /// value, not an HRESULT, since failures still throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        bool CanBePlacedAsOrder(out MTPA_SOrder3 _order);
        [DispId(11)]
        string FriendlyDescription { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// DispId 20 is separate from the other item IDs. As in ITC_ATMActiveStrategy, it returns a
        /// bare IDispatch object that the caller must cast.
        /// </summary>
        [DispId(20)]
        object ATMStrategyType { [MethodImpl(MethodImplOptions.InternalCall), DispId(20)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }

    [ComImport, Guid("5FC4E88F-C058-46B9-A7B3-4CD986930A75"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ITC_ATMStrategyProfitTarget
    {
        [DispId(1)]
        ITC_ATM_Level2 ProfitTargetLevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("76190905-5CA8-4EAD-89C7-C554F9EC3738"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ITC_ATMStrategyStopLoss
    {
        [DispId(1)]
        ITC_ATM_Level2 StopLevel { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Uses DispId 2 here, while ITC_ATMStrategyBrackets, ITC_ATMStrategyBreakEven and
        /// ITC_ATMStrategyTrailingStop expose StopOrderParams at DispId 3. Late-bound code must use
        /// the number for the specific interface.
        /// </summary>
        [DispId(2)]
        ATM_SLOrderParams StopOrderParams { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [param: In] set; }
    }

    [ComImport, Guid("F002E1FE-AE9D-4CB4-9117-53B559799A4B"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface ITC_ATMStrategyTrailingStop
    {
        [DispId(1)]
        int LegsCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; }
        /// <summary>
        /// Shaped like ITC_ATMStrategyBrackets, with LegsCount, a Leg indexer and StopOrderParams.
        /// Its legs are ITC_ATMStrategyTrailingsLegs rather than ITC_ATMStrategyBracketsLegs, so
        /// the two cannot be swapped.
        /// </summary>
        [DispId(2), IndexerName("Leg")]
        ITC_ATMStrategyTrailingsLegs this[[In] int idx] { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(3)]
        ATM_SLOrderParams StopOrderParams { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] [param: In] set; }
    }
}

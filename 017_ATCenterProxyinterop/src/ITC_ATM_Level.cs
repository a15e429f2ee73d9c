/*
 * Describes a COM level object whose Offset, Price and Enabled can be read and written, plus
 * read-only IsActive, IsExecuted and Action. ConvertTo takes an EATM_OffsetType and returns
 * nothing, so its outcome can only be seen through the object's properties. ATM_Offset and
 * EATM_OffsetType come from ITS_TradingPluginAPI.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ITS_TradingPluginAPI;

namespace ATCenterProxy.interop {
  [TypeLibType(4160)]
  [Guid("7DE2FD06-B886-45B6-98D6-9C88F566EFED")]
  [ComImport]
  public interface ITC_ATM_Level {
    [DispId(1)]
    ATM_Offset Offset {
      [DispId(1)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
      // The setters carry [param: In], so the new value is marshaled to the callee only.
      [DispId(1)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [param: In]
      set;
    }

    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void ConvertTo([In] EATM_OffsetType Val);

    [DispId(3)]
    double Price {
      [DispId(3)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
      [param: In]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [DispId(3)]
      set;
    }

    [DispId(4)]
    bool Enabled {
      [DispId(4)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [param: In]
      [DispId(4)]
      set;
    }

    /// <summary>
    /// IsActive, IsExecuted and Action have only getters. Adding a setter here would also shift
    /// every later vtable slot.
    /// </summary>
    [DispId(5)]
    bool IsActive {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [DispId(5)]
      get;
    }

    [DispId(6)]
    bool IsExecuted {
      [DispId(6)]
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      get;
    }

    [DispId(7)]
    MTPA_OrdrActn Action {
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
      [DispId(7)]
      get;
    }
  }
}

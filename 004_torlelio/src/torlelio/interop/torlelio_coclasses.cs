using System.Runtime.InteropServices;

namespace torlelio.interop
{
    // The coclass types that the settings getters return, declared as interfaces under the IID of
    // the class's default interface. The letters, CAS and box settings have no members here.

    [ComImport, Guid("CA463343-4D28-4019-8F20-50405613EAC9")]
    public interface CMarketProfileSettings : IMarketProfileSettings { }

    [ComImport, Guid("E945D292-1B9C-4F8E-974E-FCF02297A874")]
    public interface CLettersSettings { }

    [ComImport, Guid("0179BE30-C8AD-4AEB-AB68-6C0364E77A5D")]
    public interface CForcePriceIncrementElement : IValueElement { }

    [ComImport, Guid("55A713C7-0C52-42F7-BD34-CB0D137ED737")]
    public interface CCASSettings { }

    [ComImport, Guid("4BF5156D-A3AD-4270-BE4B-903EFC977461")]
    public interface CValueAreaSettings : IValueAreaSettings { }

    [ComImport, Guid("FF1C2908-699C-4980-BC5D-73C3C91F5DDC")]
    public interface CValueAreaBoxSettings { }

    [ComImport, Guid("C4600DF0-E785-4519-8BF1-F72583077EC9")]
    public interface CInitialBalanceRangeSettings : IInitialBalanceRangeSettings { }

    [ComImport, Guid("EBB15C6F-986C-4989-AA92-48327BD476B4")]
    public interface CPOCSettings : IPOCSettings { }

    [ComImport, Guid("F7FB28B5-D4A1-48B5-9A61-83AC3C445D97")]
    public interface CMidpointSettings : IMidpointSettings { }

    [ComImport, Guid("E379757C-1391-409E-9A5C-4A09EDD0D849")]
    public interface CVolumeProfileSettings : IVolumeProfileSettings { }
}

// Needed only by 016_ATL/src/std/comdef.cs, brought in for _bstr_t; 016's own build defines it.
namespace appearance_settings {
    internal enum eAppearanceSettings {}
}

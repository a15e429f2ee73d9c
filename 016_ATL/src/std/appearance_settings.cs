/*
 * Declares eAppearanceSettings as an enum with no named values; any int cast to it is still
 * accepted.
 */
namespace appearance_settings {
    internal enum eAppearanceSettings {}
}

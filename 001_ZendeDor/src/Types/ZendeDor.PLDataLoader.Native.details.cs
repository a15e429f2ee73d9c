// Opaque native types of the 001_ZendeDor Module1 files: used only as pointer
// targets (fields read at fixed byte offsets) or as empty tags, so they are empty.
namespace ZendeDor.PLDataLoader.Native.details {
    internal struct by_data_feed {}
    internal struct by_df_and_name {}
    internal struct by_df_and_name_and_cat_and_exchange {}
    internal struct by_df_and_name_and_category {}
    internal struct raw_symbol_info {}
}

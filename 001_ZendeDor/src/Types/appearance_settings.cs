namespace appearance_settings {
    // Named by 016_ATL/src/std/comdef.cs, brought in for _bstr_t; 016 holds its members.
}

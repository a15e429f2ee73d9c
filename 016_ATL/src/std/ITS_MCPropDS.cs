/*
 * Declares IMCPropertyDialog in ITS_MCPropDS as a struct with no members.
 */
namespace ITS_MCPropDS {
    internal struct IMCPropertyDialog {}
}

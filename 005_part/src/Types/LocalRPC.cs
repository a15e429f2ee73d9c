/*
 * Declares four empty structs; local_rpc_exception is a struct, not an Exception, so it cannot be
 * thrown.
 */
namespace LocalRPC {
    internal struct CActiveObject_base {}

    internal struct CActiveObject_thread {}

    internal struct local_rpc_exception {}

    internal struct rj {}
}

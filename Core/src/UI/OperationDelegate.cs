/*
 * Defines a delegate type that takes and returns one untyped object.
 */
namespace Core.UI
{
    public delegate object OperationDelegate(object param);
}

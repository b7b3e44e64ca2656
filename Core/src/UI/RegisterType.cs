/*
 * Defines two RegisterType values, with Register as the zero default.
 */
namespace Core.UI
{
    public enum RegisterType
    {
        Register, Warning
    }
}

/*
 * Enumerates the application products, and .NET Framework versions with Unknown as the zero
 * default.
 */
namespace Core.Enums {
    public enum ApplicationEnum {
        DeleteSkypeHistory_StandardEdition,
        DeleteSkypeHistory_NetworkEdition,
        DeleteSkypeAccount,
        TransferSkypeHistory
    }
    public enum DotNetVersion {
        Unknown,
        v3_5,
        v4_0,
        v4_5
    }
}

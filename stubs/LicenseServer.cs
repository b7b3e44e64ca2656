// Stand-in for the vendor's licence server, which cannot be reached from this machine.
// It always refuses: no key is ever confirmed, so the program runs as the trial.
// Compiled into Core as a linked file (see 003_Core/Core.csproj and the README).
using Core.Enums;

namespace Core.Code
{
    internal static class LicenseServer
    {
        public static bool ConfirmLicense(ApplicationEnum application, string licenseKey)
        {
            return false;
        }
    }
}

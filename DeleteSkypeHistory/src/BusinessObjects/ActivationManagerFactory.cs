/*
 * Holds one ActivationManager for the Standard Edition, created once during type initialization,
 * and returns that same instance on every call.
 */
using Core.Code;
using Core.Enums;

namespace DeleteSkypeHistory.BusinessObjects
{
    public static class ActivationManagerFactory
    {
        private static readonly ActivationManager _activationManager = new ActivationManager(ApplicationEnum.DeleteSkypeHistory_StandardEdition);

        /// <summary>
        /// The one ActivationManager of this application.
        /// </summary>
        public static ActivationManager GetActivatonManager()
        {
            return _activationManager;
        }
    }
}

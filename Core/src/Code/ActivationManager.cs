using System;
using Core.Enums;

namespace Core.Code
{
    public class ActivationEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Licence state of one application: the licence agreement and the activation that the
    /// licence server confirms. Until then the application runs as the trial.
    /// </summary>
    public class ActivationManager
    {
        public const int DEF_TRIAL_DURATION_HOURS = 1;
        private const string DEF_LICENSE_ACCEPTED_PARAMETER = "LicenseAccepted";

        private readonly ApplicationEnum _application;
        private bool _isActivated;

        public event EventHandler<ActivationEventArgs> OnActivate;

        public ActivationManager(ApplicationEnum application)
        {
            _application = application;
        }

        public bool IsActivated()
        {
            return _isActivated;
        }

        /// <summary>
        /// Asks the licence server; only a key it confirms activates the application.
        /// </summary>
        public bool Activate(string licenseKey)
        {
            if (LicenseServer.ConfirmLicense(_application, licenseKey))
            {
                _isActivated = true;
                OnActivate?.Invoke(this, new ActivationEventArgs());
            }
            return _isActivated;
        }

        public bool IsLicenseAccepted()
        {
            bool accepted;
            return bool.TryParse(SurveyHelper.IsSetConfigParameter(_application, DEF_LICENSE_ACCEPTED_PARAMETER), out accepted) && accepted;
        }

        public void SetLicenseAccepted()
        {
            SurveyHelper.SetConfigParameter(_application, DEF_LICENSE_ACCEPTED_PARAMETER, bool.TrueString);
        }
    }
}

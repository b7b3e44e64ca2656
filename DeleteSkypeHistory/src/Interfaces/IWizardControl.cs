/*
 * A wizard step reads and returns the shared DataStorage, is activated and deactivated, and says
 * whether Next may be pressed.
 */
using DeleteSkypeHistory.DataObjects;

namespace DeleteSkypeHistory.Interfaces
{
    /// <summary>
    /// One step of the wizard.
    /// </summary>
    public interface IWizardControl
    {
        void InitializeControl(DataStorage data);
        void ActivateControl();
        void DeactivateControl();
        DataStorage UpdateDataStorage(DataStorage data);
        bool CanPressNext(DataStorage data);
    }
}

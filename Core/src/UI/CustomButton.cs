using System.Windows.Forms;

namespace Core.UI
{
    /// <summary>
    /// The wizard's button; the designers set its flat look.
    /// </summary>
    public class CustomButton : Button
    {
    }
}

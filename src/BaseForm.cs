using System.Windows.Forms;

namespace DatabaseSynchronizer
{
    /// <summary>
    /// The program's forms, with the settings store they read and save.
    /// </summary>
    public class BaseForm : Form
    {
        protected SettingsService SettingsService { get; } = new SettingsService();
    }
}

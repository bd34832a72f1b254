using System.Windows;

namespace Smooth_Stepper_Config_App
{
    /// <summary>
    /// Interaction logic for WizardWindow.xaml, the first window, from which the user starts
    /// Advanced Mode.
    /// </summary>
    public partial class WizardWindow : Window
    {
        public WizardWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Advanced Mode opens as a dialog, so only one main window listens on the adapters at a
        /// time, and closing it comes back here.
        /// </summary>
        private void btnClickAdvancedMode(object sender, RoutedEventArgs e)
        {
            MainWindow mainWindow = new MainWindow();
            mainWindow.Owner = this;
            mainWindow.ShowDialog();
        }
    }
}

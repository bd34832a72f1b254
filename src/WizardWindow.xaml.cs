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
        /// Advanced Mode takes over from this window, so only one main window listens on the
        /// adapters, and closing it ends the program.
        /// </summary>
        private void btnClickAdvancedMode(object sender, RoutedEventArgs e)
        {
            new MainWindow().Show();
            Close();
        }
    }
}

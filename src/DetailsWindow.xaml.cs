/*
 * Shows a window whose title and main text box content come from the constructor arguments.
 */
using System.Windows;
using System.Windows.Controls;

namespace Smooth_Stepper_Config_App
{
    /// <summary>
    /// Interaction logic for DetailsWindow.xaml
    /// </summary>
    public partial class DetailsWindow : Window
    {
        public DetailsWindow(string title,string data)
        {
            InitializeComponent();
            this.Title = title;

            TextBoxMain.Text = data;
        }
    }
}

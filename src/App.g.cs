#pragma warning disable 1591

namespace Smooth_Stepper_Config_App {
    /// <summary>
    /// App
    /// </summary>
    public class App : System.Windows.Application {
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            
            #line 5 "..\..\App.xaml"
            this.StartupUri = new System.Uri("WizardWindow.xaml", System.UriKind.Relative);
            
            #line default
            #line hidden
        }
        
        [System.STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public static void Main() {
            System.Windows.SplashScreen splash = new System.Windows.SplashScreen("images/splash.png");
            splash.Show(true);
            Smooth_Stepper_Config_App.App app = new Smooth_Stepper_Config_App.App();
            app.InitializeComponent();
            app.Run();
        }
    }
}

#pragma warning restore 1591

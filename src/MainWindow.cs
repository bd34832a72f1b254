using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Markup;
using System.Windows.Resources;
using System.Net.NetworkInformation;
using System.Collections.Generic;

namespace Smooth_Stepper_Config_App
{
/// <summary>
/// Interaction logic for MainWindow.xaml
/// </summary>
public partial class MainWindow : Window
{
	#region Private Variables
	private bool KeepUpdatingTheSmoothStepperDataGrid { get; set; }
	private CommonFunctions cf = new CommonFunctions();
	private NetworkInerfaces Adapters = new NetworkInerfaces();

	/// <summary>
	/// A single counter shared by every listener and pinger. It is reset each time the adapter grid
	/// is rebuilt.
	/// </summary>
	public SmoothSteppersFound SmoothStepperCount = new SmoothSteppersFound();
	public List<UdpBootpListener> Listeners = new List<UdpBootpListener>();
	public List<BulkPinger> Pingers = new List<BulkPinger>();
	
	/// <summary>
	/// -1 means nothing is selected.
	/// </summary>
	private int CurrentAdapterID = -1;
	private int CurrentSmoothStepperID = -1;

	private UdpMagicWakeupPacket magic = new UdpMagicWakeupPacket();

	/// <summary>
	/// These stay null until each grid raises Loaded.
	/// </summary>
	private object SenderDataGridNetworkInterfaces;
	private object SenderDataGridSmoothStepper;
	#endregion Private Variables

	#region Constructor
	public MainWindow()
	{
		// Initialize the user Interface.
        InitializeComponent();

		// Find out which Windows this is, so the firewall, ARP and ping commands fit it.
		cf.DetermineWindowsVersion();

		// Display the title bar text.
		this.Title = "SmoothStepper SCU Advanced Mode v. " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

		// Disable certain buttons we don't want the user to click on until
		// after they've selected a Network Adapter to work with.
		btnAdapterDetails.IsEnabled = false;
		// These three buttons stay off until an adapter row is selected. The selection handler
		// switches them on and off.
		btnAdapterPing.IsEnabled = false;
		btnModifyAdapter.IsEnabled = false;

		// Show Ethernet Adapter?
		if (global::Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowEthernet == true)
			checkBoxEthernet.IsChecked = true;
		else
			checkBoxEthernet.IsChecked = false;
		// Show Loopback Adapter?
		if (global::Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowLoopback == true)
			checkBoxLoopback.IsChecked = true;
		else
			checkBoxLoopback.IsChecked = false;
		// Show Tunnel Adapter?
		if (global::Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowTunnel == true)
			checkBoxTunnel.IsChecked = true;
		else
			checkBoxTunnel.IsChecked = false;
		// Show Wireless Adapter?
		if (global::Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowWireless == true)
			checkBoxWireless.IsChecked = true;
		else
			checkBoxWireless.IsChecked = false;
		// Show Bluetooth and Virtual Adapters?
		checkBoxBluetooth.IsChecked = global::Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowBluetooth;
		checkBoxVirtual.IsChecked = global::Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowVirtual;

		// Load the details of the network interfaces into memory.
		Adapters.DetectNetworkInterfaces();


		// Start the update cycle of the SmoothStepper Data Grid
		KeepUpdatingTheSmoothStepperDataGrid = true;

		// make a .Net DispatcherTimer to Update table with SmoothSteppers found.
		var dispatcherTimer = new System.Windows.Threading.DispatcherTimer();
		// A DispatcherTimer raises Tick on the UI thread, so the grid rebuild in the handler can
		// touch controls directly.
		dispatcherTimer.Tick += new EventHandler(dispatcherTimer_Tick);
		// 500 ms gives two rebuilds of the SmoothStepper grid per second.
		dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 500);
		dispatcherTimer.Start();
	}
	#endregion Constructor

	#region Up arrow timer
	// A quick .Net Timer that tells the program that we are ready to start
	// updarting the GUI's SmoothStepperDataGrid
	private void dispatcherTimer_Tick(object sender, EventArgs e)
    {
		Console.WriteLine("Updating the SmoothStepper Data Grid...");
		// Passes the stored grid, because the timer is not a grid. While that is null, the handler
		// builds the list but shows nothing.
		DataGridSmoothSteppers_Loaded(SenderDataGridSmoothStepper, null);
	}
	#endregion Up arrow timer

	#region Network Interfaces
	private void DataGridNetworkInterfaces_Loaded(object sender, RoutedEventArgs e)
	{
		try
		{
            // Only the first non-null sender is kept. The timer, menu and button handlers pass the
            // stored grid back in, because they have no grid of their own. Until the grid's Loaded
            // event fires, the stored value is null, so those calls rebuild data but touch no
            // grid.
            if (SenderDataGridNetworkInterfaces == null && sender != null)
            {
                // If we then have a sender, store that
                SenderDataGridNetworkInterfaces = sender;
            }

			// stop listeners
			for(int i=0;i < Listeners.Count; i++) Listeners[i].EndListener();
			// The list is emptied right after the stop calls, so the timer's next rebuild cannot
			// read from a listener that has ended.
			Listeners.Clear();

			// stop pings
			for (int i = 0; i < Pingers.Count; i++) Pingers[i].EndPinger();
			Pingers.Clear();

			// A short pause after ending the listeners and pingers, before the shared count they
			// report into is reset.
			Thread.Sleep(5);
			SmoothStepperCount.ResetSmoothSteppersFound();

			// create a link to this Data Grid.
			DataGrid DataGrid = sender as DataGrid;    // This refers to the UI we are using.

			// Take all the information for all the adapters we sorted out, and put it in a structure/list box
			List<NetworkAdapterData> AdapterList = new List<NetworkAdapterData>();
			// One listener and one pinger are started for each adapter flagged with ScanForBootp,
			// in the same order as the adapters.
			for (int i = 0; i < Adapters.InterfacePosition.Count; i++)
			{
				AdapterList.Add(new NetworkAdapterData(
							Adapters.InterfacePosition[i],
							Adapters.InterfaceType[i],
							Adapters.InterfaceStatus[i],
							Adapters.InterfaceBytesRX[i],
							Adapters.InterfaceDHCP[i], 
							Adapters.InterfaceName[i],
							Adapters.InterfaceIP4[i],
							Adapters.InterfaceInfo[i]
							));

				// For certain adapter, we will want to start looking for BOOTP data starting
				// from this adapter. Typically this is a copper based ethernet adapter or the loopback adapter. 
				if(Adapters.ScanForBootp[i] == true)
				{
					string oIPaddress = Adapters.InterfaceIP4[i];
					try
					{
						UdpBootpListener newListener = new UdpBootpListener();
						// Added before it starts, so Listeners and Pingers stay paired by position
						// even when one of them fails to start.
						Listeners.Add(newListener);
						// IPAddress.Parse throws on an adapter with no usable IPv4 text, and
						// StartListener when it cannot bind. The catch below then adds a warning row.
						newListener.StartListener(SmoothStepperCount, IPAddress.Parse(oIPaddress), Adapters.InterfaceType[i]);
					}
					catch (Exception)
					{
						// If our program needs to switch to a differnet network adapter when we're
						// in the middle of this then it will cause an exception.  Just redo the procedure on the next pass.
						AdapterList.Add(new NetworkAdapterData(
							Adapters.InterfacePosition[i],
							"IP",
							"is BAD",
							"due to switching to",
							true,
							"Previous adapter's",
							"",
							"Please Click 'Refresh Details'"
							));
					}

					try
					{
						BulkPinger newPinger = new BulkPinger();
						Pingers.Add(newPinger);
						newPinger.StartBulkPing(SmoothStepperCount, Adapters.InterfaceIP4[i], Adapters.InterfaceSubnet[i], Adapters.InterfaceType[i]);
					}
					catch (Exception)
					{
						// If our program needs to switch to a differnet network adapter when we're
						// in the middle of this then it will cause an exception.  Just redo the procedure on the next pass.
					}
				}
			}

			// Put the Structure with all the number into the list box.
			if (DataGrid != null)
			{
				DataGrid.ItemsSource = AdapterList;
				DataGrid.Items.Refresh();
			}
	    }
	    catch (Exception ee)
	    {
	        MessageBox.Show(ee.ToString(), "ERROR: DataGridNetworkInterfaces_Loaded()", MessageBoxButton.OK, MessageBoxImage.Question);
	    }
	}
	#endregion Network Interfaces

	#region SmoothStepper Controllers
	private void DataGridSmoothSteppers_Loaded(object sender, RoutedEventArgs e)
	{
		try
        {
			if (SenderDataGridSmoothStepper == null && sender != null)
			{
				// If we then have a sender, store that
				SenderDataGridSmoothStepper = sender;
			}

			// create a link to this Data Grid.
			DataGrid DataGrid = sender as DataGrid;    // This refers to the UI we are using.

			// Remember what SmoothStepper we had selected, so that after we're finished
			// we can set the cursor back to the same line.
			int currentSelectedSmoothStepper = -1;
			// When the grid has not loaded yet, the variable is null and reading SelectedIndex
			// throws, so the selection falls back to -1.
			try {
				currentSelectedSmoothStepper = DataGrid.SelectedIndex;
			} catch {
				currentSelectedSmoothStepper = -1;
			}

			// Take all the information for all the SmoothSteppers we sorted out, and put it in a structure/list box
			List<SmoothStepperData> SmoothStepperList = new List<SmoothStepperData>();

			// Rows are added listener first, then pinger, for each position. A selection index
			// therefore counts both kinds of rows.
			for (int p = 0; p < Listeners.Count; p++)
			{
				try
				{
					for (int l = 0; l < Listeners[p].SmoothStepperMac.Count; l++)
					{
						SmoothStepperList.Add(new SmoothStepperData(
									Listeners[p].SmoothStepperID[l],
									Listeners[p].SmoothStepperMac[l],
									Listeners[p].SmoothStepperIP[l],
									Listeners[p].SmoothStepperName[l],
									Listeners[p].SmoothStepperAdapterType[l],
									Listeners[p].SmoothStepperAdapterIP[l],
									"",
									Listeners[p].SmoothStepperBootpPacketsReceived[l].ToString()
									));
					}
				}
				catch { }

				try
				{
					// Pingers is read at the same position p as Listeners in the same pass; both
					// hold one entry per adapter scanned, started or not.
					for (int l = 0; l < Pingers[p].SmoothStepperMac.Count; l++)
					{
						SmoothStepperList.Add(new SmoothStepperData(
									Pingers[p].SmoothStepperID[l],
									Pingers[p].SmoothStepperMac[l],
									Pingers[p].SmoothStepperIP[l],
									Pingers[p].SmoothStepperName[l],
									Pingers[p].SmoothStepperAdapterType[l],
									Pingers[p].SmoothStepperAdapterIP[l],
									Pingers[p].SmoothStepperPingsReturned[l].ToString(),
									""
									));
					}
				}
				catch { }
			}
			// A placeholder row with ID 0 keeps the grid from showing empty while nothing has
			// answered yet.
			if (SmoothStepperList.Count == 0) SmoothStepperList.Add(new SmoothStepperData(0, "Listening for SmoothSteppers... ", "", "", "", "", "-", "-"));

			// Put the Structure with all the number into the list box.
			if (DataGrid != null)
			{
				// Replacing ItemsSource clears the selection, so the index saved above is put
				// back. This runs on every timer tick, which would otherwise lose the user's
				// choice twice a second.
				DataGrid.ItemsSource = SmoothStepperList;

				// restore the cursor back to where the user had left it.
				if(currentSelectedSmoothStepper >= 0) {
					DataGrid.SelectedIndex = currentSelectedSmoothStepper;
					// CurrentSmoothStepperID is kept equal to the restored row index.
					CurrentSmoothStepperID = currentSelectedSmoothStepper;
				}

				DataGrid.Items.Refresh();
			}
	    }
	    catch (Exception ee)
	    {
	        MessageBox.Show(ee.ToString(), "ERROR: DataGridSmoothSteppers_Loaded()", MessageBoxButton.OK, MessageBoxImage.Question);
	    }
	}
	#endregion SmoothStepper Controllers

	#region SelectionChanged Events
	/// <summary>
	/// Adapters chosen
	/// </summary>
	private void Network_Interfaces_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		try
		{
			DataGrid DataGrid = sender as DataGrid;
			System.Collections.IList items = DataGrid.SelectedItems;

			List<int> iSelectedValues = new List<int>();
			foreach (var item in items)
			{
				// A row that is not NetworkAdapterData gives null here, and reading ID then throws
				// into the catch below.
				NetworkAdapterData value = item as NetworkAdapterData;   //Only interested in Network Adapter Data
				iSelectedValues.Add(value.ID);
			}

			// Reading [0] throws when nothing is selected, for example after ItemsSource is
			// replaced. The catch then resets the ID to -1 and disables the adapter buttons.
			CurrentAdapterID = iSelectedValues[0];
			btnAdapterDetails.IsEnabled = true;
			btnAdapterPing.IsEnabled = true;
			btnModifyAdapter.IsEnabled = true;
		}
		catch
		{
			CurrentAdapterID = -1;
			btnAdapterDetails.IsEnabled = false;
			btnAdapterPing.IsEnabled = false;
			btnModifyAdapter.IsEnabled = false;
		}
    }

	/// <summary>
	/// SmoothStepper chosen
	/// </summary>
	private void SmoothSteppers_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		try
		{
			DataGrid DataGrid = sender as DataGrid;
			// The grid row index, not the stepper's own ID, is stored here. The details lookup
			// relies on that.
			CurrentSmoothStepperID = DataGrid.SelectedIndex;
		}
		catch { }
	}
	#endregion SelectionChanged Events

	#region Menu Click Events
    /// <summary>
    /// This event gets called when the user clicks on the Help -> About in the menu.
    /// This opens the About Box.
    /// </summary>
    private void Menu_About_Click(object sender, RoutedEventArgs e)
    {
        frmAboutBox aboutBox = new frmAboutBox();
        aboutBox.ShowDialog();
    }

    /// <summary>
    /// This event gets called when the user clicks on the Help -> Windows Version in the menu.
    /// This displays the current Windows version the program thinks we have.
    /// </summary>
    private void Menu_Windows_Version(object sender, RoutedEventArgs e)
    {
        CommonFunctions cf = new CommonFunctions();
        cf.ShowWindowsVersion();
    }
	/// <summary>
	/// This event gets called when the user clicks on the Advanced ->Winsock options in the menu.
	/// This opens the Winsock Options menu.
	/// </summary>
	private void Menu_WinsockOptions(object sender, RoutedEventArgs e)
	{
		frmResetWinsock frmRWS = new frmResetWinsock();
		frmRWS.ShowDialog();
	}

	/// <summary>
	/// This event gets called when the user clicks on the Advanced -> ARP options in the menu.
	/// This opens the ARP Options menu.
	/// </summary>
	private void Menu_ARPOptions(object sender, RoutedEventArgs e)
	{
		frmResetARP frmRA = new frmResetARP(cf.GetWindowsVersion());
		frmRA.ShowDialog();
	}

	/// <summary>
	/// This event gets called when the user clicks on the Network Adapters types to see in the menu.
	/// This saves the preference and refreshes the adapter list.
	/// </summary>
	private void cbEthernetClicked(object sender, RoutedEventArgs e)
	{
		if (checkBoxEthernet.IsChecked)
			global::Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowEthernet = true;
		else
			global::Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowEthernet = false;
		// The preference is saved before re-detecting, so DetectNetworkInterfaces sees the new
		// filter.
		global::Smooth_Stepper_Config_App.Properties.Settings.Default.Save();

		// Order matters here. First detect, then rebuild the adapter grid, which restarts the
		// listeners and pingers, then rebuild the stepper grid from them.
		Adapters.DetectNetworkInterfaces();
		DataGridNetworkInterfaces_Loaded(SenderDataGridNetworkInterfaces, null);
		DataGridSmoothSteppers_Loaded(SenderDataGridSmoothStepper, null);
	}
	/// <summary>
	/// This event gets called when the user clicks on the Network Adapters types to see in the menu.
	/// This saves the preference and refreshes the adapter list.
	/// </summary>
	private void cbWirelessClicked(object sender, RoutedEventArgs e)
	{
		if (checkBoxWireless.IsChecked)
			global::Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowWireless = true;
		else
			global::Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowWireless = false;
		global::Smooth_Stepper_Config_App.Properties.Settings.Default.Save();

		Adapters.DetectNetworkInterfaces();
		DataGridNetworkInterfaces_Loaded(SenderDataGridNetworkInterfaces, null);
		DataGridSmoothSteppers_Loaded(SenderDataGridSmoothStepper, null);
	}
	/// <summary>
	/// This event gets called when the user clicks on the Network Adapters types to see in the menu.
	/// This saves the preference and refreshes the adapter list.
	/// </summary>
	private void cbBluetoothClicked(object sender, RoutedEventArgs e)
	{
		if (checkBoxBluetooth.IsChecked)
			global::Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowBluetooth = true;
		else
			global::Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowBluetooth = false;
		global::Smooth_Stepper_Config_App.Properties.Settings.Default.Save();

		Adapters.DetectNetworkInterfaces();
		DataGridNetworkInterfaces_Loaded(SenderDataGridNetworkInterfaces, null);
		DataGridSmoothSteppers_Loaded(SenderDataGridSmoothStepper, null);
	}
	/// <summary>
	/// This event gets called when the user clicks on the Network Adapters types to see in the menu.
	/// This saves the preference and refreshes the adapter list.
	/// </summary>
	private void cbVirtualClicked(object sender, RoutedEventArgs e)
	{
		if (checkBoxVirtual.IsChecked)
			global::Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowVirtual = true;
		else
			global::Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowVirtual = false;
		global::Smooth_Stepper_Config_App.Properties.Settings.Default.Save();

		Adapters.DetectNetworkInterfaces();
		DataGridNetworkInterfaces_Loaded(SenderDataGridNetworkInterfaces, null);
		DataGridSmoothSteppers_Loaded(SenderDataGridSmoothStepper, null);
	}

	/// <summary>
	/// This event gets called when the user clicks on the Network Adapters types to see in the menu.
	/// This saves the preference and refreshes the adapter list.
	/// </summary>
	private void cbLoopbackClicked(object sender, RoutedEventArgs e)
	{
		if (checkBoxLoopback.IsChecked)
			global::Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowLoopback = true;
		else
			global::Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowLoopback = false;
		global::Smooth_Stepper_Config_App.Properties.Settings.Default.Save();

		Adapters.DetectNetworkInterfaces();
		DataGridNetworkInterfaces_Loaded(SenderDataGridNetworkInterfaces, null);
		DataGridSmoothSteppers_Loaded(SenderDataGridSmoothStepper, null);
	}

	/// <summary>
	/// This event gets called when the user clicks on the Network Adapters types to see in the menu.
	/// This saves the preference and refreshes the adapter list.
	/// </summary>
	private void cbTunnelClicked(object sender, RoutedEventArgs e)
	{
		if (checkBoxTunnel.IsChecked)
			global::Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowTunnel = true;
		else
			global::Smooth_Stepper_Config_App.Properties.Settings.Default.NetworkAdapterShowTunnel = false;
		global::Smooth_Stepper_Config_App.Properties.Settings.Default.Save();

		Adapters.DetectNetworkInterfaces();
		DataGridNetworkInterfaces_Loaded(SenderDataGridNetworkInterfaces, null);
		DataGridSmoothSteppers_Loaded(SenderDataGridSmoothStepper, null);
	}
	#endregion Menu Click Events

	#region Button Click Events
	private void btnClickViewAdapterDetails(object sender, RoutedEventArgs e)
	{
		try
		{
			// Row IDs are treated as 1-based, and every Adapters list is read at CurrentAdapterID
			// - 1. For example, a row with ID 3 reads index 2. IDs of 0 and the "none" value -1
			// both fall below zero and are turned away here.
			if (CurrentAdapterID - 1 < 0)
			{
				MessageBox.Show("You must select an adapter before you may see its details.", "No Adapter Selected", MessageBoxButton.OK, MessageBoxImage.Information);
				return;
			}
			DetailsWindow myWindow = new DetailsWindow("Details for: " + Adapters.InterfaceInfo[CurrentAdapterID - 1], Adapters.Details[CurrentAdapterID - 1]);
			myWindow.Show();
		}
		catch (Exception ee)
		{
			MessageBox.Show(ee.ToString(), "Error in Menu_Get_Details_For_Selected_Network_Adapters_Click()", MessageBoxButton.OK, MessageBoxImage.Hand);
		}
	}
	private void btnClickAdapterPing(object sender, RoutedEventArgs e)
	{
		try
		{
			// Same 1-based rule as the details button. An ID of 0 or -1 means no usable adapter is
			// selected.
			if (CurrentAdapterID - 1 < 0)
			{
				MessageBox.Show("You must select an adapter before you may ping with it.", "No Adapter Selected", MessageBoxButton.OK, MessageBoxImage.Information);
				return;
			}

			// Throws for an adapter without a valid IPv4 address. The catch below then reports it.
			IPAddress sourceIP = System.Net.IPAddress.Parse(Adapters.InterfaceIP4[CurrentAdapterID - 1]);
			frmPing frmP = new frmPing(sourceIP, cf.GetWindowsVersion());
			System.Windows.Forms.DialogResult dialogRequest = frmP.ShowDialog();

			// we've set the form to automatically reload the Windows API's information about where it's mac address is,
			// so we need to reload this knowledge for our own local ID table.
			if(dialogRequest == System.Windows.Forms.DialogResult.OK) Adapters.DetectNetworkInterfaces();

			frmP.Dispose();
			frmP = null;
		}
		catch (Exception ee)
		{
			MessageBox.Show(ee.ToString(), "Error in Menu_Ping_With_Selected_Network_Adapter_Click()", MessageBoxButton.OK, MessageBoxImage.Hand);
		}
	}
	private void btnClickModifyAdapter(object sender, RoutedEventArgs e)
	{
		try
		{
			// Same 1-based rule. Every Adapters list read below uses CurrentAdapterID - 1.
			if (CurrentAdapterID - 1 < 0)
			{
				MessageBox.Show("You must select an adapter before you may modify it.", "No Adapter Selected", MessageBoxButton.OK, MessageBoxImage.Information);
				return;
			}

			// Retrieve pointers to the current static IP address information.
			IPAddress oCurrentAddress = IPAddress.Parse("0.0.0.0");
			IPAddress oCurrentSubnet = IPAddress.Parse("0.0.0.0");
			IPAddress oCurrentGateway = IPAddress.Parse("0.0.0.0");

			try { oCurrentAddress = IPAddress.Parse(Adapters.InterfaceIP4[CurrentAdapterID - 1]); }
			catch { oCurrentAddress = IPAddress.Parse("0.0.0.0"); }
			try { oCurrentSubnet = IPAddress.Parse(Adapters.InterfaceSubnet[CurrentAdapterID - 1]); }
			catch { oCurrentSubnet = IPAddress.Parse("0.0.0.0"); }
			try { oCurrentGateway = IPAddress.Parse(Adapters.InterfaceGateway[CurrentAdapterID - 1]); }
			catch { oCurrentGateway = IPAddress.Parse("0.0.0.0"); }

			// Start the configuration wizzard
			bool DHCPisEnabled = Adapters.InterfaceDHCP[CurrentAdapterID - 1];
			// The wizard receives the 0-based index, not the row ID shown in the grid.
			ConfigureAdapterWizaard frmCAW = new ConfigureAdapterWizaard(CurrentAdapterID - 1, Adapters.InterfaceName[CurrentAdapterID - 1],
				Adapters.InterfaceInfo[CurrentAdapterID - 1], 
                 oCurrentAddress,
                 oCurrentSubnet,
                 oCurrentGateway,
                DHCPisEnabled
			);

			frmCAW.ShowDialog();
			// The lists are reloaded after the wizard whatever its result, because settings may
			// have changed.
			Adapters.DetectNetworkInterfaces();
			DataGridNetworkInterfaces_Loaded(SenderDataGridNetworkInterfaces, null);
			DataGridSmoothSteppers_Loaded(SenderDataGridSmoothStepper, null);
			frmCAW = null;
		}
		catch (Exception ee)
		{
			MessageBox.Show(ee.ToString(), "Error in Menu_Ping_With_Selected_Network_Adapter_Click()", MessageBoxButton.OK, MessageBoxImage.Hand);
			// Also reload after a failure, since the adapter may be partly changed.
			Adapters.DetectNetworkInterfaces();
			DataGridNetworkInterfaces_Loaded(SenderDataGridNetworkInterfaces, null);
			DataGridSmoothSteppers_Loaded(SenderDataGridSmoothStepper, null);
		}

	}
	private void btnClickFirewallDetails(object sender, RoutedEventArgs e)
	{
		FirewallWindow myWindow = new FirewallWindow();
		myWindow.Show();
	}
	private void btnClickGuideMe(object sender, RoutedEventArgs e)
	{
		string StuffToSay = "";

		StuffToSay += "Step 1: Open the required ports in the Firewall. \r\n";
		StuffToSay += "   * By clicking on \"Firewall Configuration\" you will be able to open the UDP ports needed for communications with the Ethernet SmoothStepper.\r\n";
		StuffToSay += " \r\n";
		StuffToSay += "Step 2:  Select (left click on) the Network Adapter that the Ethernet SmoothStepper is connected to.    \r\n";
		StuffToSay += "   * This will allow the rest of this program to configure and communicate with the correct network adapter.\r\n";
		StuffToSay += "   * Which adapter should I click on?\r\n";
		StuffToSay += "   A) Make sure your ESS's network cable is DIS-connected from your PC.  \r\n";
		StuffToSay += "   B) Press the 'Refresh Details' button, and after a few seconds note which adapters have a status of 'Down' (a screenshot works great for this).\r\n";
		StuffToSay += "   C) Plug the ESS's cable into the PC and the ESS (don't use a router or a switch). Make sure your ESS has power and then wait for 5 - 10 seconds. \r\n";
		StuffToSay += "   D) Press the 'Refresh Details' button, and after a few seconds note which adapters have a status of 'Up'.\r\n";
		StuffToSay += "   E) The adapter that changed from 'Down' to 'Up' is the one that your ESS is connected to, and is the one you should left click on.\r\n";
		StuffToSay += " \r\n";
		StuffToSay += "Step 3: Selected Network Adapter; Modify the Adapter so it can talk with the SmoothStepper.    \r\n";
		StuffToSay += "   * By clicking on \"Adapter Configuration\", you will be able to configure the adapter to communicate with the Ethernet SmoothStepper.\r\n";
		StuffToSay += "   * By clicking on \"View Adapter Details\", you will be able to see all of the details regarding this adapter.\r\n";
		StuffToSay += "   * By clicking on \"Ping From Adapter\", you will be able to ping various devices to test for connectivity.\r\n";
		StuffToSay += " \r\n";
		StuffToSay += "Step 4:  Select (left click on) your SmoothStepper.  \r\n";
		StuffToSay += "   * This will allow the rest of this program to configure and communicate with the correct Ethernet SmoothStepper.\r\n";
		StuffToSay += " \r\n";
		StuffToSay += "Step 5: The 'Detected SmoothSteppers' window will update every few seconds with any ESSs that are detected on your networks.  If your ESS appears you may close this program and start running Mach.\r\n";
		StuffToSay += "If your SmoothStepper does not appear within a minute, take these trouble shooting steps:\r\n";
		StuffToSay += "1) Make sure 5V power is being applied to your Ethernet SmoothStepper.  Try turning the power off and on again.\r\n";
		StuffToSay += "2) Make sure that the Ethernet SmoothStepper is connected to the correct Network Adapter on your PC.\r\n";
		StuffToSay += "3) If you see 'Boots' coming in instead of 'Pings' in the lowest window, you need to remove jumper 'JP1 BOOTP' on the Ethernet SmoothStepper (between the silver networking jack and the power jack).\r\n";
		StuffToSay += "4) Make sure that you are not running 'MACH 3', 'MACH 4' or the 'Configurator' programs at the same time you are running this SCU (System Configuration Utility).  The SCU uses the same ports as those other programs and will interfere with them. \r\n";
		StuffToSay += "If you are still having issues connecting, try these advanced steps:\r\n";
		StuffToSay += "5) Go back to the 'Firewall Configuration' step, and press that button.  In that window's menu, go to 'Actions' -> 'Reset Windows Firewall to Default'.  Reset the Windows Firewall, and then in 'Step A' click on the button to 'Allow Mach 3 and Mach 4'. \r\n";
		StuffToSay += "6) Go back to where you can start Advanced Mode' and in its menu click 'Advanced' -> 'ARP Options' and then click the button 'Reset Windows ARP Table'. \r\n";
		StuffToSay += "Notes: \r\n";
		StuffToSay += "   * Menu -> \"Network Adapter Types\" will allow you to disable/enable the viewing of Wireless Adapter.\r\n \r\n";

		DetailsWindow myWindow = new DetailsWindow("Modify Adapter: Help Guide Me", StuffToSay);
		myWindow.Show();
	}
	private void btnClickConfigureFirewall(object sender, RoutedEventArgs e)
	{
		frmConfigureFirewall AddRule = new frmConfigureFirewall(cf.GetWindowsVersion());
		AddRule.Show();
	}

	private void btnClickSmoothStepperDetails(object sender, RoutedEventArgs e)
	{
		try
		{
			if (CurrentSmoothStepperID < 0)
			{
				MessageBox.Show("You must select a SmoothStepper before you may see its details.", "No SmoothStepper Selected", MessageBoxButton.OK, MessageBoxImage.Information);
				return;
			}


			// Find out which listener it belongs to and get the Sub ID
			int totalID = 0;
			// This maps the flat grid index back to a listener and its entry by counting the rows in
			// grid order: each listener's entries, then the entries of the pinger beside it.
			int foundListener = -1;
			int foundSubID = -1;
			for (int k = 0; k < Listeners.Count; k++)
			{
				for (int m = 0; m < Listeners[k].SmoothStepperMac.Count; m++)
				{
					// The inner break only leaves the entry loop. The check after it also leaves
					// the listener loop.
					if(totalID == CurrentSmoothStepperID)
					{
						foundListener = k;
						foundSubID = m;
						break;
					}
					totalID += 1;
				}
				if (foundListener != -1) break;
				totalID += Pingers[k].SmoothStepperMac.Count;
			}
			// The placeholder row, a pinger's row and any index past the counted entries end up here.
			if(foundSubID == -1 || foundListener == -1)
			{
				MessageBox.Show("The row you selected in Step 4, does not contain a SmoothStepper.", "No SmoothStepper Selected", MessageBoxButton.OK, MessageBoxImage.Information);
				return;
			}

			// Get the details for this SmoothStepper, and create the new window.
			DetailsWindowSmoothStepper myWindow = new DetailsWindowSmoothStepper(
				Listeners[foundListener].SmoothStepperID[foundSubID],
				Listeners[foundListener].SmoothStepperMac[foundSubID],
				Listeners[foundListener].SmoothStepperIP[foundSubID],
				Listeners[foundListener].SmoothStepperName[foundSubID],
				Listeners[foundListener].SmoothStepperAdapterType[foundSubID],
				Listeners[foundListener].SmoothStepperAdapterIP[foundSubID],
				Listeners[foundListener].SmoothStepperBootpPacketsReceived[foundSubID].ToString(),
				Listeners[foundListener].SmoothStepperPayload[foundSubID]
				);
			myWindow.Show();
		}
		catch (Exception ee)
		{
			MessageBox.Show(ee.ToString(), "Error in SmoothStepper Details()", MessageBoxButton.OK, MessageBoxImage.Hand);
		}
	}
	private void btnClickSmoothStepperSetIP(object sender, RoutedEventArgs e)
	{
		MessageBox.Show("Not yet implemented", "btnClickSmoothStepperSetIP()", MessageBoxButton.OK, MessageBoxImage.Hand);
	}
	private void btnClickSmoothStepperSetSetNickname(object sender, RoutedEventArgs e)
	{
		MessageBox.Show("Not yet implemented", "btnClickSmoothStepperSetSetNickname()", MessageBoxButton.OK, MessageBoxImage.Hand);
	}

	private void Menu_Exit_Click(object sender, RoutedEventArgs e)
	{
		Close();
	}
	/// <summary>
	/// This is the window's Closing handler. The Exit menu calls Close(), which also raises
	/// Closing, so both ways out remove the firewall exception.
	/// </summary>
	private void Menu_Exit_Click(object sender, System.ComponentModel.CancelEventArgs e)
	{
		cf.RemoveFirewallExceptionForThisApplication();
	}
	#endregion Button Click Events
	private void btnClickRefreshDetails(object sender, RoutedEventArgs e)
	{
		// Same order as the filter menu items: detect, then adapter grid, then stepper grid.
		Adapters.DetectNetworkInterfaces();
		DataGridNetworkInterfaces_Loaded(SenderDataGridNetworkInterfaces, null);
		DataGridSmoothSteppers_Loaded(SenderDataGridSmoothStepper, null);
	}
}
}

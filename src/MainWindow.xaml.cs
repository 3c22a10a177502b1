/*
 * Lists the serial port names present when the window opens, opens the chosen port through one
 * shared machineConnection on Connect, and on Go sends every drink row's selection string to that
 * port.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.IO.Ports;

namespace makeDrink
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        machineConnection _machineConnection = new machineConnection();
        public MainWindow()
        {
            InitializeComponent();
            SetComPorts();
        }
        public void SetComPorts()
        {
            string[] ports = SerialPort.GetPortNames();     // Get all com ports available
            ComPortsComboBox.ItemsSource = ports;
        }
        private void ConnectButton_Click(object sender, RoutedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen; in that case the click does nothing and
            // the port name is left as it was.
            if (ComPortsComboBox.SelectedIndex > -1)            // Check if any port is chosen
            {
                _machineConnection.PortName = ComPortsComboBox.SelectedItem.ToString();
                _machineConnection.Connect();
            }
        }
        private void Go_Click(object sender, RoutedEventArgs e)
        {
            String s = "";
            // Every child of DrinkStackPanel must be a drinkCommands, or the loop's cast throws;
            // two rows produce two 40-character lines, each ending in "\n".
            foreach(drinkCommands d in DrinkStackPanel.Children)
            {
                s += d.value + "\n";
            }
            MessageBox.Show(s);
            _machineConnection.Write(s);
        }
    }
}

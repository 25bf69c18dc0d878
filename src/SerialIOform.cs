/*
 * Polls a serial port's DCD and DSR input lines every half second and drives its DTR and RTS
 * outputs from checkboxes, with optional beeps on inputs and toggling of outputs. The constructor
 * lists the ports and applies fixed line settings. StartButton's caption ("Start", "Stop" or
 * "Refresh") serves as the state that the click and port-change handlers branch on. Start opens
 * the port and starts the timer, Stop stops the timer and closes the port, and Refresh rescans
 * when no ports were found. Choosing a port only test-opens it and closes it again.
 */
using System;
using System.IO.Ports; 
using System.Windows.Forms;
using System.Media;


namespace SerialIO
{
    public partial class SerialIOform : Form
    {
        //Constants
        const string MessagePortError = "Error opening Port";

        //Variables
        private Button StartButton;
        private GroupBox InputsGroupBox;
        private CheckBox DSRbeepCheckBox;
        private CheckBox DCDbeepCheckBox;
        private CheckBox DSRcheckBox;
        private CheckBox DCDcheckBox;
        private GroupBox OutputsGroupBox;
        private CheckBox RTSblinkCheckBox;
        private CheckBox DTRblinkCheckBox;
        private CheckBox RTScheckBox;
        private CheckBox DTRcheckBox;
        private ComboBox SerialPortComboBox;
        private Button CancelButton;
        private BindingSource programBindingSource;
        private Label PortLabel;
        private Label MessagesLabel;
        private String[] PortNames =new String[0];
        /// <summary>
        /// These defaults reach IOport only when at least one port exists: 9600 baud, no parity, 8
        /// data bits, one stop bit, no handshake, and both outputs not asserted.
        /// </summary>
        private int BaudRateDefault=9600;       
        private Parity ParityDefault=Parity.None;
        private int DataBitsDefault=8;
        private StopBits StopBitsDefault=StopBits.One;
        private Handshake HandshakeDefault=Handshake.None;
        private bool RTSdefault=false;
        private bool DTRdefault=false;

        SerialPort IOport=new SerialPort();
        /// <summary>
        /// A Forms timer raises Tick on the UI thread, so the handler can read and set the
        /// checkboxes directly.
        /// </summary>
        System.Windows.Forms.Timer DoItNow = new System.Windows.Forms.Timer();
        
        public SerialIOform()
        {
            InitializeComponent();
            SerialIOPortSetup();
            // With Blink checked an output flips on every tick, so a full on/off cycle takes about
            // 1000 ms.
            DoItNow.Interval = 500;
            DoItNow.Tick += new System.EventHandler(DoItNow_Tick);
        }

        //  =====Serial Port Setup=====
        private void SerialIOPortSetup()
        {
            PortNames = SerialPort.GetPortNames();
            // With no ports, the combo box is emptied and the caption becomes "Refresh", so the
            // next click rescans instead of trying to open a port.
            if (PortNames.Length > 0)
            {
                IOport.PortName = PortNames[0];
                IOport.BaudRate = BaudRateDefault;
                IOport.Parity = ParityDefault;
                IOport.DataBits = DataBitsDefault;
                IOport.StopBits = StopBitsDefault;
                IOport.Handshake = HandshakeDefault;
                IOport.RtsEnable = RTSdefault;
                IOport.DtrEnable = DTRdefault;
                SerialPortComboBox.Items.Clear();
                SerialPortComboBox.Items.AddRange(PortNames);
                MessagesLabel.Text = "";
                // After Clear the index is -1, so setting it to 0 raises SelectedIndexChanged,
                // which test-opens the first port and sets MessagesLabel.
                SerialPortComboBox.SelectedIndex = 0;
                StartButton.Text = "Start";
            }
            else
            {
                SerialPortComboBox.Items.Clear();
                MessagesLabel.Text = "No ports found! Connect & press Refresh";
                StartButton.Text = "Refresh";
            }
        }
       

        private void SerialIOform_Load(object sender, EventArgs e)
        {
        }
        
        //  =====Change Port=====
        private void SerialPortComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a port while polling ends the poll, as Stop does, so Tick only ever runs
            // against an open port. The port is closed before PortName is assigned, since
            // SerialPort refuses a new name while open.
            if (StartButton.Text == "Stop") StartButton_Click(sender, e);
            if (IOport.IsOpen) IOport.Close();

            IOport.PortName = SerialPortComboBox.SelectedItem.ToString();
            try
            {
                IOport.Open();
                MessagesLabel.Text = "";
            }
            catch
            {
                MessagesLabel.Text = MessagePortError;
            }

            // The port is left closed here; Start reopens whatever PortName was last assigned.
            if (IOport.IsOpen) IOport.Close();
        }

        //  =====Start=====                  
        private void StartButton_Click(object sender, EventArgs e)
        {            
            if (StartButton.Text == "Refresh")
            {
                SerialIOPortSetup();
            }
            else
            {
                if (StartButton.Text == "Stop")
                {
                    DoItNow.Stop();
                    IOport.Close();
                    StartButton.Text = "Start";
                } 
                else
                {
                    // SerialPort.Open throws if the port is already open, so the port is closed
                    // first.
                    if (IOport.IsOpen) IOport.Close();
                    try
                    {
                        IOport.Open();
                    }
                    catch
                    {
                        MessagesLabel.Text = MessagePortError;
                        // On failure the caption stays "Start" and the timer is not started, so
                        // Tick never runs against a closed port.
                        return;
                    }
                    StartButton.Text = "Stop";
                    DoItNow.Start();
                }
            }
        }
       
        //  ===== Serial Port Functions =====
        private void DoItNow_Tick(object sender, EventArgs e)
        {
            // Stopping here and restarting at the end means the next tick comes a full interval
            // after this work finishes.
            DoItNow.Stop();
            DCDcheckBox.Checked = IOport.CDHolding;
            DSRcheckBox.Checked = IOport.DsrHolding;

            if(DCDbeepCheckBox.Checked && DCDcheckBox.Checked) System.Media.SystemSounds.Asterisk.Play();
            if(DSRbeepCheckBox.Checked && DSRcheckBox.Checked) System.Media.SystemSounds.Beep.Play();

            // The toggle changes only the checkbox; the new level reaches the port in the lines
            // below.
            if (DTRblinkCheckBox.Checked) DTRcheckBox.Checked = !DTRcheckBox.Checked;
            if (RTSblinkCheckBox.Checked) RTScheckBox.Checked = !RTScheckBox.Checked;

            // Outputs are written only here, so a manual DTR or RTS click takes effect at the next
            // tick, up to 500 ms later.
            IOport.DtrEnable = DTRcheckBox.Checked;
            IOport.RtsEnable = RTScheckBox.Checked;
           
            DoItNow.Start();
        }
        
        //  ===== Cancel Button =====
        private void CancelButton_Click(object sender, EventArgs e)
        {
            if (IOport.IsOpen) IOport.Close();
            // The port is closed before the form closes so it is released.
            Form.ActiveForm.Close();
        }

        //  ===== Check Boxes =====

        private void DCDbeepCheckBox_CheckedChanged(object sender, EventArgs e)
        {                      
        }
        
        private void DSRbeepCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }
       
        private void DTRblinkCheckBox_CheckedChanged(object sender, EventArgs e)
        {            
        }

        private void DTRBlinkCheckBox_CheckedChanged(object sender, EventArgs e)
        {          
        }

        private void RTSblinkCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// These handlers are empty; the checkbox states are applied only by DoItNow_Tick.
        /// </summary>
        private void DTRcheckBox_CheckedChanged(object sender, EventArgs e)
        {                      
        }

        private void RTScheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }
    
        protected override void Dispose(bool disposing){
            // components is created in InitializeComponent, so on a normal dispose the timer and
            // port are released here as well.
            if (disposing && (components != null)){
                components.Dispose();
                DoItNow.Dispose();
                IOport.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

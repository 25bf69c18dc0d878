/*
 * Runs xUnit tests that drive a real SerialIOform through its buttons, combo box and check boxes,
 * and reach its private port, timer and tick handler by reflection. Modem lines are files in
 * SERIAL_LINES, and sounds are lines appended to SOUND_FILE. WithForm resets the lines, shows the
 * form and waits until it is active, then stops the timer, closes the port and disposes the form.
 * WithBadPort and WithoutPorts wrap it to change which /dev entries exist, restoring them
 * afterwards. Most tests call the tick handler directly, while Pump lets the real timer act.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SerialIO.Tests
{
    // Each test drives a real SerialIOform on the desktop of stubs/desktop, inside stubs/serial-port: its
    // private /dev holds the ports /dev/ttyUSB0 and /dev/ttyUSB1, whose modem lines are the files of the
    // folder SERIAL_LINES, and ALSA's default device adds a line to SOUND_FILE for each sound played.
    public class SerialIOformTests
    {
        /// <summary>
        /// If either variable is unset, the Path.Combine and File calls below throw
        /// ArgumentNullException.
        /// </summary>
        static readonly string Lines = Environment.GetEnvironmentVariable("SERIAL_LINES");
        static readonly string SoundFile = Environment.GetEnvironmentVariable("SOUND_FILE");
        const string BadPort = "/dev/ttyUSB9";   // a plain file, no terminal: opening it fails
        const string Asterisk = "8000 Hz 1 ch 16 bit", Beep = "11500 Hz 1 ch 16 bit";   // Mono's sounds in SOUND_FILE

        /// <summary>
        /// Searches nested containers too; Single throws unless exactly one control has the name.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        static SerialPort Port(Form form) => (SerialPort)Private(form, "IOport");

        static System.Windows.Forms.Timer Timer(Form form) => (System.Windows.Forms.Timer)Private(form, "DoItNow");

        /// <summary>
        /// GetField returns null for an unknown name, so a renamed field surfaces here as a
        /// NullReferenceException.
        /// </summary>
        static object Private(Form form, string name) =>
            typeof(SerialIOform).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Runs one tick synchronously with a null sender, so a test needn't wait for the timer
        /// interval; handler exceptions arrive wrapped in TargetInvocationException.
        /// </summary>
        static void Tick(Form form) => typeof(SerialIOform)
            .GetMethod("DoItNow_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        static bool LineOn(string line) => File.Exists(Path.Combine(Lines, line));

        static void SetLine(string line, bool on)
        {
            // An existing file means the line is on; File.Delete does not throw when the file is
            // already gone.
            if (on) File.Create(Path.Combine(Lines, line)).Dispose(); else File.Delete(Path.Combine(Lines, line));
        }

        /// <summary>
        /// Pumps messages so timer ticks and UI updates can run, checking every 20 ms; with 1500 ms
        /// it sleeps at most 75 times. The final check decides, so false means it timed out.
        /// </summary>
        static bool Pump(Func<bool> done, int milliseconds)
        {
            for (var waited = 0; !done() && waited < milliseconds; waited += 20)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        static void Start(Form form)
        {
            var button = Find<Button>(form, "StartButton");
            button.PerformClick();
            // Fails the test if the port could not be opened, since the button then keeps reading
            // Start.
            Assert.Equal("Stop", button.Text);
        }

        static void Select(Form form, string port)
        {
            var ports = Find<ComboBox>(form, "SerialPortComboBox");
            // A port missing from the list gives -1, which clears the selection rather than
            // failing.
            ports.SelectedIndex = ports.Items.IndexOf(port);
        }

        // The sounds that one tick starts: the stand-in sound card adds a line to SOUND_FILE for each.
        static string Played(Form form)
        {
            // Counting first and skipping afterwards keeps only this tick's sounds; when nothing
            // plays, the full second passes and "" is returned.
            var before = File.ReadAllLines(SoundFile).Length;
            Tick(form);
            Pump(() => File.ReadAllLines(SoundFile).Length > before, 1000);
            return string.Join("; ", File.ReadAllLines(SoundFile).Skip(before));
        }

        static void WithForm(Action<SerialIOform> test)
        {
            // The private /dev has no /dev/ttyS0, so its presence means the real devices are
            // visible.
            Assert.False(File.Exists("/dev/ttyS0"), "run the tests inside stubs/serial-port");
            // Every line starts off so no state leaks from a previous test.
            foreach (var line in new[] { "DCD", "DSR", "DTR", "RTS" }) SetLine(line, false);
            // Appending nothing creates SOUND_FILE if absent without changing it, so Played can
            // read it.
            File.AppendAllText(SoundFile, "");
            var form = new SerialIOform();
            try
            {
                form.Show();
                Assert.True(Pump(() => Form.ActiveForm == form, 5000));
                test(form);
            }
            finally
            {
                // The timer stops before the port closes so no tick runs against a closed port.
                Timer(form).Stop();
                Port(form).Close();
                form.Dispose();
            }
        }

        static void WithBadPort(Action<SerialIOform> test)
        {
            // The file must exist before the form is built so the form lists it among the ports.
            File.WriteAllText(BadPort, "");
            try { WithForm(test); }
            finally { File.Delete(BadPort); }
        }

        static void WithoutPorts(Action test)
        {
            // Both ports are renamed so the form finds none.
            File.Move("/dev/ttyUSB0", "/dev/hiddenUSB0");
            File.Move("/dev/ttyUSB1", "/dev/hiddenUSB1");
            try { test(); }
            finally
            {
                // One test moves hiddenUSB0 back itself, so restoring it unconditionally would
                // throw.
                if (File.Exists("/dev/hiddenUSB0")) File.Move("/dev/hiddenUSB0", "/dev/ttyUSB0");
                File.Move("/dev/hiddenUSB1", "/dev/ttyUSB1");
            }
        }

        [Fact]
        public void StartOpensTheWindowListingThePortsWithTheFirstProbed()
        {
            WithForm(form =>
            {
                var ports = Find<ComboBox>(form, "SerialPortComboBox");
                Assert.Equal("Serial I/O", form.Text);
                // Sorted before comparing, since only the set of ports is checked, not their
                // order.
                Assert.Equal(new[] { "/dev/ttyUSB0", "/dev/ttyUSB1" }, ports.Items.Cast<string>().OrderBy(p => p));
                Assert.Equal(0, ports.SelectedIndex);
                // An empty message shows that the probe of the preselected first port succeeded.
                Assert.Equal("", Find<Label>(form, "MessagesLabel").Text);
                Assert.Equal("Start", Find<Button>(form, "StartButton").Text);
            });
        }

        [Fact]
        public void StartShowsWhenTheFirstPortCannotBeOpened()
        {
            // WithoutPorts is outermost, so BadPort is the only port and is probed at start.
            WithoutPorts(() => WithBadPort(form =>
            {
                Assert.Equal(new[] { BadPort }, Find<ComboBox>(form, "SerialPortComboBox").Items.Cast<string>());
                Assert.Equal("Error opening Port", Find<Label>(form, "MessagesLabel").Text);
            }));
        }

        [Fact]
        public void NoPortAsksForRefreshWhichListsThePortOnceThere()
        {
            WithoutPorts(() => WithForm(form =>
            {
                var button = Find<Button>(form, "StartButton");
                var message = Find<Label>(form, "MessagesLabel");
                Assert.Equal("No ports found! Connect & press Refresh", message.Text);
                Assert.Equal("Refresh", button.Text);
                Assert.Empty(Find<ComboBox>(form, "SerialPortComboBox").Items);

                // The port returns before Refresh is pressed, so the click lists it and clears the
                // prompt.
                File.Move("/dev/hiddenUSB0", "/dev/ttyUSB0");
                button.PerformClick();
                Assert.Equal(new[] { "/dev/ttyUSB0" }, Find<ComboBox>(form, "SerialPortComboBox").Items.Cast<string>());
                Assert.Equal("", message.Text);
                Assert.Equal("Start", button.Text);
            }));
        }

        [Fact]
        public void ChoosingAPortProbesIt()
        {
            WithBadPort(form =>
            {
                var message = Find<Label>(form, "MessagesLabel");
                Select(form, "/dev/ttyUSB0");
                // Starting first lets the test show that choosing a port stops a running poll.
                Start(form);
                Select(form, BadPort);
                Assert.Equal("Error opening Port", message.Text);
                Assert.Equal("Start", Find<Button>(form, "StartButton").Text);
                Assert.False(Timer(form).Enabled);
                Select(form, "/dev/ttyUSB0");
                // Choosing a good port clears the message, yet the probe leaves the port closed.
                Assert.Equal("", message.Text);
                Assert.False(Port(form).IsOpen);
            });
        }

        [Fact]
        public void StartPollsTheOpenPortUntilStopAndStaysAtStartOnAPortThatCannotBeOpened()
        {
            WithBadPort(form =>
            {
                var button = Find<Button>(form, "StartButton");
                var message = Find<Label>(form, "MessagesLabel");
                var dcd = Find<CheckBox>(form, "DCDcheckBox");
                Select(form, BadPort);
                // Clearing the message proves the click itself reports the error, not the probe on
                // selection.
                message.Text = "";
                button.PerformClick();
                Assert.Equal("Error opening Port", message.Text);
                Assert.Equal("Start", button.Text);
                Assert.False(Timer(form).Enabled);

                Select(form, "/dev/ttyUSB0");
                Start(form);
                SetLine("DCD", true);
                // No direct tick here: the real timer must notice DCD within 1.5 s.
                Assert.True(Pump(() => dcd.Checked, 1500));

                button.PerformClick();
                Assert.Equal("Start", button.Text);
                Assert.False(Port(form).IsOpen);
                SetLine("DCD", false);
                // After Stop nothing polls, so the box stays checked and Pump times out.
                Assert.False(Pump(() => !dcd.Checked, 1500));
            });
        }

        [Fact]
        public void EachTickShowsTheInputLines()
        {
            WithForm(form =>
            {
                var dcd = Find<CheckBox>(form, "DCDcheckBox");
                var dsr = Find<CheckBox>(form, "DSRcheckBox");
                Start(form);
                SetLine("DCD", true);
                // Ticking directly makes each reading deterministic instead of waiting for the
                // timer.
                Tick(form);
                Assert.True(dcd.Checked);
                Assert.False(dsr.Checked);

                SetLine("DCD", false);
                SetLine("DSR", true);
                Tick(form);
                Assert.False(dcd.Checked);
                Assert.True(dsr.Checked);
            });
        }

        [Fact]
        public void EachTickBeepsForALineThatIsOnWithItsBeepBox()
        {
            WithForm(form =>
            {
                var dcdBeep = Find<CheckBox>(form, "DCDbeepCheckBox");
                var dsrBeep = Find<CheckBox>(form, "DSRbeepCheckBox");
                Start(form);
                SetLine("DCD", true);
                SetLine("DSR", true);
                // Both lines are on but no beep box is checked, so nothing plays.
                Assert.Equal("", Played(form));

                dcdBeep.Checked = true;
                // DCD with its beep box plays the Asterisk sound; DSR's plays Beep.
                Assert.Equal(Asterisk, Played(form));

                dcdBeep.Checked = false;
                dsrBeep.Checked = true;
                Assert.Equal(Beep, Played(form));

                SetLine("DSR", false);
                // The beep box alone is not enough: with DSR off, nothing plays.
                Assert.Equal("", Played(form));
            });
        }

        [Fact]
        public void EachTickSetsTheOutputLinesFromTheirBoxesAndBlinks()
        {
            WithForm(form =>
            {
                var dtr = Find<CheckBox>(form, "DTRcheckBox");
                var rts = Find<CheckBox>(form, "RTScheckBox");
                Start(form);
                dtr.Checked = true;
                Tick(form);
                Assert.True(LineOn("DTR"));
                Assert.False(LineOn("RTS"));

                dtr.Checked = false;
                // Blink toggles RTS each tick, and the box follows it: on after the first tick,
                // off after the second.
                Find<CheckBox>(form, "RTSblinkCheckBox").Checked = true;
                Tick(form);
                Assert.False(LineOn("DTR"));
                Assert.True(rts.Checked);
                Assert.True(LineOn("RTS"));
                Tick(form);
                Assert.False(rts.Checked);
                Assert.False(LineOn("RTS"));
            });
        }

        [Fact]
        public void CancelClosesThePortAndTheWindow()
        {
            WithForm(form =>
            {
                Start(form);
                // Cancel closes the port and disposes the form, after which WithForm's cleanup
                // still runs on it.
                Find<Button>(form, "CancelButton").PerformClick();
                Assert.False(Port(form).IsOpen);
                Assert.True(form.IsDisposed);
            });
        }
    }
}

/*
 * Drives the MAIN form and a standalone AxWTComm against a scale.py process that each test starts
 * on first use, by clicking buttons and reading private controls through reflection. Every wait
 * pumps the Windows Forms message loop, because the control polls and raises OnScaleComm from its
 * timer's Tick. Each test gets a new instance, so the form, the control and the scale process are
 * fresh each time; Dispose closes the port and ends the process.
 */
namespace WTComm_Test.Tests {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.IO.Ports;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using AxWTComm_OCX;
    using Xunit;

    /// <summary>
    /// Runs the form and the control against the scale stand-in (stubs/scale.py, linked as ./COM1),
    /// under xvfb-run with stubs/pty_modem.so preloaded.
    /// </summary>
    public class MainTests : IDisposable {
        private MAIN form = new MAIN();
        private AxWTComm control;
        private List<int> events = new List<int>();
        private Process scale;

        public MainTests() {
            form.Show();
        }

        /// <summary>
        /// Passing 0 to ScaleOpen stops the polling timer and closes the port, leaving
        /// ConnectStatus at 0.
        /// </summary>
        public void Dispose() {
            short status = 0;
            form.Close();
            if (control != null) {
                control.ScaleOpen(ref status);
            }
            if (scale != null) {
                // Closing the script's standard input and then waiting lets the process exit
                // before the next test starts another one.
                scale.StandardInput.Close();
                scale.WaitForExit();
            }
        }

        private T Field<T>(string name) {
            // GetField returns null for a name with no private instance field, so a misspelt name
            // fails with NullReferenceException.
            return (T)typeof(MAIN).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private void Click(string button) {
            Field<Button>(button).PerformClick();
        }

        private string Text(string box) {
            return Field<TextBox>(box).Text;
        }

        // Pumps messages until done holds or the seconds pass.
        private static bool WaitFor(Func<bool> done, int seconds = 10) {
            DateTime deadline = DateTime.Now.AddSeconds(seconds);
            // Without DoEvents the control's timer never ticks, so no poll, reply or event would
            // happen while waiting.
            while (!done() && DateTime.Now < deadline) {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Checks once more after the loop, so a condition that became true at the deadline
            // still counts.
            return done();
        }

        // Types a line into the scale stand-in, starting it on first use.
        private void Scale(string line) {
            if (scale == null) {
                // The script path is five directories above the test binaries, and the script is
                // told to serve COM1, which is the name the control builds from CommPort 1.
                ProcessStartInfo start = new ProcessStartInfo("python3", "\""
                    + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/scale.py") + "\" COM1");
                start.UseShellExecute = false;
                start.RedirectStandardInput = true;
                scale = Process.Start(start);
                // The control cannot open COM1 until the file exists, so this waits up to 10
                // seconds for it.
                WaitFor(() => File.Exists("COM1"));
            }
            scale.StandardInput.WriteLine(line);
        }

        private short OpenControl(string settings) {
            short status = -1;
            control = new AxWTComm();
            control.CommPort = 1;
            control.Settings = settings;
            // Raise sets ScaleCommEvent before it invokes handlers, so this records each event's
            // code in the order raised.
            control.OnScaleComm += delegate { events.Add(control.ScaleCommEvent); };
            return control.ScaleOpen(ref status);
        }

        [Fact]
        public void StartSelectsTheDefaults() {
            Assert.Equal("1 9600 7 E 1", string.Join(" ", new object[] {
                Field<ComboBox>("lstPort").SelectedItem, Field<ComboBox>("lstBaudRate").SelectedItem,
                Field<ComboBox>("lstDataBits").SelectedItem, Field<ComboBox>("lstParityBit").SelectedItem,
                Field<ComboBox>("lstStopBits").SelectedItem }));
        }

        [Fact]
        public void ScaleOpenShowsTheWeight() {
            Scale("1.25");
            Click("buttonScaleOpen");
            // The expected text is 1.25 as a float, formatted in the current culture.
            Assert.True(WaitFor(() => Text("txtWeight") == 1.25f.ToString()));
            Assert.False(Field<Button>("buttonScaleOpen").Enabled);
            Assert.True(Field<Button>("buttonScaleClosed").Enabled);
        }

        [Fact]
        public void ScaleOpenOnAPortWithNoScaleStaysEnabled() {
            Field<ComboBox>("lstPort").SelectedIndex = 1;
            Click("buttonScaleOpen");
            Assert.True(Field<Button>("buttonScaleOpen").Enabled);
        }

        [Fact]
        public void ZeroBringsALoadedScaleToZero() {
            Scale("0");
            Click("buttonScaleOpen");
            Assert.True(WaitFor(() => Text("txtWeight") == "0" && Field<Label>("lblZero").Visible));
            Scale("5");
            Assert.True(WaitFor(() => Text("txtWeight") == "5" && !Field<Label>("lblZero").Visible));
            Click("btnZero");
            Assert.True(WaitFor(() => Text("txtWeight") == "0" && Field<Label>("lblZero").Visible));
        }

        [Fact]
        public void ASilentScaleTimesOutThenGoesOffline() {
            Scale("1");
            Click("buttonScaleOpen");
            Assert.True(WaitFor(() => Text("txtWeight") == "1"));
            Scale("off");
            // With no replies, each poll times out after 1000 ms: the first and second timeouts
            // raise TIMEOUT, and the third raises OFFLINE, so both appear within the 10 second
            // waits.
            Assert.True(WaitFor(() => Text("txtStatus") == "TIMEOUT"));
            Assert.True(WaitFor(() => Text("txtStatus") == "OFFLINE"));
        }

        [Fact]
        public void ScaleClosedClearsTheDisplayAndFreesThePort() {
            Scale("0");
            Click("buttonScaleOpen");
            Assert.True(WaitFor(() => Field<Label>("lblZero").Visible));
            Scale("off");
            Assert.True(WaitFor(() => Text("txtStatus") == "TIMEOUT"));
            Click("buttonScaleClosed");
            Assert.Equal(0, Field<AxWTComm>("axWTComm").ConnectStatus);
            Assert.Equal("", Text("txtWeight") + Text("txtStatus"));
            Assert.False(Field<Label>("lblZero").Visible);
            Assert.True(Field<Button>("buttonScaleOpen").Enabled);
            Assert.False(Field<Button>("buttonScaleClosed").Enabled);
            // Reopening and reading 0 again shows that the closed port can be opened a second
            // time.
            Scale("on");
            Click("buttonScaleOpen");
            Assert.True(WaitFor(() => Text("txtWeight") == "0"));
        }

        [Fact]
        public void ClosingTheWindowClosesTheScale() {
            Scale("1");
            Click("buttonScaleOpen");
            Assert.True(WaitFor(() => Text("txtWeight") == "1"));
            form.Close();
            // This is checked straight after Close, with no messages pumped.
            Assert.Equal(0, Field<AxWTComm>("axWTComm").ConnectStatus);
        }

        [Fact]
        public void FirstNetworkDeployedRunCopiesTheShortcutToTheDesktop() {
            string programs = Environment.GetFolderPath(Environment.SpecialFolder.Programs) + "\\ALNEREX\\WTComm Test.appref-ms";
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\WTComm Test.appref-ms";
            File.WriteAllText(programs, "shortcut");
            // With "first-run" set, ApplicationDeployment reports both IsNetworkDeployed and
            // IsFirstRun as true when a new MAIN is built.
            Environment.SetEnvironmentVariable("CLICKONCE_DEPLOYMENT", "first-run");
            try {
                new MAIN().Dispose();
                Assert.Equal("shortcut", File.ReadAllText(desktop));
            }
            finally {
                // Clearing the variable makes IsNetworkDeployed false again for the other tests.
                Environment.SetEnvironmentVariable("CLICKONCE_DEPLOYMENT", null);
                File.Delete(programs);
                File.Delete(desktop);
            }
        }

        [Fact]
        public void MalformedSettingsRefuseToOpen() {
            Scale("1");
            // "X" is not N, O or E, so IndexOf gives -1 and setting that as the Parity fails;
            // ScaleOpen catches this and returns 0.
            Assert.NotEqual(1, OpenControl("9600,X,7,1"));
        }

        [Fact]
        public void OpeningAgainClosesThePortOpenBefore() {
            short status = -1;
            Scale("1");
            Assert.Equal(1, OpenControl("9600,E,7,1"));
            // Keeps the first port, because reopening calls ScaleOpen with 0 first, which closes
            // that port and replaces it.
            SerialPort before = (SerialPort)typeof(AxWTComm).GetField("port", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
            Assert.Equal(1, control.ScaleOpen(ref status));
            Assert.False(before.IsOpen);
        }

        [Fact]
        public void OverCapacityRaisesErrorAndNoWeight() {
            Scale("150");
            Assert.Equal(1, OpenControl("9600,E,7,1"));
            // Reply raises an error and returns before storing Wt when status byte 2 has any of
            // bits 0 to 3 set, so no weight event follows.
            Assert.True(WaitFor(() => events.Contains(wtConst.wtWTCOMM_EV_ERROR)));
            Assert.DoesNotContain(wtConst.wtWTCOMM_EV_WEIGHT, events);
        }

        [Fact]
        public void AnUnchangedWeightRaisesNoSecondWeight() {
            Scale("3");
            Assert.Equal(1, OpenControl("9600,E,7,1"));
            Assert.True(WaitFor(() => events.Count == 1));
            // A repeated weight equal to Wt raises nothing once one weight has been reported, so a
            // one second wait must see no second event.
            Assert.False(WaitFor(() => events.Count > 1, 1));
            Assert.Equal(new int[] { wtConst.wtWTCOMM_EV_WEIGHT }, events);
        }
    }
}

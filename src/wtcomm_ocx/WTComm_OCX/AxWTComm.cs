namespace WTComm_OCX {
    public enum WT_COMMTYPE_ENUM {
        WT_COMMTYPE_POLLED
    }

    public enum WT_OPMODE_ENUM {
        WT_OPMODE_CONT
    }

    public enum WT_SYNCRATE_ENUM {
        WT_RATE_10HZ = 10       // Polls a second.
    }

    public enum WT_NOTIFY_ENUM {
        WT_NOTIFYONMOTION
    }
}

namespace AxWTComm_OCX {
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO.Ports;
    using System.Windows.Forms;
    using WTComm_OCX;

    /// <summary>
    /// Talks to an NCI scale over a serial port: polls it for the weight and raises
    /// OnScaleComm on the form's thread for each event.
    /// </summary>
    public class AxWTComm : Control, ISupportInitialize {
        // WTCOMM_EV_ENUM
        private const int EV_WEIGHT = 1;    // Weight received
        private const int EV_STATUS = 2;    // Status received
        private const int EV_OFFLINE = 3;   // No more responses
        private const int EV_TIMEOUT = 4;   // No response to a weight request
        private const int EV_ERROR = 5;     // Errors from the scale

        private const int TIMEOUT_MS = 1000;
        private const int TIMEOUTS_OFFLINE = 3;
        private const char ETX = '\x03';

        private SerialPort port;
        private Timer timer = new Timer();
        private string received = "";
        private bool requested;
        private int requestTime;
        private int timeouts;
        private bool reported;

        public event EventHandler OnScaleComm;

        public AxWTComm() {
            SyncRate = WT_SYNCRATE_ENUM.WT_RATE_10HZ;
            timer.Tick += new EventHandler(this.timer_Tick);
        }

        public AxHost.State OcxState { get; set; }
        public WT_COMMTYPE_ENUM CommType { get; set; }
        public WT_OPMODE_ENUM OpMode { get; set; }
        public WT_SYNCRATE_ENUM SyncRate { get; set; }
        public WT_NOTIFY_ENUM WtNotification { get; set; }
        public short CommPort { get; set; }
        public string Settings { get; set; }    // "baud,parity,data bits,stop bits", e.g. "9600,E,7,1".
        public int ScaleCommEvent { get; private set; }
        public double Wt { get; private set; }
        public short AtZero { get; private set; }
        public int ConnectStatus { get; private set; }

        public void BeginInit() {
        }

        public void EndInit() {
        }

        /// <summary>
        /// Opens the scale when status is true (-1), closes it when false (0). Returns 1 on success.
        /// </summary>
        public short ScaleOpen(ref short status) {
            // Any nonzero status opens; only 0 closes, and closing stops the timer first.
            if (status == 0) {
                timer.Stop();
                if (port != null) {
                    port.Close();
                    port = null;
                }
                ConnectStatus = 0;
                return 1;
            }

            short closed = 0;
            // This stops polling and drops any earlier port, so opening twice never keeps two
            // ports open.
            ScaleOpen(ref closed);      // Frees a port still open.
            try {
                string[] fields = Settings.Split(',');
                port = new SerialPort("COM" + CommPort);
                port.BaudRate = int.Parse(fields[0]);
                // 0, 1 and 2 match Parity.None, Odd and Even. An unknown letter gives -1, which
                // the setter rejects, so the method returns 0 below.
                port.Parity = (Parity)Array.IndexOf(new string[] { "N", "O", "E" }, fields[1]);
                port.DataBits = int.Parse(fields[2]);
                port.StopBits = (StopBits)int.Parse(fields[3]);
                port.Open();
            }
            catch (Exception) {
                port = null;
                return 0;
            }

            received = "";
            requested = false;
            timeouts = 0;
            reported = false;
            timer.Interval = 1000 / (int)SyncRate;
            timer.Start();
            return 1;
        }

        public void ZeroScale() {
            port.Write("Z\r");
        }

        /// <summary>
        /// This is a Windows Forms timer, so this method, Reply and Raise all run on the form's
        /// thread.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e) {
            if (port.BytesToRead > 0) {
                received += port.ReadExisting();
            }
            int end;
            // Only text up to an ETX is a whole reply. A partial reply waits for later ticks to
            // complete it.
            while ((end = received.IndexOf(ETX)) >= 0) {
                string reply = received.Substring(0, end);
                received = received.Substring(end + 1);
                Reply(reply);
            }

            // The TickCount difference stays right across its wrap, because int subtraction is
            // unchecked by default.
            if (requested && Environment.TickCount - requestTime >= TIMEOUT_MS) {
                requested = false;
                timeouts++;
                // Timeouts 1 and 2 raise TIMEOUT, and the third raises OFFLINE once. Later
                // timeouts raise nothing until a reply resets the count.
                if (timeouts < TIMEOUTS_OFFLINE) {
                    Raise(EV_TIMEOUT);
                }
                else if (timeouts == TIMEOUTS_OFFLINE) {
                    ConnectStatus = 0;
                    Raise(EV_OFFLINE);
                }
            }
            if (!requested) {
                port.Write("W\r");
                requested = true;
                requestTime = Environment.TickCount;
            }
        }

        // A reply is <LF>weight<CR><LF>status<CR> to W, <LF>status<CR> to Z and S, <LF>?<CR> to anything else.
        private void Reply(string reply) {
            string[] lines = reply.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            string status = lines.Length > 0 ? lines[lines.Length - 1] : "?";
            timeouts = 0;
            ConnectStatus = 1;
            // Only a weight-and-status reply answers the pending W. A status-only reply from Z
            // leaves it waiting.
            if (lines.Length > 1) {
                requested = false;
            }

            // Status byte 1: bit 2 RAM, bit 3 EEPROM error. Byte 2: bit 0 under, bit 1 over capacity,
            // bit 2 ROM error, bit 3 faulty calibration. A weight field of ^, _ or - reads as no number.
            double wt = 0;
            // && binds tighter than ||, so the weight is parsed only in two-line replies. It is
            // cut after its last digit, so "1.25lb" gives 1.25; with no digit the field is empty
            // and fails.
            if (status.Length < 2 || (status[0] & 0x0C) != 0 || (status[1] & 0x0F) != 0 || lines.Length > 1
                && !double.TryParse(lines[0].Substring(0, lines[0].LastIndexOfAny("0123456789".ToCharArray()) + 1),
                    NumberStyles.Float, CultureInfo.InvariantCulture, out wt)) {
                Raise(EV_ERROR);
                return;
            }

            AtZero = (short)((status[0] & 0x02) != 0 ? -1 : 0);
            if (lines.Length == 1) {
                Raise(EV_STATUS);
            }
            else if (!reported || wt != Wt) {
                reported = true;
                Wt = wt;
                Raise(EV_WEIGHT);
            }
        }

        private void Raise(int scaleCommEvent) {
            ScaleCommEvent = scaleCommEvent;
            if (OnScaleComm != null) {
                OnScaleComm(this, EventArgs.Empty);
            }
        }
    }
}

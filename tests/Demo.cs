using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace priroVel.Tests
{
    /// <summary>
    /// Drives a DemoMainForm, created and shown as Program does, on a UI thread of its own. A timer
    /// answers each modal dialog as a user would: it accepts it, giving a file dialog FileToOpen.
    /// The links print to the stand-ins of stubs/ (STANDIN_OUT, STANDIN_SERIAL), LAN to a listener.
    /// </summary>
    internal sealed class Demo
    {
        public const int ESC = 0x1B, GS = 0x1D, LF = 0x0A;

        public DemoMainForm Form;
        public readonly List<string> Messages = new List<string>();
        public string FileToOpen;

        static readonly string Out = Environment.GetEnvironmentVariable("STANDIN_OUT")
            ?? throw new InvalidOperationException("Run the tests through stubs/standins.sh test.");
        public static readonly string SerialPortName = Environment.GetEnvironmentVariable("STANDIN_SERIAL");

        public static void Run(Action<Demo> body)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                var demo = new Demo();
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => { timer.Stop(); demo.AnswerDialogs(); timer.Start(); };
                try
                {
                    using (demo.Form = new DemoMainForm())
                    {
                        demo.Form.Show();
                        Application.DoEvents();
                        timer.Start();
                        body(demo);
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // libgdiplus frees GDI+ objects (this window's fonts) on the finalizer thread, which is
            // not safe while the next window lays out text on its own thread: free them now.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        void AnswerDialogs()
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
            {
                if (dialog == Form || !dialog.Visible || dialog.AcceptButton == null)
                    continue;
                var text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                    Messages.Add((string)text.GetValue(dialog));
                var fileNameLabel = dialog.Controls.OfType<Label>().FirstOrDefault(l => l.Text == "File name:");
                if (fileNameLabel != null)
                    dialog.Controls.OfType<ComboBox>().First(c => Math.Abs(c.Top - fileNameLabel.Top) < 10).Text = FileToOpen;
                dialog.AcceptButton.PerformClick();
            }
        }

        public T Get<T>(string name)
        {
            return (T)typeof(DemoMainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public void Check(string name)
        {
            Get<RadioButton>(name).Checked = true;
        }

        /// <summary>Clicks a button or a menu item, so the handler the designer wires runs.</summary>
        public void Click(string name)
        {
            var control = Get<object>(name);
            if (control is Button button)
                button.PerformClick();
            else
                ((ToolStripItem)control).PerformClick();
        }

        /// <summary>Calls a private handler directly, for events a click cannot raise.</summary>
        public void Call(string handler, EventArgs e = null)
        {
            typeof(DemoMainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Form, new object[] { Form, e ?? EventArgs.Empty });
        }

        public string Error(string control)
        {
            return Get<ErrorProvider>("errorProvider1").GetError(Get<Control>(control));
        }

        /// <summary>Connects the LAN link to a listener on 127.0.0.1:9100, runs the job and
        /// disconnects; returns what the listener received.</summary>
        public byte[] OnLan(Action job)
        {
            var listener = new TcpListener(IPAddress.Loopback, 9100);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            try
            {
                var received = Task.Run(() =>
                {
                    using (var client = listener.AcceptTcpClient())
                    using (var bytes = new MemoryStream())
                    {
                        client.GetStream().CopyTo(bytes);
                        return bytes.ToArray();
                    }
                });
                Check("rbtEthernet");
                Get<MaskedTextBox>("txbEthernetIp").Text = "127.0.0.1";
                Get<ComboBox>("cbxTcpPorts").SelectedIndex = 0;
                Click("btnConnect");
                Assert.Equal("Desconectar", Get<Button>("btnConnect").Text);
                job();
                Click("btnConnect");
                Assert.True(received.Wait(10000), "the listener received no closed connection");
                return received.Result;
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary>Serial on the stand-in's pty: the bytes socat appended to serial.bin.</summary>
        public byte[] OnSerial(Action job)
        {
            return Appended("serial.bin", () =>
            {
                Check("rbtSerial");
                Get<ComboBox>("cbxCOMPorts").SelectedItem = SerialPortName;
                Click("btnConnect");
                Assert.Equal("Desconectar", Get<Button>("btnConnect").Text);
                job();
                Click("btnConnect");
            });
        }

        /// <summary>Parallel on LPT1: the bytes the CreateFile stand-in appended to LPT1.bin.</summary>
        public byte[] OnParallel(Action job)
        {
            return Appended("LPT1.bin", () =>
            {
                Check("rbtParallel");
                Click("btnConnect");
                job();
                Click("btnConnect");
            });
        }

        /// <summary>USB through the print dialog: the documents the winspool stand-in appended to
        /// usb.bin.</summary>
        public byte[] OnUsb(Action job)
        {
            return Appended("usb.bin", () =>
            {
                Check("rbtUsb");
                job();
            });
        }

        static byte[] Appended(string name, Action job)
        {
            string path = Path.Combine(Out, name);
            long start = File.Exists(path) ? new FileInfo(path).Length : 0;
            job();
            // socat copies the serial bytes on its own time: wait until the file stops growing.
            long length = Length(path);
            for (int waited = 0; waited < 10000; waited += 200)
            {
                Thread.Sleep(200);
                long now = Length(path);
                if (now == length && (now > start || waited >= 1000))
                    break;
                length = now;
            }
            byte[] all = File.ReadAllBytes(path);
            return all.Skip((int)start).ToArray();
        }

        static long Length(string path)
        {
            return File.Exists(path) ? new FileInfo(path).Length : 0;
        }

        /// <summary>A new temporary file with the extension, holding the text unless it is null.</summary>
        public static string TempFile(string extension, string text)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
            if (text != null)
                File.WriteAllText(path, text);
            return path;
        }

        /// <summary>Joins byte values (int, char), byte arrays and ASCII text into the bytes expected.</summary>
        public static string Hex(params object[] parts)
        {
            var bytes = new List<byte>();
            foreach (object part in parts)
            {
                if (part is int value)
                    bytes.Add((byte)value);
                else if (part is char character)
                    bytes.Add((byte)character);
                else if (part is string text)
                    bytes.AddRange(Encoding.ASCII.GetBytes(text));
                else
                    bytes.AddRange((byte[])part);
            }
            return BitConverter.ToString(bytes.ToArray());
        }
    }
}

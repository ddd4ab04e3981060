using System;
using System.Net;
using System.Net.Sockets;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackEnd.Tests
{
    /// <summary>The stand-in server on a free port of this machine, with its data fresh from its files.</summary>
    public sealed class TestServer : IDisposable
    {
        public readonly string Address;
        private readonly RMServer.Server server;

        public TestServer()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Address = "http://localhost:" + port;
            server = new RMServer.Server(Address);
            server.Start();
        }

        public void Dispose()
        {
            server.Stop();
        }
    }
}

namespace BackEnd.Tests
{
    using System.Collections.Generic;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>Drives the program's own forms on a thread of their own, as Windows Forms wants.</summary>
    public static class Ui
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>The program's folder, where it reads _Broker.dat and RM.Lib.dll.</summary>
        public static readonly string ProgramFolder;

        static Ui()
        {
            // A program started by Mono has a base folder that ends in '/', and RMSBrokerFile joins
            // file names to it directly; xunit's AppDomain under Mono gets one without it.
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetMethod("get_SetupInformationNoCopy", Private).Invoke(AppDomain.CurrentDomain, null);
            if (!setup.ApplicationBase.EndsWith("/"))
                setup.ApplicationBase += "/";
            ProgramFolder = setup.ApplicationBase;
        }

        /// <summary>
        /// Runs the action on an STA thread. The program saves its settings beside the running
        /// executable (here the test host): that file is put back as it was afterwards.
        /// </summary>
        public static void Run(Action action)
        {
            string config = Application.ExecutablePath + ".config";
            byte[] saved = System.IO.File.Exists(config) ? System.IO.File.ReadAllBytes(config) : null;
            try {
                RunOnThread(action);
            }
            finally {
                if (saved != null)
                    System.IO.File.WriteAllBytes(config, saved);
                else
                    System.IO.File.Delete(config);
            }
        }

        private static void RunOnThread(Action action)
        {
            Exception error = null;
            Thread thread = new Thread(() => {
                // The program is meant for a pt-BR locale (its date mask is dd/MM/yyyy HH:mm:ss).
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
                shown = new List<string>();
                using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 }) {
                    closer.Tick += (sender, e) => CloseMessageBoxes();
                    closer.Start();
                    try {
                        action();
                        if (shown.Count > 0)
                            throw new Exception("Unexpected message: " + string.Join(" | ", shown));
                    }
                    catch (Exception e) { error = e; }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                throw new Exception(error.Message, error);
        }

        [ThreadStatic]
        private static List<string> shown;

        private static void CloseMessageBoxes()
        {
            foreach (Form form in new List<Form>(EnumerateForms())) {
                FieldInfo text = form.GetType().GetField("msgbox_text", Private);
                if (text != null) {
                    shown.Add((string)text.GetValue(form));
                    form.Close();
                }
            }
        }

        /// <summary>The texts of the message boxes the action shows (each is closed as it opens).</summary>
        public static List<string> Messages(Action action)
        {
            shown.Clear();
            action();
            List<string> texts = new List<string>(shown);
            shown.Clear();
            return texts;
        }

        private static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form form in Application.OpenForms)
                yield return form;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Private).GetValue(owner);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            try {
                owner.GetType().GetMethod(method, Private).Invoke(owner, args);
            }
            catch (TargetInvocationException e) {
                throw e.InnerException;
            }
        }
    }
}

using System.Reflection;
using System.Threading;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NexusTradeManager.Tests
{
    /// <summary>
    /// Drives the program's windows from a test: runs the async handlers on the Windows Forms
    /// context, pumps messages until a result shows, and closes (and records) the dialogs the
    /// program opens.
    /// </summary>
    internal sealed class Aiuto : IDisposable
    {
        public readonly frmMain Form;
        public readonly List<string> Dialoghi = new List<string>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Aiuto(bool mostra = false)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            timer.Tick += (s, e) => RegistraDialoghi();
            timer.Start();
            Form = new frmMain();
            if (!mostra) return;
            Form.Show();
            // frmMain_Load ends with the update check, whose notice the stand-in's newer version
            // always brings: once it has shown, no part of the load is left to run.
            AttendiDialogo("FrmAggiornamentoDisponibile");
        }

        public T Trova<T>(string nome) where T : Control => (T)Form.Controls.Find(nome, true).Single();

        public T Campo<T>(string nome) => (T)typeof(frmMain).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

        public object Chiama(string metodo, params object[] argomenti) =>
            typeof(frmMain).GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, argomenti);

        /// <summary>Raises a control's protected On... method, as a user's action would.</summary>
        public static void Evento(Control controllo, string metodo, EventArgs argomenti) =>
            controllo.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { argomenti.GetType() }, null)
                .Invoke(controllo, new object[] { argomenti });

        /// <summary>Clicks a button of the window, also while the window is not shown.</summary>
        public void Clic(string nome) => Evento(Trova<Button>(nome), "OnClick", EventArgs.Empty);

        public static void Attendi(Func<bool> condizione, int millisecondi = 30000)
        {
            var fine = DateTime.UtcNow.AddMilliseconds(millisecondi);
            while (!condizione() && DateTime.UtcNow < fine)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condizione(), "the expected result did not show in time");
        }

        /// <summary>Waits for a task while pumping messages; async tests would move the next tests' windows off this thread.</summary>
        public static T Completa<T>(Task<T> compito)
        {
            Completa((Task)compito);
            return compito.Result;
        }

        public static void Completa(Task compito)
        {
            Attendi(() => compito.IsCompleted);
            compito.GetAwaiter().GetResult();
        }

        /// <summary>Runs a step with a setting pointed at a port where nothing answers, as with no network.</summary>
        public static void SenzaRete(string variabile, Action passo)
        {
            string vero = Environment.GetEnvironmentVariable(variabile);
            Environment.SetEnvironmentVariable(variabile, "http://127.0.0.1:9/");
            try { passo(); }
            finally { Environment.SetEnvironmentVariable(variabile, vero); }
        }

        public string AttendiDialogo(string parte)
        {
            Attendi(() => Dialoghi.Any(d => d.Contains(parte)));
            return Dialoghi.First(d => d.Contains(parte));
        }

        private void RegistraDialoghi()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f == Form || f.Tag as string == "visto") continue;
                // Mono's message box keeps its message in a field of its own, not in a control.
                var messaggio = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f);
                string testo = f.GetType().Name + ": " + f.Text + "\n" + messaggio + "\n" + Testi(f);
                if (f is FrmLoading) { Dialoghi.Add(testo); continue; }
                f.Tag = "visto";
                Dialoghi.Add(testo);
                f.Close();
            }
        }

        private static string Testi(Control c) =>
            string.Join("\n", c.Controls.Cast<Control>().Select(x => x.Text + "\n" + Testi(x)));

        public void Dispose()
        {
            timer.Stop();
            Form.Dispose();
        }
    }
}

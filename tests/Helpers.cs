/*
 * Gives each test a base that creates a fresh account code and temp folder, writes target record
 * files and a session JSON where the form loads it, and pumps the WinForms message loop until an
 * async condition holds. A derived test writes records with Target, passes them to SaveSession,
 * builds the plugin, and polls with WaitUntil. SavedSession reads back what the form persisted,
 * and Dispose removes the session file and the folder. The assembly attribute runs the test
 * classes one after another.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obsalin.Tests
{
    /// <summary>
    /// A tool code of its own, a folder of JSON records and a WinForms context to run the form's awaits on.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        /// <summary>
        /// A new code for each test instance keeps each test's session file apart; the Id of 7 is
        /// what HostSeesNameAndWorkingForm expects at the end of the plugin name.
        /// </summary>
        protected readonly Account Account = new Account { Code = "T" + Guid.NewGuid().ToString("N"), Id = 7 };
        protected readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

        protected FormTest()
        {
            // Set before any form is built, so the form's awaits resume on this thread, where
            // WaitUntil pumps messages.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>
        /// SaveSession writes this path, SavedSession reads it, and Dispose deletes it.
        /// </summary>
        protected string SessionFile => Path.Combine(FrmGaltaZa.SessionFolder, Account.Code + ".json");

        // A target whose url points at a record file; a null json writes an unreadable record.
        protected LeadTarget Target(string id, string name, string phone, string json = null)
        {
            var path = Path.Combine(Folder, id + ".json");
            // The name, phone and address fields nest under data; the tests expect this address to
            // come out as "Jl. Merdeka 1, Jakarta", with the empty second line dropped.
            File.WriteAllText(path, json ?? JsonConvert.SerializeObject(new { data = new { name, phone, showroom_address = new { addressLine1 = "Jl. Merdeka 1", addressLine2 = "", city = "Jakarta" } } }));
            // The url is the record's file URI. The name "target " plus the id is what a lead
            // takes when its record name is empty.
            return new LeadTarget(id, "target " + id, new Uri(path).AbsoluteUri, Account.Code, "kw");
        }

        protected void SaveSession(AppSettings cfg, params LeadTarget[] targets)
        {
            var session = new AppSession(Account.Code, "test", cfg);
            // The targets are added before serializing, so the form finds them when it loads the
            // file.
            session.Targets.AddRange(targets);
            Directory.CreateDirectory(FrmGaltaZa.SessionFolder);
            File.WriteAllText(SessionFile, JsonConvert.SerializeObject(session));
        }

        protected AppSession SavedSession()
        {
            return JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile));
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches nested controls too; Single throws if the name is missing or appears twice.
            return (T)parent.Controls.Find(name, true).Single();
        }

        // Lets the form's awaits run until done holds.
        protected static void WaitUntil(Func<bool> done)
        {
            // After 30 seconds a condition that never holds throws TimeoutException instead of
            // hanging the run.
            var end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                if (DateTime.Now > end) throw new TimeoutException();
                // DoEvents runs the posted await continuations, and Sleep keeps the loop from
                // spinning hard.
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public void Dispose()
        {
            // Removes this test's session file, then the record folder with its contents.
            File.Delete(SessionFile);
            Directory.Delete(Folder, true);
        }
    }
}

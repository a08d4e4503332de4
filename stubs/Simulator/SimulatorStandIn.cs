// Stand-in for the simulator programs Hmi.Main.exe and Hmi.Addons.SPlatform.exe, outside programs
// that can't be had. It is built apart from Hmi.exe (only with SIMULATOR_STANDIN defined):
// `mcs -define:SIMULATOR_STANDIN -r:System.Windows.Forms -out:standin.exe SimulatorStandIn.cs`,
// then made a program of its own under each name with mkbundle (Mono), so that its process is
// named as the simulator looks for it: `mkbundle --simple -o <run folder>/Hmi.Main.exe standin.exe`
// (with --machine-config /etc/mono/4.5/machine.config --config /etc/mono/config), and likewise
// Hmi.Addons.SPlatform.exe, and Run.exe (the PC runtime that the PC runtime export copies from
// ../Assemblies/Publish/Simulator/ beside the working folder). Started in the simulator's run folder, it shows a window (titled
// "HmiMain" as Hmi.Main), writes into <name>.log there its argument, the message of the WCF
// stand-in (wcf.msg) and the files it finds in SQLite/, and ends when its window is closed or it is killed.
#if SIMULATOR_STANDIN
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

static class SimulatorStandIn
{
    [STAThread]
    static void Main(string[] args)
    {
        string name = Path.GetFileName(Process.GetCurrentProcess().ProcessName); // a bundled program gets its full path
        string dir = Environment.CurrentDirectory;
        using (StreamWriter log = new StreamWriter(Path.Combine(dir, name + ".log")))
        {
            log.WriteLine("start " + string.Join(" ", args));
            string message = Path.Combine(dir, "wcf.msg");
            if (File.Exists(message))
                log.WriteLine("message " + File.ReadAllText(message));
            string sqlite = Path.Combine(dir, "SQLite");
            if (Directory.Exists(sqlite))
                foreach (string file in Directory.GetFiles(sqlite))
                    log.WriteLine("file " + Path.GetFileName(file));
        }
        Form form = new Form();
        form.Text = name == "Hmi.Main" ? "HmiMain" : name;
        Application.Run(form);
    }
}
#endif

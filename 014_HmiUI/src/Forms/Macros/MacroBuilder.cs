using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Hmi.BaseTool;
using Hmi.Project;
using Hmi.Project.Control;

namespace Hmi.UI.Widget.Control.SettingForms.Macros
{
    /// <summary>
    /// Checks a macro (a C function block) for the macro editor: the script is written to a
    /// temporary folder with the project's other blocks and compiled for syntax only; the
    /// compiler's messages go to 1.log in that folder (empty when the block compiles). The panel's
    /// own macro toolchain is not part of this program: the check hands on to the C compiler on
    /// the PATH (cc), and says so in 1.log when there is none.
    /// </summary>
    public sealed class MacroBuilder
    {
        public static MacroBuilder Ins { get; } = new MacroBuilder();

        private readonly string tempRoot = Path.Combine(Path.GetTempPath(), "HmiMacroBuild");

        /// <summary>The text a new block starts from (template/MacroEdit.ini), with its $$Name$$-style fields.</summary>
        public string FuncTemplate { get; private set; } = string.Empty;

        private MacroBuilder()
        {
        }

        public void LoadFuncTemplate()
        {
            if (File.Exists(ConstValueBase.UserMacroContextPath))
                FuncTemplate = File.ReadAllText(ConstValueBase.UserMacroContextPath);
        }

        /// <summary>
        /// Compiles script as block name of project; returns the folder holding 1.log.
        /// </summary>
        public string Build(string name, string script, HMIProject project)
        {
            string dir = Path.Combine(tempRoot, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The header files (type 0) are written beside the block, so its #include lines resolve.
            if (project != null)
            {
                foreach (var header in ProjectControl.Instance.ProjectMacrosControl.GetMacros(0))
                {
                    if (!header.Value.IsEncrypt)
                        File.WriteAllText(Path.Combine(dir, header.Key + ".h"), header.Value.Context ?? string.Empty);
                }
            }
            string file = Path.GetFileNameWithoutExtension(name) + ".c";
            File.WriteAllText(Path.Combine(dir, file), script ?? string.Empty);
            string log = Path.Combine(dir, "1.log");
            try
            {
                var psi = new ProcessStartInfo("cc", $"-fsyntax-only -std=gnu89 -w -I. \"{file}\"")
                {
                    WorkingDirectory = dir,
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true
                };
                using (var p = Process.Start(psi))
                {
                    string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                    p.WaitForExit();
                    File.WriteAllText(log, output.Replace("\r\n", "\n").Replace("\n", "\r\n").TrimEnd(), Encoding.UTF8);
                }
            }
            catch (System.ComponentModel.Win32Exception)
            {
                File.WriteAllText(log, LanguageHelper.Ins.GetValueFromText("未找到宏编译器") + " (cc)");
            }
            return dir;
        }

        public void ClearTempPath()
        {
            try
            {
                if (Directory.Exists(tempRoot)) Directory.Delete(tempRoot, true);
            }
            catch (IOException)
            {
            }
        }
    }
}

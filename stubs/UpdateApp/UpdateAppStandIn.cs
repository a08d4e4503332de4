// Stand-in for the updater UpdateApp.exe, an outside program that can't be had (nor the update
// service it asks). It is built apart from Hmi.exe (only with UPDATEAPP_STANDIN defined) by
// Hmi.csproj's PanelAndUpdaterStandIns target to Updata/UpdateApp.exe above the run folder, where
// 014's CheckVersionCmd (帮助 → 检查更新) starts it. It opens a window saying so; closing it ends it.
#if UPDATEAPP_STANDIN
using System;
using System.Windows.Forms;

static class UpdateAppStandIn
{
    [STAThread]
    static void Main()
    {
        Form form = new Form { Text = "UpdateApp", Width = 460, Height = 140, StartPosition = FormStartPosition.CenterScreen };
        form.Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Text = "This program stands in for the updater (UpdateApp.exe).\nNo update service is reachable: nothing was checked or updated." });
        Application.Run(form);
    }
}
#endif

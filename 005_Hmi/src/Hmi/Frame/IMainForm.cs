/*
 * Defines what the main window offers the rest of the program: adding, closing and finding
 * documents and tool windows, menus and toolbars, status and title text, and font menu updates.
 * EachWin passes each window to a WinDelegate callback, which PrjHandler uses to tell windows
 * about project load and unload, and CurActiveDoc gives the active document that PrjHandler
 * reports when documents change.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Hmi.Core.UI.Menu;
using Hmi.Frame.Comm;

namespace Hmi.Frame
{
    public delegate void WinDelegate(IWin win);

    public interface IMainForm
    {
        Form MForm { get; }
        BDockContent CurActiveDoc { get; }

        void AddWindow(BDockContent wind);
        void RemoveWindow(BDockContent wind);
        void AddMainMenu(MenuStripEx menuStrip);
        void AddToolBar(ToolStrip toolStrip);
        void AddDoc(BDockContent doc, bool isreal = false);
        void CloseDoc(BDockContent doc);
        void CloseAllDocs();
        void CloseOtherDocs();
        void SelCurDoc(BDockContent doc);
        BDockContent FindDoc(string id);
        BDockContent FindToolWin(string name);
        T GetWin<T>(string id = "") where T : class;
        void EachWin(WinDelegate del);
        List<BDocWindow> GetMainDocs();
        void OtherInfoStatus(params string[] Para);
        void PLCDevShown(Dictionary<string, List<string>> devs);
        void SetAppTitle(string title);
        void CaptureMouse(int x, int y);
        void IPAddrShown(bool isShown,bool isAuto, short[] ipAddr);
        void SetLastActiveDoc(BDocWindow doc);
        BDocWindow GetLastActiveDoc();
        void UpdateFontMenu(string fontName, float fontSize);
        void BindFontSizeCollection(int fontUnit);
    }
}

/*
 * Menu command whose click handler creates a fresh TestFrm and shows it modally, returning only
 * after the dialog closes.
 */
using System;
using Hmi.Frame.Comm;
using System.Windows.Forms;
using Hmi.Frame;
using Hmi.UI;
using Hmi.Units.Component.Test;

namespace Hmi.Units.Component.Test
{
    class GTestCmd : IMenuCommand
    {

        public void MenuClick(object sender, EventArgs e)
        {
            TestFrm testFrm=new TestFrm();
            testFrm.ShowDialog();
        }
    }
}

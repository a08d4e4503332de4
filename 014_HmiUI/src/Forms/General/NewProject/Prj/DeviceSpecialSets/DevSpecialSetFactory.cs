/*
 * Chooses the label import panel shown as a device's special settings. It maps the device's
 * protocol id to a LabelProductType and returns null when no panel applies.
 */
using System;

using Hmi.LabelImport;
using Hmi.Project.Modules;

namespace Hmi.UI.Forms.General.NewProject.Prj.DeviceSpecialSets
{
    public static class DevSpecialSetFactory
    {
        public static System.Windows.Forms.UserControl GetDevSpecialSet(PrjDev dev, DeviceSelectPage deviceSelectPage)
        {
            if (dev == null)
            {
                return null;
            }
            LabelProductType labelProductType;
            if (dev.ProtocolId.ToUpper().StartsWith("CODESYS") || dev.ProtocolId.ToUpper().Equals("OPCUA_CLIENT"))
            {
                labelProductType = LabelProductType.CodesysEipCip;
            }
            else if (!Enum.TryParse(dev.ProtocolId, out labelProductType))
            {
                return null;
            }
            return new LanelImportPanel(dev, labelProductType, deviceSelectPage);
        }
    }
}

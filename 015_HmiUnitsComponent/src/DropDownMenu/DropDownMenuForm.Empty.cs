using System.Windows.Forms;
using Hmi.BaseTool.Casting;
using Hmi.BaseTool.Converters;
using Hmi.BaseTool.EventBus;
using Hmi.BaseTool.EventBus.Argument;
using Hmi.Core.Data.ReadWrite;
using Hmi.Core.Domain.ReadWrite;
using Hmi.Core.Domain.Shared.Constants;
using Hmi.Core.Domain.Shared.Events;
using Hmi.Core.Domain.Shared.Services;
using Hmi.Core.Utils.Delegates;
using Hmi.Eng.Component.DataBase;
using Hmi.Eng.Component.Json;
using Hmi.Eng.Component.Notify;
using Hmi.Project.Dict;
using Hmi.Project.Enums;
using Hmi.Project.Modules.Components.Units.Comm;
using Hmi.Project.Modules.Scheme;
using Hmi.Project.Modules.Units.DropDownMenu;
using Hmi.Project.Modules.Units.Listen;
using Hmi.Project.Modules.VarListen;
using Hmi.Project.Tool;
using Hmi.Project.Units;
using Hmi.Project.Units.Component;
using Hmi.Project.Units.Style;
using Hmi.Project.Var;
using Hmi.Property.Tool;
using Hmi.UI.Alg;
using Hmi.UI.Base;
using Hmi.UI.Commands;
using Hmi.UI.Forms;
using Hmi.UI.HID;
using Hmi.UI.Service.Database;

namespace Hmi.Units.Component.DropDownMenu
{
    public partial class DropDownMenuForm : HMIBaseForm
    {
    }
}

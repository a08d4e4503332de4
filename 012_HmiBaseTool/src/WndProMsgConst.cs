/*
 * Names the Win32 WM_DEVICECHANGE message and the DBT_ event codes a window procedure compares
 * against when Windows reports device arrival, removal or configuration changes.
 */
namespace Hmi.BaseTool
{
    public class WndProMsgConst
    {
        public const int WM_DEVICECHANGE = 0X0219;//设备改变消息ID  
        /// <summary>
        /// DBT_ event codes arrive in the message's wParam; DBT_DEVTYP_PORT is compared with the
        /// device-type field of the header that lParam points to for arrival and removal events.
        /// </summary>
        public const int DBT_DEVICEARRIVAL = 0X8000;//设备插入，已插入  
        public const int DBT_CONFIGCHANGECANCELED = 0X0019;//当要求更改配置对话框电流通知所有应用程序,  
        public const int DBT_CONFIGCHANGED = 0X0018;//配置改变  
        public const int DBT_CUSTOMEVENT = 0X8006;//自定义事件发生  
        public const int DBT_DEVICEQUERYREMOVE = 0X8001;//审批要求删除设备  
        public const int DBT_DEVICEQUERYREMOVEFAILED = 0X8002;//审批要求删除设备  
        public const int DBT_DEVICEREMOVECOMPLETE = 0X8004;//设备删除请求完成。这个消息被发送给所有应用程序和其他渴望设备移除通告来自任何渴望的窗口。  
        public const int DBT_DEVICEREMOVEPENDING = 0X8003;//设备删除请求完成  
        public const int DBT_DEVICETYPESPECIFIC = 0X8005;//设备类型特定事件。  
        public const int DBT_DEVNODES_CHANGED = 0X0007;//DBT_DEVNODES_CHANGED当电阻设备改变时，发送消息。  
        public const int DBT_QUERYCHANGECONFIG = 0X0017;//电流配置改变  
        public const int DBT_USERDEFINED = 0XFFFF;//定义自定义事件  
        public const uint DBT_DEVTYP_PORT = 0x00000003;//串口类设备  
    }
}

/*
 * Exposes an HMI project's system settings (start page, screen, Ethernet, peripheral and other
 * options) through one object that wraps the project's SystemSet in a ProjectSystemSetDAO. Every
 * accessor first asks that DAO for the current SystemSetUnit, then reads or writes one property on
 * it, so all calls act on whatever settings object the DAO returns and this class caches nothing.
 * Most setters store their argument without checking it; SetPwdLogin alone filters its input.
 * GetUnicodeText also reaches the project-wide resource store to turn a stored file back into
 * text.
 */
using Hmi.Project.DAO;
using Hmi.Project.Units;
using Hmi.Project.Units.Resource;
using System;
using System.Text;

namespace Hmi.Project.Control
{
    /// <summary>
    /// 系统设置类
    /// </summary>
    public class ProjectSystemSetControl
    {
        /// <summary>
        /// 工程系统设置数据访问类对象
        /// </summary>
        private ProjectSystemSetDAO ProjectSystemSetDAO { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ProjectSystemSetControl(HMIProject hMIProject)
        {
            // Created once per project; the DAO is the only state here, so every later get or set
            // goes through the SystemSet passed in at this point.
            ProjectSystemSetDAO = new ProjectSystemSetDAO(hMIProject.SystemSet);
        }

        #region 工程系统设置 方法
        /// <summary>
        /// 获取工程系统设置
        /// </summary>
        /// <returns></returns>
        public SystemSetUnit GetSystemSetUnit()
        {
            // The other methods here make this same DAO call before each read or write rather than
            // keeping the result.
            return ProjectSystemSetDAO.GetSystemSetUnit();
        }

        /// <summary>
        /// 设置工程系统设置
        /// </summary>
        /// <param name="systemSetUnit"></param>
        [Obsolete]
        public void SetSystemSetUnit(SystemSetUnit systemSetUnit)
        {
            var item = ProjectSystemSetDAO.GetSystemSetUnit();
        }

        /// <summary>
        /// 设置工程系统设置属性
        /// </summary>
        /// <param name="attributeName"></param>
        /// <param name="value"></param>
        public void SetSettingAttribute(string attributeName,object value)
        {
            var item = ProjectSystemSetDAO.GetSystemSetUnit();
            
            // Lets a caller change a setting by its property name and a boxed value, instead of
            // using one of the typed setters below; how the name is matched and the value
            // converted is up to ControlHelper.SetObjectAttribute.
            ControlHelper.SetObjectAttribute(item,attributeName,value);
        }

        ////////////////////////启动参数////////////////////////

        public void SetStartPage(int startPageNumber)
        {
            // The assignment goes straight onto the object returned by the DAO, which compiles
            // only because SystemSetUnit is a reference type; the page number gets no range check.
            ProjectSystemSetDAO.GetSystemSetUnit().StartPage = startPageNumber;
        }

        public void SetWaitTime(int waitTime)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().WaitTime = waitTime;
        }

        public void SetIsOffBgLed(bool IsOffBgLed)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().IsOffBgLed = IsOffBgLed;
        }

        public void SetIsViewPage(bool isViewPage)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().IsViewPage = isViewPage;
        }

        public void SetViewPageIndex(int viewPageIndex)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().ViewPageIndex = viewPageIndex;
        }

        public void SetIsHideCursor(bool isHideCursor)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().IsHideCursor = isHideCursor;
        }

        public void SetCursorSize(int cursorSize)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().CursorSize = cursorSize;
        }

        public void SetIsBuzzer(bool isBuzzer)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().IsBuzzer = isBuzzer;
        }

        public bool IsUnicodeUsed()
        {
            return ProjectSystemSetDAO.GetSystemSetUnit().UnicodeFontUsed;
        }

        public string GetUnicodeText()
        {
            // The text is looked up only when the Unicode font flag is on; otherwise the stored
            // hash is not used at all.
            if (ProjectSystemSetDAO.GetSystemSetUnit().UnicodeFontUsed)
            {
                // Resolves the stored UnicodeTextHash through the singleton project's resource
                // DAO, so ProjectControl.Instance must already be set up when this is called.
                OriginalFile orFile = ProjectControl.Instance.ProjectResourceControl.ResourceDAO.GetOriginalFile(ProjectSystemSetDAO.GetSystemSetUnit().UnicodeTextHash);
                if(orFile != null)
                {
                    // The file bytes are decoded as UTF-8; for example, bytes 0x41 0x42 give "AB".
                    return System.Text.Encoding.UTF8.GetString(orFile.FileData);
                }
            }
            // The empty string covers both cases: the flag is off, or no file was found for the
            // hash.
            return string.Empty;
        }
        #region 屏幕设置        
        public void SetScreenModel(string screenModel)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().ScreenModel = screenModel;
        }

        public void SetPartRatioW(float partRatioW)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().PartRatioW = partRatioW;
        }

        public void SetPartRatioH(float partRatioH)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().PartRatioH = partRatioH;
        }

        public void SetHScreenRatio(float hScreenRatio)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().HScreenRatio = hScreenRatio;
        }

        public void SetWScreenRatio(float wScreenRatio)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().WScreenRatio = wScreenRatio;
        }

        public void SetZoomMode(int zoomMode)
        {
            // Stored as a bare int; this class does not define which numbers map to which zoom
            // modes.
            ProjectSystemSetDAO.GetSystemSetUnit().ZoomMode = zoomMode;
        }
        #endregion        

        ////////////////////////以太网参数////////////////////////
        #region 以太网参数        
        public void SetIsHmiCurIp(bool isHmiCurIp)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().IsHmiCurIp = isHmiCurIp;
        }

        public void SetIsConnectDevice(bool isConnectDevice)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().IsConnectDevice = isConnectDevice;
        }

        public void SetIsIsRemoteComm(bool isRemoteComm)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().IsRemoteComm = isRemoteComm;
        }

        public void SetIsRemoteMonitor(bool isRemoteMonitor)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().IsRemoteMonitor = isRemoteMonitor;
        }

        public void SetIscalibrate(bool iscalibrate)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().Iscalibrate = iscalibrate;

        }
        #endregion
        ////////////////////////外设参数////////////////////////       
        #region 外设参数        
        public void SetIsFindUDisk(bool isFindUDisk)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().IsFindUDisk = isFindUDisk;
        }

        ////////////////////////其他参数////////////////////////
        #endregion
        #region 其他参数
        public void SetPwdLogin(int pwdLogin)
        {
            // Only 0 and 1 are accepted; any other value, such as 2 or -1, returns early and
            // leaves the existing PwdLogin untouched, with no error raised.
            if(pwdLogin!=0&&pwdLogin!=1)
            {
                return;
            }
            ProjectSystemSetDAO.GetSystemSetUnit().PwdLogin = pwdLogin;
        }

        public void SetVNCPwd(string vNCPwd)
        {
            // Stored as given; this class neither formats nor checks the password.
            ProjectSystemSetDAO.GetSystemSetUnit().VNCPwd = vNCPwd;
        }

        public void SetIsMonitorMode(bool isMonitorMode)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().IsMonitorMode = isMonitorMode;
        }
        #endregion

        #region 定制设置
        public void SetIsRemoteCommFlag(bool isRemoteCommFlag)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().IsRemoteCommFlag = isRemoteCommFlag;
        }

        public void SetRemoteCommPort(int remoteCommPort)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().RemoteCommPort = remoteCommPort;
        }

        public void SetSafePattern(string safePattern)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().SafePattern = safePattern;
        }
        #endregion
        #region 5.2增加
        public void SetServerdomain(string serverdomain)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().Serverdomain = serverdomain;
        }

        public void SetServerIp(int[] serverIp)
        {
            // The array reference is passed on as is; this method neither copies it nor checks its
            // length or element range.
            ProjectSystemSetDAO.GetSystemSetUnit().ServerIp = serverIp;
        }

        public void SetDevicePwd(string devicePwd)
        {
            ProjectSystemSetDAO.GetSystemSetUnit().DevicePwd = devicePwd;
        }
        #endregion
        #endregion
    }
}

/*
 * Holds the options for one download run as plain mutable state. The constructor seeds every
 * backing field except the encryption password. Each property below is a bare get/set pass-through
 * with no validation, range check or change notification. Every bool except HideSysMenu starts
 * true, the other strings start empty and the two ints start at zero. A freshly built instance
 * therefore already carries a complete set of defaults, which callers override one property at a
 * time.
 */
using Hmi.Core;
using System;

namespace Hmi.Download.Unit
{
    public class DownLoadConfig
    {
        /// <summary>
        /// Backing fields map one-to-one onto the public properties, and the setters store whatever
        /// is assigned, so a rule such as a non-null path or a password length limit has to be
        /// enforced by whatever code fills this object.
        /// </summary>
        private bool _isCustomScreen;
        private string _customPath;
        private bool _isQuickDownLoad;
        /// <summary>
        /// ScanMode is an unchecked int: any value, including negatives, is kept as given, and 0 is
        /// the only value set by default.
        /// </summary>
        private int _scanMode;
        private string _deviceID;

        private string _ipAttr;
        private bool _cmd;
        private string _devicePassword;
        private string _downloadPassword;
        private string _hmiName;
        private bool _coverRecipeData;
        private bool _allowUpLoad;
        private bool _isUploadPasswordCheck;
        private string _uploadPassword;
        private bool _clearPFW;
        private bool _clrOpRecord;
        private bool _clearAlrmRecord;
        private bool _clrSimple;
        private bool _downLoadFont;
        private bool _installment;
        private bool _hideSysMenu;
        private bool _syncTime;
        private int _dirScreen;
        /// <summary>
        /// Replacing it through SysVersion swaps the whole reference, and assigning null is
        /// accepted.
        /// </summary>
        private Version _sysVersion;
        private bool _defaultBootLogo;
        /// <summary>
        /// This is the only field the constructor leaves unset, so EncryptPwd reads null, not an
        /// empty string, until something assigns it; code that calls string members on it must
        /// allow for that.
        /// </summary>
        private string _encryptPwd;

        /// <summary>
        /// Strings other than the encryption password are set to empty, so DeviceID, HmiName,
        /// IPAttr and the three other password properties read as zero-length strings rather than
        /// null right after construction.
        /// </summary>
        public DownLoadConfig()
        {
            this._isCustomScreen = true;
            this._customPath = "";
            this._isQuickDownLoad = true;
            this._scanMode = 0;
            this._deviceID = "";
            this._ipAttr = "";
            this._cmd = true;
            this._devicePassword = "";
            this._downloadPassword = "";
            this._hmiName = "";
            this._coverRecipeData = true;
            this._allowUpLoad = true;
            this._isUploadPasswordCheck = true;
            this._uploadPassword = "";
            this._clearPFW = true;
            this._clrOpRecord = true;
            this._clearAlrmRecord = true;
            this._clrSimple = true;
            this._downLoadFont = true;
            this._installment = true;
            // This is the only bool default that is false; every other flag in this constructor
            // starts true.
            this._hideSysMenu = false;
            this._syncTime = true;
            // Screen direction starts landscape (0); the caller sets DirScreen from the project.
            this._dirScreen = 0;
            _defaultBootLogo=true;
            // It starts as a fresh default-constructed Version rather than null, so SysVersion can
            // be read without a null check until a caller assigns null.
            this._sysVersion = new Version();
        }

        public bool IsCustomScreen
        {
            get
            {
                return this._isCustomScreen;
            }
            set
            {
                this._isCustomScreen = value;
            }
        }

        public string CustomPath
        {
            get
            {
                return this._customPath;
            }
            set
            {
                this._customPath = value;
            }
        }

        public bool IsQuickDownLoad
        {
            get
            {
                return this._isQuickDownLoad;
            }
            set
            {
                this._isQuickDownLoad = value;
            }
        }

        public int ScanMode
        {
            get
            {
                return this._scanMode;
            }
            set
            {
                this._scanMode = value;
            }
        }

        public string DeviceID
        {
            get
            {
                return this._deviceID;
            }
            set
            {
                this._deviceID = value;
            }
        }

        public string IPAttr
        {
            get
            {
                return this._ipAttr;
            }
            set
            {
                this._ipAttr = value;
            }
        }

        public bool Cmd
        {
            get
            {
                return this._cmd;
            }
            set
            {
                this._cmd = value;
            }
        }

        /// <summary>
        /// Like the other password properties, the value is held as plain text in memory and
        /// returned unchanged, with no hashing or length limit applied here.
        /// </summary>
        public string DevicePassword
        {
            get
            {
                return this._devicePassword;
            }
            set
            {
                this._devicePassword = value;
            }
        }

        public string DownLoadPassword
        {
            get
            {
                return this._downloadPassword;
            }
            set
            {
                this._downloadPassword = value;
            }
        }

        public string HmiName
        {
            get
            {
                return this._hmiName;
            }
            set
            {
                this._hmiName = value;
            }
        }

        public bool CoverRecipeData
        {
            get
            {
                return this._coverRecipeData;
            }
            set
            {
                this._coverRecipeData = value;
            }
        }

        public bool AllowUpLoad
        {
            get
            {
                return this._allowUpLoad;
            }
            set
            {
                this._allowUpLoad = value;
            }
        }

        /// <summary>
        /// It is independent of UploadPassword and AllowUpLoad: setting one does not change the
        /// others, so any consistency between them is up to the caller.
        /// </summary>
        public bool UploadPasswordCheck
        {
            get
            {
                return this._isUploadPasswordCheck;
            }
            set
            {
                this._isUploadPasswordCheck = value;
            }
        }

        public string UploadPassword
        {
            get
            {
                return this._uploadPassword;
            }
            set
            {
                this._uploadPassword = value;
            }
        }

        public bool ClearPFW
        {
            get
            {
                return this._clearPFW;
            }
            set
            {
                this._clearPFW = value;
            }
        }

        public bool ClrOpRecord
        {
            get
            {
                return this._clrOpRecord;
            }
            set
            {
                this._clrOpRecord = value;
            }
        }

        public bool ClearAlrmRecord
        {
            get
            {
                return this._clearAlrmRecord;
            }
            set
            {
                this._clearAlrmRecord = value;
            }
        }

        public bool ClrSimple
        {
            get
            {
                return this._clrSimple;
            }
            set
            {
                this._clrSimple = value;
            }
        }

        public bool DownLoadFont
        {
            get
            {
                return this._downLoadFont;
            }
            set
            {
                this._downLoadFont = value;
            }
        }

        public bool Installment
        {
            get
            {
                return this._installment;
            }
            set
            {
                this._installment = value;
            }
        }

        public bool HideSysMenu
        {
            get
            {
                return this._hideSysMenu;
            }
            set
            {
                this._hideSysMenu = value;
            }
        }

        public bool SyncTime
        {
            get
            {
                return this._syncTime;
            }
            set
            {
                this._syncTime = value;
            }
        }

        /// <summary>
        /// Like ScanMode, this is an unchecked int: values other than the default 0 are stored as
        /// given, with no mapping or range check.
        /// </summary>
        public int DirScreen
        {
            get
            {
                return this._dirScreen;
            }
            set
            {
                this._dirScreen = value;
            }
        }

        /// <summary>
        /// The setter accepts null, after which readers get null back instead of the constructor's
        /// default instance.
        /// </summary>
        public Version SysVersion
        {
            get
            {
                return this._sysVersion;
            }
            set
            {
                this._sysVersion = value;
            }
        }

        public bool DefaultBootLogo
        {
            get
            {
                return this._defaultBootLogo;
            }
            set
            {
                this._defaultBootLogo = value;
            }
        }

        public string EncryptPwd
        {
            get { return this._encryptPwd; }
            set { this._encryptPwd = value; }
        }

    }
}

/*
 * Reads the HMI editor's catalog data from the SQLite file hmi.db in the HMI folder under the
 * application base directory. That data covers devices and their manufacturers, per-device
 * register definitions, system labels, printers, and screen series, models and feature lists; the
 * class also chooses a project template file on disk. Every query runs through the one
 * SqliteDataHelper instance held by the class, and rows are mapped field by field into model
 * objects. Single-value lookups return a fallback (0, -1, an empty string, null or a default enum)
 * when no row matches. Methods taking a protocol id first turn it into a device id with
 * GetDbidByProtocalId, then query dev_regs by that id. Feature lookups merge a series-wide list
 * with per-model additions and removals, and GetTemplatePath builds on them.
 */
using DotNet.Utilities;
using GalaSoft.MvvmLight.Messaging;
using Hmi.BaseTool;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Modules;
using Hmi.Project.Enums;
using Hmi.Project.Modules.Enums;
using Hmi.Project.Var;
using Hmi.Project.Modules.Units.NewPrjModel;

namespace Hmi.Project
{
    /// <summary>
    /// 工程数据库操作类
    /// </summary>
    public class ProjectDataBase
    {
        /// <summary>
        /// Single helper instance through which every method runs its SQL; each method that opens a
        /// reader from it closes that reader itself on its normal path.
        /// </summary>
        SqliteDataHelper sqlite = new SqliteDataHelper();
        public ProjectDataBase()
        {
            // The connection string is set through a static call on the helper type each time an
            // instance is built, pointing at HMI\hmi.db appended to the application's base
            // directory; whether the file exists is not checked here.
            SqliteDataHelper.SetConnectionString(AppDomain.CurrentDomain.BaseDirectory + "HMI\\hmi.db", "", 3);
        }

        /// <summary>
        /// 生成dev元素
        /// </summary>
        public OuterDevice QueryOuterDevice(int fdevid)
        {
            // The id is bound as a parameter. The first returned row is mapped and returned at
            // once, so only that row is used, and an empty result falls through to null.
            DataTable dt = sqlite.ExecuteQuery("select * from dev_factory_device where id = @id", new SQLiteParameter("@id", fdevid));

            foreach (DataRow dr in dt.Rows)
            {
                // Convert.ToInt16 throws OverflowException for an id or fid above 32767, and
                // Convert.ToInt32 or Convert.ToBoolean throw for a database NULL in portbits,
                // devtype or isslave, so such a row aborts the call instead of being skipped.
                OuterDevice device = new OuterDevice
                {
                    Id = Convert.ToInt16(dr["id"]),
                    FDevId = Convert.ToInt16(dr["fid"]),
                    Name = Convert.ToString(dr["name"]),
                    ProtocolId = Convert.ToString(dr["ProtocolId"]),
                    Portbits = Convert.ToInt32(dr["portbits"]),
                    Descript = Convert.ToString(dr["descript"]),
                    IsSlave = Convert.ToBoolean(dr["isslave"]),
                    DevType = Convert.ToInt32(dr["devtype"])
                };
                return device;
            }

            return null;
        }
        /// <summary>
        /// 生成dev元素
        /// </summary>
        public List<OuterDevice> QueryOuterDeviceList(string key = "")
        {
            // A null or empty key drops the WHERE clause and passes an empty parameter array,
            // returning every device. Otherwise the key is wrapped in % on both sides for a
            // substring match: key "PLC" binds "%PLC%" and matches any name containing PLC,
            // ignoring ASCII case under SQLite's default LIKE.
            DataTable dt = sqlite.ExecuteQuery(string.Format("select * from dev_factory_device {0}",
                string.IsNullOrEmpty(key) ? "" : "where name like @key"),
                string.IsNullOrEmpty(key) ? new SQLiteParameter[0] : new SQLiteParameter[] { new SQLiteParameter("@key", "%" + key + "%") });
            List<OuterDevice> lstRet = new List<OuterDevice>();
            // Rows map as in QueryOuterDevice, but every row is kept; an empty table yields an
            // empty list, never null.
            foreach (DataRow dr in dt.Rows)
            {
                OuterDevice device = new OuterDevice();

                device.Id = Convert.ToInt16(dr["id"]);
                device.FDevId = Convert.ToInt16(dr["fid"]);
                device.Name = Convert.ToString(dr["name"]);
                device.ProtocolId = Convert.ToString(dr["ProtocolId"]);
                device.Portbits = Convert.ToInt32(dr["portbits"]);
                device.Descript = Convert.ToString(dr["descript"]);
                device.IsSlave = Convert.ToBoolean(dr["isslave"]);
                device.DevType = Convert.ToInt32(dr["devtype"]);
                lstRet.Add(device);
            }
            return lstRet;
        }
        /// <summary>
        /// 根据协议编号查询设备名称
        /// </summary>
        public string GetDeviceTypeByProtocol(string protocolId)
        {
            string type = string.Empty;

            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT * FROM dev_factory_device WHERE ProtocolId = @protocolId");
            // A null protocol id is bound as an empty string so the query still runs. Only the
            // name column of the first matching row is used, and an empty string comes back when
            // nothing matches.
            DataTable table = this.sqlite.ExecuteQuery(builder.ToString(), new SQLiteParameter("@protocolId", protocolId ?? string.Empty));

            foreach (DataRow row in table.Rows)
            {
                type = row["name"].ToString();
                break;
            }
            return type;
        }

        /// <summary>
        /// 生成dev_reg元素
        /// </summary>
        /// <returns></returns>
        public List<OuterDeviceRegInfo> GetOuterDeviceRegInfos(short fDevId)
        {
            // The device id is a short, so it is formatted straight into the SQL text. Rows are
            // sorted by rid, and that order is the order of the returned list.
            DataTable dt = sqlite.ExecuteQuery("select * from dev_regs where did = " + fDevId + " order by rid");
            List<OuterDeviceRegInfo> lstDevRegInfoList = new List<OuterDeviceRegInfo>();
            foreach (DataRow dr in dt.Rows)
            {
                // max_addr is widened with Convert.ToInt64 while min_addr uses Convert.ToInt32, so
                // a minimum beyond Int32 range throws OverflowException; the other mapped columns
                // must be non-NULL for their Convert calls to succeed.
                OuterDeviceRegInfo deviceRegInfo = new OuterDeviceRegInfo
                {
                    FDevId = Convert.ToInt32(dr["did"]),
                    Rid = Convert.ToInt16(dr["rid"]),
                    RegName = Convert.ToString(dr["reg_name"]),
                    DataType = Convert.ToString(dr["datatype"]),
                    SupportedTypes = Convert.ToInt32(dr["supportedtypes"]),
                    Format = Convert.ToString(dr["formate"]),
                    MaxAddr = Convert.ToInt64(dr["max_addr"]),
                    MinAddr = Convert.ToInt32(dr["min_addr"])
                };
                // BaseAddress and BaseAddress1 may hold database NULL. In that case AddrBaseNum
                // and SlaveAddrBaseNum keep whatever default OuterDeviceRegInfo gives them,
                // instead of throwing in Convert.ToInt32.
                if (dr["BaseAddress"] != DBNull.Value)
                {
                    deviceRegInfo.AddrBaseNum = Convert.ToInt32(dr["BaseAddress"]);
                }
                if (dr["BaseAddress1"] != DBNull.Value)
                {
                    deviceRegInfo.SlaveAddrBaseNum = Convert.ToInt32(dr["BaseAddress1"]);
                }
                lstDevRegInfoList.Add(deviceRegInfo);
            }

            return lstDevRegInfoList;
        }

        /// <summary>
        /// Same row mapping as GetOuterDeviceRegInfos(short), but the device is chosen by its
        /// protocol id.
        /// </summary>
        public List<OuterDeviceRegInfo> GetOuterDeviceRegInfosByProtocalId(string protocalId)
        {
            List<OuterDeviceRegInfo> lstDevRegInfoList = new List<OuterDeviceRegInfo>();
            // GetDbidByProtocalId returns 0 when no device carries this protocol id. The register
            // query then runs with did = 0 and returns whatever registers are stored under id 0,
            // possibly none.
            int DevId = GetDbidByProtocalId(protocalId);
            DataTable dt = sqlite.ExecuteQuery("select * from dev_regs where did = " + DevId + " order by rid");
            foreach (DataRow dr in dt.Rows)
            {
                OuterDeviceRegInfo deviceRegInfo = new OuterDeviceRegInfo
                {
                    FDevId = Convert.ToInt32(dr["did"]),
                    Rid = Convert.ToInt16(dr["rid"]),
                    RegName = Convert.ToString(dr["reg_name"]),
                    DataType = Convert.ToString(dr["datatype"]),
                    SupportedTypes = Convert.ToInt32(dr["supportedtypes"]),
                    Format = Convert.ToString(dr["formate"]),
                    MaxAddr = Convert.ToInt64(dr["max_addr"]),
                    MinAddr = Convert.ToInt32(dr["min_addr"])
                };
                if (dr["BaseAddress"] != DBNull.Value)
                {
                    deviceRegInfo.AddrBaseNum = Convert.ToInt32(dr["BaseAddress"]);
                }
                if (dr["BaseAddress1"] != DBNull.Value)
                {
                    deviceRegInfo.SlaveAddrBaseNum = Convert.ToInt32(dr["BaseAddress1"]);
                }
                lstDevRegInfoList.Add(deviceRegInfo);
            }

            return lstDevRegInfoList;
        }

        /// <summary>
        /// Batch form of the overload above. For each protocol id it repeats the id lookup and the
        /// register query, so n ids cost 2n queries, and each id maps to its own list in rid order.
        /// </summary>
        public Dictionary<string, List<OuterDeviceRegInfo>> GetOuterDeviceRegInfosByProtocalId(List<string> protocalIds)
        {
            Dictionary<string, List<OuterDeviceRegInfo>> R = new Dictionary<string, List<OuterDeviceRegInfo>>();
            // A null list throws on enumeration. A protocol id listed twice makes R.Add throw
            // ArgumentException on the second occurrence, and the partly built dictionary is lost.
            foreach (var protocalId in protocalIds)
            {
                List<OuterDeviceRegInfo> lstDevRegInfoList = new List<OuterDeviceRegInfo>();
                int DevId = GetDbidByProtocalId(protocalId);
                DataTable dt = sqlite.ExecuteQuery("select * from dev_regs where did = " + DevId + " order by rid");
                foreach (DataRow dr in dt.Rows)
                {
                    OuterDeviceRegInfo deviceRegInfo = new OuterDeviceRegInfo
                    {
                        FDevId = Convert.ToInt32(dr["did"]),
                        Rid = Convert.ToInt16(dr["rid"]),
                        RegName = Convert.ToString(dr["reg_name"]),
                        DataType = Convert.ToString(dr["datatype"]),
                        SupportedTypes = Convert.ToInt32(dr["supportedtypes"]),
                        Format = Convert.ToString(dr["formate"]),
                        MaxAddr = Convert.ToInt64(dr["max_addr"]),
                        MinAddr = Convert.ToInt32(dr["min_addr"])
                    };
                    if (dr["BaseAddress"] != DBNull.Value)
                    {
                        deviceRegInfo.AddrBaseNum = Convert.ToInt32(dr["BaseAddress"]);
                    }
                    if (dr["BaseAddress1"] != DBNull.Value)
                    {
                        deviceRegInfo.SlaveAddrBaseNum = Convert.ToInt32(dr["BaseAddress1"]);
                    }
                    lstDevRegInfoList.Add(deviceRegInfo);
                }
                R.Add(protocalId, lstDevRegInfoList);
            }          
            return R;
        }

        /// <summary>
        /// 生成dev_reg元素
        /// </summary>
        /// <returns></returns>
        public List<OuterDeviceRegInfo> GetOuterDeviceRegInfos()
        {
            // Loads only did, rid and datatype for every register of every device, unordered, so
            // all other properties of each entry stay at their defaults.
            DataTable dt = sqlite.ExecuteQuery("select did, rid, datatype from dev_regs");
            List<OuterDeviceRegInfo> lstDevRegInfoList = new List<OuterDeviceRegInfo>();
            foreach (DataRow dr in dt.Rows)
            {
                OuterDeviceRegInfo deviceRegInfo = new OuterDeviceRegInfo();
                int devid;
                // DataRow cells hold DBNull rather than C# null for database NULL. DBNull's text
                // fails TryParse, so a NULL or non-numeric did or rid leaves FDevId or Rid at its
                // default instead of throwing.
                if (dr["did"] != null && int.TryParse(dr["did"].ToString(), out devid))
                {
                    deviceRegInfo.FDevId = devid;
                }
                short regid;
                if (dr["rid"] != null && short.TryParse(dr["rid"].ToString(),out regid))
                {
                    deviceRegInfo.Rid = regid;
                }
                if (dr["datatype"]!=null)
                {
                    // DataRow column lookup ignores case by default, so "dataType" reads the same
                    // datatype column selected above; a NULL there is stored as DBNull's string
                    // form.
                    deviceRegInfo.DataType = dr["dataType"].ToString();
                }
                lstDevRegInfoList.Add(deviceRegInfo);
            }

            return lstDevRegInfoList;
        }

        /// <summary>
        /// 条件方式查询单个deviceInfoReg信息
        /// </summary>
        public OuterDeviceRegInfo GetOuterDeviceRegInfo(short devdbid, short regtype)
        {
            // Both ids are numeric and formatted into the SQL text. The first matching row is
            // mapped and returned, or null when none matches.
            DataTable dt = sqlite.ExecuteQuery(string.Format(@"select * 
                                                     from dev_regs 
                                                     where 
                                                           did = {0} and rid={1}
                                                     order by rid", devdbid, regtype));
            foreach (DataRow dr in dt.Rows)
            {
                // Here max_addr goes through Convert.ToInt32, so a stored maximum beyond Int32
                // range throws OverflowException instead of loading; base addresses are copied
                // only when not NULL, as in the list methods.
                OuterDeviceRegInfo deviceRegInfo = new OuterDeviceRegInfo
                {
                    FDevId = Convert.ToInt32(dr["did"]),
                    Rid = Convert.ToInt16(dr["rid"]),
                    RegName = Convert.ToString(dr["reg_name"]),
                    DataType = Convert.ToString(dr["datatype"]),
                    SupportedTypes = Convert.ToInt32(dr["supportedtypes"]),
                    Format=Convert.ToString(dr["formate"]),
                    MaxAddr=Convert.ToInt32(dr["max_addr"]),
                    MinAddr=Convert.ToInt32(dr["min_addr"])
                };
                if (dr["BaseAddress"]!=DBNull.Value)
                {
                    deviceRegInfo.AddrBaseNum = Convert.ToInt32(dr["BaseAddress"]);
                }
                if (dr["BaseAddress1"] != DBNull.Value)
                {
                    deviceRegInfo.SlaveAddrBaseNum = Convert.ToInt32(dr["BaseAddress1"]);
                }
                return deviceRegInfo;
            }
            return null;
        }

        /// <summary>
        /// 条件方式查询单个deviceInfoReg信息
        /// </summary>
        public OuterDeviceRegInfo GetOuterDeviceRegInfo(short devdbid, string regname)
        {
            // Matches by register name instead of rid, with both values bound as parameters and
            // LIMIT 1, so at most one row is mapped; null comes back when the device has no
            // register of that name.
            DataTable dt = sqlite.ExecuteQuery(@"select * 
                                                     from dev_regs 
                                                     where 
                                                           did = @devdbid and reg_name=@regname
                                                     limit 1", new SQLiteParameter("@devdbid",devdbid),new SQLiteParameter("@regname",regname));
            foreach (DataRow dr in dt.Rows)
            {
                // This mapping does not read BaseAddress or BaseAddress1, so AddrBaseNum and
                // SlaveAddrBaseNum on the result keep their defaults.
                var deviceRegInfo = new OuterDeviceRegInfo
                {
                    FDevId = Convert.ToInt32(dr["did"]),
                    Rid = Convert.ToInt16(dr["rid"]),
                    RegName = Convert.ToString(dr["reg_name"]),
                    DataType = Convert.ToString(dr["datatype"]),
                    SupportedTypes = Convert.ToInt32(dr["supportedtypes"]),
                    Format = Convert.ToString(dr["formate"]),
                    MaxAddr = Convert.ToInt32(dr["max_addr"]),
                    MinAddr = Convert.ToInt32(dr["min_addr"])
                };
                return deviceRegInfo;
            }
            return null;
        }

        /// <summary>
        /// 条件方式查询单个deviceInfoReg信息
        /// </summary>
        public OuterDeviceRegInfo GetOuterDeviceRegInfoByProtocoalId(string protocoalId, short regtype)
        {
            // Behaves like GetOuterDeviceRegInfo(short, short) after resolving the protocol id,
            // with an unknown protocol falling back to device id 0. Base-address columns are not
            // copied into the result.
            int DevId = GetDbidByProtocalId(protocoalId);
            DataTable dt = sqlite.ExecuteQuery(string.Format(@"select * 
                                                     from dev_regs 
                                                     where 
                                                           did = {0} and rid={1}
                                                     order by rid", DevId, regtype));
            foreach (DataRow dr in dt.Rows)
            {
                var deviceRegInfo = new OuterDeviceRegInfo
                {
                    FDevId = Convert.ToInt32(dr["did"]),
                    Rid = Convert.ToInt16(dr["rid"]),
                    RegName = Convert.ToString(dr["reg_name"]),
                    DataType = Convert.ToString(dr["datatype"]),
                    SupportedTypes = Convert.ToInt32(dr["supportedtypes"]),
                    Format = Convert.ToString(dr["formate"]),
                    MaxAddr = Convert.ToInt32(dr["max_addr"]),
                    MinAddr = Convert.ToInt32(dr["min_addr"])
                };

                return deviceRegInfo;
            }
            return null;
        }
        
        #region 操作屏 PrjPointDevice
        /// <summary>
        /// 默认新增该设备
        /// </summary>
        public PrjPointDevice GetLocalPointDevice()
        {
            // Looks up catalog device 0 and uses its name when that row exists; otherwise a fixed
            // default name labels the result.
            var dev = QueryOuterDevice(0);
            var name = "本机设备";
            if (dev!=null)
            {
                name = dev.Name;
            }
            // FDevId and DevId are both fixed at 0, so the result always refers to catalog entry 0
            // whatever name it carries.
            PrjPointDevice ppd = new PrjPointDevice(name)
            {
                FDevId = 0,
                DevId = 0
            };
            return ppd;
        }

        /// <summary>
        /// 根据工厂编号检索 dev_factory 表中的厂家名称
        /// </summary>
        /// <param name="fDevId">工厂编号</param>
        /// <returns></returns>
        public string GetFactoryName(int fDevId)
        {
            // The inner SELECT maps the device id to its manufacturer id (fid), and the outer one
            // reads name_en of that manufacturer. An unknown device gives no row and therefore an
            // empty string.
            string cmd = "SELECT name_en FROM dev_factory WHERE id = " + string.Format("(SELECT fid FROM dev_factory_device WHERE id = {0})", fDevId);
            DataTable dt = sqlite.ExecuteQuery(cmd);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0][0].ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// 查询设备DbId
        /// </summary>
        /// <param name="devDbName"></param>
        /// <returns></returns>
        public int GetDevDbIdByDevDbName(string devDbName)
        {
            string sql = @"SELECT
	                            dev_factory_device.id AS DevId 
                            FROM
	                            dev_factory_device 
                            WHERE
                                name = @name
                            LIMIT 1";
            // The name is bound as a parameter, with null bound as empty text. With LIMIT 1 the
            // loop reads at most one row, and 0 is returned when no device has that name.
            SQLiteDataReader reader = this.sqlite.ExecuteReader(sql, new SQLiteParameter("@name", devDbName ?? string.Empty));
            int devDbId = 0;
            while (reader.Read())
            {
                devDbId = reader.GetInt32(0);
            }
            reader.Close();
            return devDbId;
        }
        /// <summary>
        /// 通过dbid获取dev_regs中的设备类型
        /// </summary>
        /// <param name="dbid"></param>
        /// <returns></returns>
        public string GetDevDbNameByDbId(int dbid)
        {
            string sql = string.Format(@"SELECT
	                            dev_factory_device.name AS DevId 
                            FROM
	                            dev_factory_device 
                            WHERE
                                id = '{0}'
                            LIMIT 1",dbid);
            // dbid is formatted into the SQL inside quotes. The name of the single matching row is
            // returned, or an empty string when none matches.
            SQLiteDataReader reader = this.sqlite.ExecuteReader(sql);
            string DevName = string.Empty;
            while (reader.Read())
            {
                DevName = reader.GetString(0);
            }
            reader.Close();
            return DevName;
        }
        /// <summary>
        /// 通过协议编号获取DbId
        /// </summary>
        /// <param name="protocalId"></param>
        /// <returns></returns>
        public int GetDbidByProtocalId(string protocalId)
        {
            string sql = @"SELECT
	                            dev_factory_device.id AS DevId 
                            FROM
	                            dev_factory_device 
                            WHERE
                                Protocolid = @protocalId
                            LIMIT 1";
            SQLiteDataReader reader = this.sqlite.ExecuteReader(sql, new SQLiteParameter("@protocalId", protocalId ?? string.Empty));
            // 0 is returned when no device carries the protocol id. The ByProtocalId and ByProtoId
            // methods in this class pass that 0 on as a device id without testing it.
            int dbid = 0;
            while (reader.Read())
            {
                dbid = reader.GetInt32(0);
            }
            reader.Close();
            return dbid;
        }
        /// <summary>
        /// 根据regType值和设备ID查询dev_regs中存储的reg_name信息
        /// </summary>
        public int GetRegTypeByRegNameAndDevId(string regname, int deviceId)
        {
            string sql = string.Format(@"SELECT
	                            dev_regs.rid AS RegId 
                            FROM
	                            dev_regs 
                            WHERE
	                            did = {0} 
	                            AND reg_name = @regname
                            LIMIT 1", deviceId);
            SQLiteDataReader reader = this.sqlite.ExecuteReader(sql, new SQLiteParameter("@regname", regname ?? string.Empty));
            // -1 is returned when the device has no register of that name, so callers must test
            // for -1 here rather than 0. The device id is formatted into the SQL and the name is
            // bound as a parameter.
            int RegType = -1;
            while (reader.Read())
            {
                RegType = reader.GetInt32(0);
            }
            reader.Close();
            return RegType;
        }
        /// <summary>
        /// 通过dbid获取dev_regs中存储的reg_name
        /// </summary>
        /// <param name="dbid"></param>
        /// <param name="regtype"></param>
        /// <returns></returns>
        public string GetRegNameByDbidAndRegtype(int dbid,int regtype)
        {
            string sql = string.Format(@"SELECT
	                            dev_regs.reg_name 
                            FROM
	                            dev_regs 
                            WHERE
	                            rid = {0} 
	                            AND did ={1}", regtype, dbid);
            SQLiteDataReader reader = this.sqlite.ExecuteReader(sql);
            string regname = string.Empty;
            // There is no LIMIT, so if several rows share rid and did the loop keeps overwriting
            // and the last row read wins; no match gives an empty string.
            while (reader.Read())
            {
                regname = reader.GetString(0);
            }
            reader.Close();
            return regname;
        }
        /// <summary>
        /// 根据dbid和regtype获得一次读取最大长度
        /// </summary>
        /// <param name="deviceId"></param>
        /// <param name="regtype"></param>
        /// <returns></returns>
        public int GetRegMaxReadLength(int regtype,int deviceId)
        {
            // The parameter order is (regtype, deviceId), the reverse of the neighbouring
            // dbid-first lookups, while the SQL still filters did by deviceId and rid by regtype.
            // 0 is returned when no row matches.
            string sql = string.Format(@"SELECT
	                            dev_regs.maxReadLength AS maxReadLength 
                            FROM
	                            dev_regs 
                            WHERE
	                            did = {0} 
	                            AND rid ={1}", deviceId, regtype);
            SQLiteDataReader reader = this.sqlite.ExecuteReader(sql);
            int length = 0;
            while (reader.Read())
            {
                length = reader.GetInt32(0);
            }
            reader.Close();
            return length;
        }
        /// <summary>
        /// 根据dbid和regtype获得该地址类型所能表示的最大地址范围值
        /// </summary>
        /// <param name="dbid"></param>
        /// <param name="regtype"></param>
        /// <returns></returns>
        public int GetRegMaxAddr(int dbid, int regtype)
        {
            string cmd = string.Format(@"SELECT
	                            dev_regs.max_addr AS maxaddr 
                            FROM
	                            dev_regs 
                            WHERE
	                            did = {0} 
	                            AND rid ={1}", dbid, regtype);
            SQLiteDataReader reader = this.sqlite.ExecuteReader(cmd);
            // 0 is returned when the register is unknown, which callers cannot tell apart from a
            // stored maximum of 0. The value is read as Int32, whereas the register list methods
            // widen max_addr to Int64.
            int MaxAddr = 0;
            while (reader.Read())
            {
                MaxAddr = reader.GetInt32(0);
            }
            reader.Close();
            return MaxAddr;
        }
        /// <summary>
        /// 根据dbid和regtype获得该地址类型所能表示的最小地址范围值
        /// </summary>
        /// <param name="devid"></param>
        /// <param name="regtype"></param>
        /// <returns></returns>
        public int GetRegMinAddr(int devid, int regtype)
        {
            string cmd = string.Format(@"SELECT
	                            dev_regs.min_addr AS minaddr 
                            FROM
	                            dev_regs 
                            WHERE
	                            did = {0} 
	                            AND rid ={1}", devid, regtype);
            SQLiteDataReader reader = this.sqlite.ExecuteReader(cmd);
            // Same lookup shape as GetRegMaxAddr but reading min_addr; 0 when no row matches, and
            // the last row wins if several match.
            int MinAddr = 0;
            while (reader.Read())
            {
                MinAddr = reader.GetInt32(0);
            }
            reader.Close();
            return MinAddr;
        }
        /// <summary>
        /// 根据dbid和regtype获得该地址类型的数据类型
        /// </summary>
        /// <param name="devid"></param>
        /// <param name="regtype"></param>
        /// <returns></returns>
        public string GetRegDataTypeStr(int devid, int regtype)
        {
            string cmd = string.Format(@"SELECT
	                            dev_regs.datatype AS regdatatype 
                            FROM
	                            dev_regs 
                            WHERE
	                            did = {0} 
	                            AND rid ={1}", devid, regtype);
            SQLiteDataReader reader = this.sqlite.ExecuteReader(cmd);
            // Returns the raw datatype text, or an empty string when the register is not found.
            // GetRegDataType and GetRegDataTypeEnum convert the same column into a number or an
            // enum member.
            string dataType = string.Empty;
            while (reader.Read())
            {
                dataType = reader.GetString(0);
            }
            reader.Close();
            return dataType;
        }
        public Int32 GetRegDataType(int devid, int regtype)
        {
            string cmd = string.Format(@"SELECT
	                            dev_regs.datatype AS regdatatype 
                            FROM
	                            dev_regs 
                            WHERE
	                            did = {0} 
	                            AND rid ={1}", devid, regtype);
            SQLiteDataReader reader = this.sqlite.ExecuteReader(cmd);
            string dataType = string.Empty;
            while (reader.Read())
            {
                dataType = reader.GetString(0);
            }
            // Enum.Parse turns the text into a VarDataTypes member and then into its numeric
            // value. When no row matches, or the text names no member, it throws; unlike
            // GetRegDataTypeEnum, this method has no fallback.
            Int32 typeNum= Convert.ToInt32(Enum.Parse(typeof(Enums.VarDataTypes), dataType));
            reader.Close();
            return typeNum;
        }

        /// <summary>
        /// 根据dbid和regtype获得该地址类型的数据类型(枚举)
        /// </summary>
        /// <param name="dbid"></param>
        /// <param name="regtype"></param>
        /// <returns></returns>
        public Enums.VarDataTypes GetRegDataTypeEnum(int dbid, int regtype)
        {
            string cmd = string.Format(@"SELECT
	                            dev_regs.datatype AS regdatatype 
                            FROM
	                            dev_regs 
                            WHERE
	                            did = {0} 
	                            AND rid ={1}", dbid, regtype);
            SQLiteDataReader reader = this.sqlite.ExecuteReader(cmd);
            string dataType = string.Empty;
            while (reader.Read())
            {
                dataType = reader.GetString(0);
            }
            reader.Close();
            Enums.VarDataTypes dataTypes;
            // Enum.TryParse is case-sensitive here, so only an exact member name or numeric text
            // parses. Anything else, including no matching row, falls back to VarDataTypes.Word.
            if (Enum.TryParse(dataType,out dataTypes))
            {
                return dataTypes;
            }
            return Enums.VarDataTypes.Word;
        }

        /// <summary>
        /// 根据协议编号和regtype获得该地址类型的数据类型(枚举)
        /// </summary>
        /// <param name="protocoalId"></param>
        /// <param name="regtype"></param>
        /// <returns></returns>
        public Enums.VarDataTypes GetRegDataTypeEnumByProtoId(string protocoalId, int regtype)
        {
            // An unknown protocol yields device id 0, and a register missing there ends in the
            // Word fallback rather than an error.
            int dbid = GetDbidByProtocalId(protocoalId);
            return GetRegDataTypeEnum(dbid, regtype);
        }

        /// <summary>
        /// 根据dbid和regtype获得该地址类型，在标签长度包含其他标签地址的时候，是否采用组合方式
        /// 比如说 Bit模式，bit10-bit23和bit20-bit36有包含关系，原先无结合方式，如果设置此属性为true
        /// 标签管理就会标记tag1为bit10-bit36,tag2同理
        /// </summary>
        /// <param name="devid"></param>
        /// <param name="regtype"></param>
        /// <returns></returns>
        public bool GetIsBitModeAllowCrossRegCombin(int devid, int regtype)
        {
            string cmd = string.Format(@"SELECT
	                            dev_regs.IsBitModeAllowCrossRegCombin AS isAllowCross 
                            FROM
	                            dev_regs 
                            WHERE
	                            did = {0} 
	                            AND rid ={1}", devid, regtype);
            SQLiteDataReader reader = this.sqlite.ExecuteReader(cmd);
            // Defaults to false when no row matches; when several rows match, the last row read
            // decides.
            bool allowCross = false;
            while (reader.Read())
            {
                allowCross = reader.GetBoolean(0);
            }
            reader.Close();
            return allowCross;
        }
        /// <summary>
        /// 根据dbid和regtype获得该地址类型，在标签长度包含其他标签地址的时候，采用组合方式的最大长度限制
        /// 比如说 Bit模式，bit10-bit23和bit20-bit36有包含关系，原先无结合方式，如果设置此属性为true
        /// 标签管理就会标记tag1为bit10-bit36,tag2同理
        /// </summary>
        /// <param name="devid"></param>
        /// <param name="regtype"></param>
        /// <returns></returns>
        public int GetBitModeMaxCombineLength(int devid, int regtype)
        {
            string cmd = string.Format(@"SELECT
	                            dev_regs.BitModeMaxCombineLength AS bitCombinedLength 
                            FROM
	                            dev_regs 
                            WHERE
	                            did = {0} 
	                            AND rid ={1}", devid, regtype);
            SQLiteDataReader reader = this.sqlite.ExecuteReader(cmd);
            // 0 means no row matched, which is the same value a stored limit of 0 would give.
            int length = 0;
            while (reader.Read())
            {
                length = reader.GetInt32(0);
            }
            reader.Close();
            return length;
        }
        
        #endregion

        #region 编译通讯时获取表格中的数据
        public Dictionary<int, string> GetAllCompileDLLNameByDbId()
        {
            string sql = @"SELECT
	                            id,
	                            ProtocolId 
                            FROM
	                            dev_factory_device";
            // Builds a map from device id to its ProtocolId text for every device in the catalog,
            // leaving out devices whose ProtocolId is empty.
            SQLiteDataReader reader = this.sqlite.ExecuteReader(sql);
            Dictionary<int, string> dllNames = new Dictionary<int, string>();
            while (reader.Read())
            {
                // Any row whose read or Add throws, for example a repeated id, is skipped silently
                // and the loop moves on to the next row.
                try
                {
                    int dbid = reader.GetInt32(0);
                    string dllname = reader.GetString(1);
                    if (!string.IsNullOrEmpty(dllname))
                        dllNames.Add(dbid, dllname);
                }
                catch (Exception)
                {
                }

            }
            reader.Close();
            return dllNames;
        }
        #endregion

        #region 系统标签
        /// <summary>
        /// 获取系统标签集合
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, DataVarLabel> GetAllSystemLabels()
        {
            // The three inner joins keep only labels whose device, register and label type all
            // exist. The register join is on rid alone, and the WHERE clause then requires that
            // register to belong to the label's own device, so the label is not paired with other
            // devices' registers.
            string sql = @" SELECT
	                            sl.label_id as '标签id',
	                            sl.label_name as '标签名称',
	                            dev.id as '设备名称',	
	                            sl.regtype_id as '寄存器名称',
	                            sl.address as '地址',
	                            sl.datatype as '类型',
                                sl.count as '长度',
	                            sl.rw AS '读写',
	                            sl.poweroffhold as '断电保持',
	                            type.description as '类别', 
                                sl.address1 as '偏移',
                                sl.format_type AS format_type
                            FROM
	                            hmi_systemlabel sl
	                            INNER JOIN dev_factory_device dev ON sl.device_id = dev.id
	                            INNER JOIN dev_regs reg ON sl.regtype_id = reg.rid
	                            INNER JOIN hmi_systemlabeltype type ON sl.labeltype_id = type.id
                            WHERE 
	                            sl.device_id = reg.did";
            // Columns are read by position below, not by alias: 1 name, 2 device id, 3 register
            // id, 4 address, 5 datatype, 6 count, 7 rw, 8 power-off hold, 9 type description, 10
            // address1, 11 format_type. Changing the SELECT list order changes every mapping.
            SQLiteDataReader reader = this.sqlite.ExecuteReader(sql);
            Dictionary<string, DataVarLabel> dataVarLabels = new Dictionary<string, DataVarLabel>();
            while (reader.Read())
            {
                // Label names are the dictionary key. If the join returns a name twice, the first
                // row read is kept and later ones are skipped, so SQLite's row order decides which
                // one wins.
                if (dataVarLabels.ContainsKey(reader.GetString(1)))
                    continue;
                DataVarLabel label = new DataVarLabel(reader.GetString(1), new DataVarInfo());
                label.IsSystemLabel = true;
                label.DataVar.DBId = reader.GetInt16(2);
                label.DataVar.RegType = reader.GetInt16(3);
                label.DataVar.Addr = reader.GetInt32(4);
                label.DataVar.Addr2 = reader.GetInt32(10);
                // The stored datatype text is parsed into a VarDataTypes member and narrowed to
                // short. A name that is not a member throws, and that aborts the whole load rather
                // than skipping the label.
                label.DataVar.DataType = Convert.ToInt16(Enum.Parse(typeof(VarDataTypes), reader.GetString(5)));
                label.DataVar.Count = reader.GetInt32(6);
                label.ReadWriteable = reader.GetInt32(7);
                label.PowerOffHold = reader.GetBoolean(8);
                label.Description = reader.GetString(9);
                // format_type is read as Int32 and then cast to short, so under the default
                // unchecked context a value outside short range wraps instead of throwing.
                label.DataVar.DataFmt = (short)reader.GetInt32(11);
                dataVarLabels.Add(label.LabelName, label);
            }
            reader.Close();
            return dataVarLabels;
        }

        /// <summary>
        /// 获取系统标签类型
        /// </summary>
        /// <returns></returns>
        public List<string> GetAllSystemLabelType()
        {
            string sql = @"SELECT
	                            * 
                            FROM
	                            hmi_systemlabeltype ";
            SQLiteDataReader reader = this.sqlite.ExecuteReader(sql);
            List<string> allType = new List<string>();
            while (reader.Read())
            {
                // SELECT * is read by position, so the type name comes from the second column of
                // hmi_systemlabeltype. Reordering that table's columns changes what this method
                // returns.
                allType.Add(reader.GetString(1));
            }
            reader.Close();
            return allType;
        }
        #endregion

        #region 打印相关
        public List<OuterPrinter> GetPrinters()
        {
            List<OuterPrinter> lstOPs = new List<OuterPrinter>();
            //尝试硬件打印机
            string cmd = "SELECT * FROM hmi_printer";
            // Reads the hardware printer table with SELECT * and maps its columns by name; an
            // empty table gives an empty list.
            DataTable dt = sqlite.ExecuteQuery(cmd);
            if (dt.Rows.Count>0)
            {
                foreach (DataRow item in dt.Rows)
                {
                    // DeviceId and ProductId go through Convert.ToInt16, so values above 32767
                    // throw OverflowException. A NULL in any mapped numeric or boolean column
                    // throws as well.
                    OuterPrinter printer = new OuterPrinter
                    {
                        Id= Convert.ToInt32(item["Id"]),
                        ModuleName=item["Name"].ToString(),
                        Printertype = Convert.ToInt32(item["PrintType"]),
                        DeviceId = Convert.ToInt16(item["DeviceId"]),
                        ProductId = Convert.ToInt16(item["ProductId"]),
                        SupportSize = Convert.ToBoolean(item["SupportSize"]),
                        SupportDir = Convert.ToBoolean(item["SupportDir"])
                    };
                    lstOPs.Add(printer);
                }
            }
            return lstOPs;
        }
        /// <summary>
        ///  获得所有打印机厂家信息
        /// </summary>
        /// <returns></returns>
        public List<string> GetAllPrinterFactory()
        {
            string cmd = @"SELECT
	                            PrinterFactoryName
                            FROM
	                            Printer_Factory";
            SQLiteDataReader reader = this.sqlite.ExecuteReader(cmd);
            List<string> allFactory = new List<string>();
            // Lists every manufacturer name in Printer_Factory in the order SQLite returns them,
            // with no filtering by printer type.
            while (reader.Read())
            {
                allFactory.Add(reader.GetString(0));
            }
            reader.Close();
            return allFactory;
        }
        /// <summary>
        /// 通过打印机类型过滤符合要求的打印机厂家
        /// 0：ptyNormal,普通打印机；
        //    1：ptyTag，贴纸打印机
        /// </summary>
        /// <param name="printertype"></param>
        /// <returns></returns>
        public List<string> GetPrinterFactoryByPrinterType(int printertype)
        {
            // DISTINCT collapses a manufacturer that makes several printers of the requested type
            // into one entry. The type number is formatted into the SQL text.
            string cmd = string.Format(@"SELECT
                                 DISTINCT	factory.PrinterFactoryName
                                FROM
	                                Printer_Factory factory
                                INNER JOIN 
	                                Printer_Printers printers
                                ON
	                                factory.PrinterFactoryID =printers.PrinterFactoryID
                                WHERE
	                                printers.PrinterType = {0}", printertype);
            SQLiteDataReader reader = this.sqlite.ExecuteReader(cmd);
            List<string> allFactory = new List<string>();
            while (reader.Read())
            {
                allFactory.Add(reader.GetString(0));
            }
            reader.Close();
            return allFactory;
        }
        /// <summary>
        /// 通过厂家名称和打印机类型获取打印机集合
        /// </summary>
        /// <param name="factoryName"></param>
        /// <param name="printertype"></param>
        /// <returns></returns>
        public List<OuterPrinter> GetOuterPrintersByFactoryAndType(string factoryName,int printertype)
        {

            // The factory name is bound as a parameter and the printer type is formatted into the
            // text. Each row gives a name, a type, and the ids of the paper-set and cut-paper-set
            // entries that the later queries expand.
            string cmd = string.Format(@"SELECT 
	                            factory.PrinterFactoryName,
	                            printers.PrinterName,
	                            printers.PrinterType,
	                            printers.PrinterPaperSetID,
	                            printers.SupportCutPaper,
	                            printers.CutPaperSetID
                            FROM
	                            Printer_Factory factory
                            INNER JOIN
	                            Printer_Printers printers
                            ON 
	                            factory.PrinterFactoryID = printers.PrinterFactoryID
                            WHERE
                                factory.PrinterFactoryName = @factoryName
	                            AND
	                            printers.PrinterType = {0}", printertype);
            SQLiteDataReader reader = this.sqlite.ExecuteReader(cmd, new SQLiteParameter("@factoryName", factoryName ?? string.Empty));
            List<OuterPrinter> allOPrinters = new List<OuterPrinter>();
            //1.获取所有打印机
            while (reader.Read())
            {
                OuterPrinter printer = new OuterPrinter();
                printer.Factory = reader.GetString(0);
                printer.ModuleName = reader.GetString(1);
                printer.Printertype = reader.GetInt32(2);
                printer.Papersetid = reader.GetInt32(3);
                printer.IsSupportCutPaper = reader.GetBoolean(4);
                // Column 5 is read only when cutting is supported, so a printer without cutting
                // keeps its default CutPaperSetId whatever the column holds.
                if (printer.IsSupportCutPaper)
                {
                    printer.CutPaperSetId = reader.GetInt32(5);
                }
                allOPrinters.Add(printer);
            }
            //2.获取打印纸信息
            foreach (var p in allOPrinters)
            {
                // Every printer is collected before any follow-up query runs. The one reader
                // variable is closed and reused for each printer's paper and cut-paper queries, so
                // reading them inline would close the outer result set partway through.
                string PageSizeSql = string.Format(@"SELECT
	                                    pagesize.PageSizeName
                                    FROM
	                                    Printer_PageSet pageset
                                    INNER JOIN
	                                    Printer_PageSize pagesize
                                    ON
	                                    pageset.PageSizeID = pagesize.PageSizeID
                                    WHERE
	                                    pageset.PrinterPageSetID ={0}
                            ",p.Papersetid);
                // Closing here releases the previous reader before the variable points at a new
                // result. On the first pass that is the printer list; later it is the last
                // paper-size or cut-paper reader.
                reader.Close();
                reader = this.sqlite.ExecuteReader(PageSizeSql);
                while (reader.Read())
                {
                    string pagesize = reader.GetString(0);
                    p.Supportedpapername.Add(pagesize);
                }
                //3.获取切纸信息
                if (p.IsSupportCutPaper)
                {

                    // Looks up the cut-paper set name by joining Printer_Printers to
                    // Printer_CutPaperSet on the set id, filtered by this printer's CutPaperSetId.
                    string CutpaperSql = string.Format(@"SELECT
	                                    cutpaper.CutPaperSetName
                                    FROM
	                                    Printer_Printers printers
                                    INNER JOIN
	                                    Printer_CutPaperSet cutpaper
                                    ON
	                                    printers.CutPaperSetID = cutpaper.CutPaperSetID
                                    WHERE
	                                    printers.CutPaperSetID ={0}", p.CutPaperSetId);
                    reader.Close();
                    reader = this.sqlite.ExecuteReader(CutpaperSql);
                    while (reader.Read())
                    {
                        string cutstyle = reader.GetString(0);
                        // Blank cut-style names are skipped, so only named styles reach
                        // SupportedCutpapersytle.
                        if (string.IsNullOrEmpty(cutstyle)) continue;
                        p.SupportedCutpapersytle.Add(cutstyle);
                    }
                }
            }
            // Closes whichever reader was opened last; when no printer matched, this is still the
            // first reader.
            reader.Close();
            return allOPrinters;
        }
        #endregion

        #region 新建工程

        /// <summary>
        /// 根据model号获取可用的功能
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<HMIFeature> GetFeatureByModel(string model)
        {
            // The series is the part of the model before the first '-': "ABC-70H" gives "ABC". A
            // model without a dash, or one that starts with a dash, is used whole, and a null
            // model throws on IndexOf.
            int index = model.IndexOf('-');
            string series = model;
            if (index > 0 && index < model.Length)
            {
                series = series.Substring(0, index);
            }

            List<HMIFeature> HMISoftware = new List<HMIFeature>();
            //不管什么型号的屏幕 他的功能主要是外面系列号来决定的
            string cmd = "SELECT Software FROM Feature_Series WHERE Series = @series";
            DataTable dt = sqlite.ExecuteQuery(cmd, new SQLiteParameter("@series", series));
            // No series row means no features at all, even if the model has its own row in
            // Feature_Device.
            if (dt.Rows.Count > 0)
            {
                // Feature lists are stored as '/'-separated names. Empty pieces from doubled or
                // trailing slashes are removed, so every later t[0] sees a non-empty string; only
                // the first matching row is used.
                List<string> seriesFeature = dt.Rows[0]["Software"].ToString().Split('/').ToList().Where(t => !string.IsNullOrEmpty(t)).ToList();

                //不同的型号的屏幕 他的某些功能可能会有所区别 比如说 型号1支持打印 但是型号2不支持打印
                cmd = "SELECT Software FROM Feature_Device WHERE ScreenModel = @model";
                DataTable dt1 = sqlite.ExecuteQuery(cmd, new SQLiteParameter("@model", model));
                if (dt1.Rows.Count > 0)
                {
                    List<string> deviceFeature = dt1.Rows[0]["Software"].ToString().Split('/').ToList().Where(t => !string.IsNullOrEmpty(t)).ToList();

                    // Model entries without a leading '-' are extra features added to the series
                    // list, and Union also drops any duplicates.
                    List<string> allFeature = seriesFeature.Union(deviceFeature.FindAll(t => t[0] != '-')).ToList();

                    // Model entries with a leading '-' name series features that this model lacks;
                    // the dash is stripped and they are subtracted. For example, series
                    // "PRINT/USB/NET" and model "WIFI/-PRINT" give USB, NET and WIFI.
                    List<string> showFeature = deviceFeature.FindAll(t => t[0] == '-');
                    showFeature = showFeature.Select(n => n.Substring(1)).ToList();

                    foreach (var feature in allFeature.Except(showFeature).ToList())
                    {
                        HMIFeature HMIFeature;
                        bool parsed = Enum.TryParse(feature, out HMIFeature);
                        // Names that do not parse as HMIFeature, or that parse to HF_NULL, are
                        // dropped. Enum.TryParse is case-sensitive and also accepts numeric text.
                        if (parsed && HMIFeature != HMIFeature.HF_NULL)
                        {
                            HMISoftware.Add(HMIFeature);
                        }
                    }
                }
                else
                {
                    // With no model-specific row, the series list is used as it stands.
                    foreach (var feature in seriesFeature)
                    {
                        HMIFeature HMIFeature;
                        bool parsed = Enum.TryParse(feature, out HMIFeature);
                        if (parsed && HMIFeature != HMIFeature.HF_NULL)
                        {
                            HMISoftware.Add(HMIFeature);
                        }
                    }
                }
            }
            return HMISoftware;
        }
        /// <summary>
        /// 根据给定的model号获取可用的功能softwares
        /// </summary>
        /// <param name="model"></param>
        /// <param name="series"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private List<string> GetFeatures(string model, string series, string type)
        {
            // The column name comes from type and is concatenated into the SQL, because a column
            // cannot be a bound parameter. The series and model values are bound, with null bound
            // as empty text.
            string cmd = "SELECT " + type + " FROM Feature_Series WHERE Series = @series";
            DataTable dt = sqlite.ExecuteQuery(cmd, new SQLiteParameter("@series", series ?? string.Empty));

            if (dt.Rows.Count > 0)
            {
                //不管什么型号的屏幕 他的功能主要是外面系列号来决定的
                List<string> seriesFeature = dt.Rows[0][type].ToString().Split('/').ToList().Where(t => !string.IsNullOrEmpty(t)).ToList();

                //不同的型号的屏幕 他的某些功能可能会有所区别 比如说 型号1支持打印 但是型号2不支持打印
                cmd = "SELECT " + type + " FROM Feature_Device WHERE ScreenModel = @model";
                DataTable dt1 = sqlite.ExecuteQuery(cmd, new SQLiteParameter("@model", model ?? string.Empty));
                if (dt1.Rows.Count > 0)
                {
                    List<string> deviceFeature = dt1.Rows[0][type].ToString().Split('/').ToList().Where(t => !string.IsNullOrEmpty(t)).ToList();

                    // Applies the same add-then-remove rule as GetFeatureByModel, but the names
                    // stay strings without enum parsing, so entries unknown to HMIFeature are
                    // kept.
                    seriesFeature = seriesFeature.Union(deviceFeature.FindAll(t => t[0] != '-')).ToList();

                    List<string> showFeature = deviceFeature.FindAll(t => t[0] == '-');
                    showFeature = showFeature.Select(n => n.Substring(1)).ToList();

                    seriesFeature = seriesFeature.Except(showFeature).ToList();
                }
                // A missing model row returns the series list unchanged.
                return seriesFeature;
            }
            // null, not an empty list, signals that the series has no row; callers such as
            // SetSupports must handle it.
            return null;
        }

        /// <summary>
        /// Sets whether the model supports CodeSys devices and an OPC UA server: the features
        /// CODESYS and OPCUA_SERVER of its series (the text before the first '-') and model.
        /// </summary>
        public void SetSupports(HMIDesc desc)
        {
            // A dash at position 0, or no dash at all, leaves the whole model as the series, as in
            // GetFeatureByModel. A null ScreenModel throws here.
            int index = desc.ScreenModel.IndexOf('-');
            // The ?? turns GetFeatures' null for an unknown series into an empty list, so both
            // flags become false instead of throwing.
            List<string> features = GetFeatures(desc.ScreenModel, index > 0 ? desc.ScreenModel.Substring(0, index) : desc.ScreenModel, "Software") ?? new List<string>();
            // Contains is an exact, case-sensitive match on the stored feature names.
            desc.IsSupportCodeSys = features.Contains("CODESYS");
            desc.IsSupportOpcuaServer = features.Contains("OPCUA_SERVER");
        }

        /// <summary>
        /// 解析屏幕型号
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int ParseScreenModel(string model)
        {
            // Returns the CPUType of the first row for the exact model, or -1 when the model is
            // not listed. A NULL CPUType makes Convert.ToInt32 throw.
            string cmd = "SELECT CPUType FROM Feature_Device WHERE ScreenModel = @model";
            DataTable dt = sqlite.ExecuteQuery(cmd, new SQLiteParameter("@model", model ?? string.Empty));
            if (dt.Rows.Count > 0)
            {
                return Convert.ToInt32(dt.Rows[0]["CPUType"]);
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 获取所有的系列屏幕以及对应的型号
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, List<HMIDesc>> GetSeriesAndScreens()
        {
            Dictionary<string, List<HMIDesc>> SeriesScreens = new Dictionary<string, List<HMIDesc>>();
            // The join condition sits in WHERE, together with the filters for used series and used
            // screens. ORDER BY display, ScreenSize and ID fixes the order in which screens are
            // appended to each series list.
            string cmd = "SELECT s.id, s.series, scn.ScreenModel, scn.ScreenSize, scn.Resolution, scn.Brightness, scn.Color, scn.Touch, scn.Material, scn.Memory, scn.Storage, scn.PortDesc, scn.HoleSize, scn.Template FROM hmi_series AS s INNER JOIN HMI_Screen AS scn WHERE s.IsUsed == 1 AND scn.IsUsed == 1 AND s.id == scn.Sid ORDER BY s.display,scn.ScreenSize,scn.ID ;";
            DataTable dt = sqlite.ExecuteQuery(cmd);
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    HMIDesc hmidesc = new HMIDesc();
                    int id;
                    // ID receives the series id s.id, not a screen id, so all screens of one
                    // series share it; a non-numeric value leaves the default.
                    if (int.TryParse(dr["id"].ToString(), out id))
                    {
                        hmidesc.ID = id;
                    }

                    string series = dr["series"].ToString();
                    hmidesc.ScreenModel = dr["ScreenModel"].ToString();
                    hmidesc.ScreenSize = dr["ScreenSize"].ToString();
                    // Resolution splits on '*' or 'x': "800*480" and "1024x600" each give a width
                    // and a height. Any other shape, such as "1024X600", gives one piece and falls
                    // back to 800 by 484; if only one side fails to parse, only that side falls
                    // back.
                    string[] resolution = dr["Resolution"].ToString().Split('*', 'x');
                    if (resolution.Length==2)
                    {
                        int width;
                        if (int.TryParse(resolution[0],out width))
                        {
                            hmidesc.Width = width;
                        }
                        else
                        {
                            hmidesc.Width = 800;
                        }
                        int height;
                        if (int.TryParse(resolution[1], out height))
                        {
                            hmidesc.Height = height;
                        }
                        else
                        {
                            hmidesc.Height = 484;
                        }
                    }
                    else
                    {
                        hmidesc.Width = 800;
                        hmidesc.Height = 484;
                    }
                    int Brightness;
                    if (int.TryParse(dr["Brightness"].ToString(), out Brightness))
                    {
                        hmidesc.Brightness = Brightness;
                    }
                    hmidesc.Color = dr["Color"].ToString();
                    // The stored colour text is replaced by "16.7M" only when it equals that exact
                    // string and the UI language is not zh-CN; other values pass through
                    // unchanged.
                    if (string.Equals("1677万", hmidesc.Color) && !LanguageHelper.Ins.GetLanguage().Equals("zh-CN"))
                    {
                        hmidesc.Color = "16.7M";
                    }
                    
                    TouchControl touch;
                    // Touch and Material are stored as enum member names. Text that does not parse
                    // leaves the property at its default instead of failing the row.
                    if (Enum.TryParse(dr["Touch"].ToString(), out touch))
                    {
                        hmidesc.Touch = (int)touch;
                    }
                    ShellMaterial material;
                    if (Enum.TryParse(dr["Material"].ToString(), out material))
                    {
                        hmidesc.Material = material;
                    }
                    int Memory;
                    if (int.TryParse(dr["Memory"].ToString(), out Memory))
                    {
                        hmidesc.Memory = Memory;
                    }
                    int Storage = 0;
                    if (int.TryParse(dr["Storage"].ToString(), out Storage))
                    {
                        hmidesc.Storage = Storage;
                    }
                    // A DataRow cell is DBNull rather than null for missing data, so a
                    // HmiPortDescribe is always created and handed to ConvertJson with the
                    // column's text.
                    if (dr["PortDesc"] != null)
                    {
                        HmiPortDescribe HmiPortDesc = new HmiPortDescribe();
                        ConvertJson.JsonToObject<HmiPortDescribe>(ref HmiPortDesc, dr["PortDesc"].ToString());
                        hmidesc.HmiPortDesc = HmiPortDesc;
                    }
                    hmidesc.HoleSize = dr["HoleSize"].ToString();
                    // Screens are grouped by series name. The first screen of a series creates its
                    // list, and later ones append in query order.
                    if (SeriesScreens.ContainsKey(series))
                    {
                        SeriesScreens[series].Add(hmidesc);
                    }
                    else
                    {
                        SeriesScreens.Add(series, new List<HMIDesc>() { hmidesc });
                    }
                }
            }
            return SeriesScreens;
        }
        /// <summary>
        /// 获取model对应的id和port
        /// </summary>
        /// <param name="model"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public int GetIDByModel(string model, ref HmiPortDescribe port)
        {
            string cmd = "SELECT Sid, PortDesc FROM HMI_Screen WHERE ScreenModel == @model";
            // Returns the series id (Sid) of the first row for the model, or -1 when the model is
            // missing or its Sid is not numeric.
            DataTable dt = sqlite.ExecuteQuery(cmd, new SQLiteParameter("@model", model ?? string.Empty));
            int id;
            if (dt != null && dt.Rows.Count > 0)
            {
                if (!int.TryParse(dt.Rows[0]["Sid"].ToString(), out id))
                {
                    return -1;
                }
                // port is replaced with a freshly parsed description whenever a row with a numeric
                // Sid is found. On a -1 result it is left as the caller passed it.
                if (dt.Rows[0]["PortDesc"] != null)
                {
                    HmiPortDescribe HmiPortDesc = new HmiPortDescribe();
                    ConvertJson.JsonToObject<HmiPortDescribe>(ref HmiPortDesc, dt.Rows[0]["PortDesc"].ToString());
                    port = HmiPortDesc;
                }
                return id;
            }
            return -1;
        }

        /// <summary>
        /// 获取模板路径
        /// </summary>
        /// <param name="screenModel"></param>
        /// <param name="resolution"></param>
        public string GetTemplatePath(string screenModel,string resolution)
        {
            // Without the template directory no path can be built, so an error is logged and an
            // empty string returned. Every later branch returns some file path.
            if (!Directory.Exists(ConstValueBase.TemplateDir))
            {
                LoggingService.Error(ConstValueBase.TemplateDir + "文件夹不存在");
                return string.Empty;
            }
            //先确认是否存在多语言问题
            var language = LanguageHelper.Ins.GetLanguage();
            // template is the last-resort result. It starts as the generic hmi.xjtmp and is
            // swapped for a language variant only if that file exists.
            string template = Path.Combine(ConstValueBase.TemplateDir, "hmi.xjtmp");
            string language_template;
            // en-US and ru-RU have their own generic file names (hmi_en and hmi_eu). Every other
            // language, zh-CN included, keeps hmi.xjtmp.
            switch (language)
            {
                case "en-US":
                    language_template = Path.Combine(ConstValueBase.TemplateDir, "hmi_en.xjtmp");
                    break;
                case "ru-RU":
                    language_template = Path.Combine(ConstValueBase.TemplateDir, "hmi_eu.xjtmp");
                    break;
                default:
                    //默认是中文，取原来的hmi.xjtmp
                    language_template = Path.Combine(ConstValueBase.TemplateDir, "hmi.xjtmp");
                    break;
            }
            if (File.Exists(language_template))
            {
                template = language_template;
            }
            //没传入对应的机型，直接显示通用的hmi.xjtmp
            if (string.IsNullOrEmpty(screenModel)|| string.IsNullOrEmpty(resolution))
            {
                return template;
            }
            // High-quality models first look in a directory whose name ends in "H". TemplateDir
            // and the resolution are joined without a separator: resolution "800x480" tries
            // TemplateDir + "800x480H", then TemplateDir + "800x480", and otherwise returns the
            // generic template.
            var HighQuality = IsHightQualityModel(screenModel)?"H":"";
            //根据分辨率查找对应的文件夹是否存在
            string resolutionDir = ConstValueBase.TemplateDir + resolution+HighQuality;
            if (!Directory.Exists(resolutionDir))
            {
                resolutionDir = ConstValueBase.TemplateDir + resolution;
                if (!Directory.Exists(resolutionDir))
                {
                    return template;
                }
            }
            //1.根据屏幕支持的型号获取对应的模板，查看是否存在特殊分辨率的，存在的话，用特殊的，不存在的话，显示默认的
            var features = GetFeatureByModel(screenModel);
            string normaltemplate;
            // Models with HF_NET_INFORMATION use the template-information file family and the rest
            // use the template family. GetFeatureByModel runs its database queries at this point.
            if (features.Contains(HMIFeature.HF_NET_INFORMATION))
            {
                normaltemplate = Path.Combine(resolutionDir, "template-information.xjtmp");
            }
            else
            {
                normaltemplate = Path.Combine(resolutionDir, "template.xjtmp");
            }
            //特定分辨率多语言实现
            string normaltemplate_language;
            // The language variant adds _en or _ru to the chosen family's file name; the default
            // case yields the same path as normaltemplate.
            switch (language)
            {
                case "en-US":
                    if (features.Contains(HMIFeature.HF_NET_INFORMATION))
                    {
                        normaltemplate_language = Path.Combine(resolutionDir, "template-information_en.xjtmp");
                    }
                    else
                    {
                        normaltemplate_language = Path.Combine(resolutionDir, "template_en.xjtmp");
                    }
                    break;
                case "ru-RU":
                    if (features.Contains(HMIFeature.HF_NET_INFORMATION))
                    {
                        normaltemplate_language = Path.Combine(resolutionDir, "template-information_ru.xjtmp");
                    }
                    else
                    {
                        normaltemplate_language = Path.Combine(resolutionDir, "template_ru.xjtmp");
                    }
                    break;
                default:
                    //默认是中文，取原来的template.xjtmp
                    if (features.Contains(HMIFeature.HF_NET_INFORMATION))
                    {
                        normaltemplate_language = Path.Combine(resolutionDir, "template-information.xjtmp");
                    }
                    else
                    {
                        normaltemplate_language = Path.Combine(resolutionDir, "template.xjtmp");
                    }
                    break;
            }
            // Lookup order: the language variant, then the plain resolution template, then the
            // generic template chosen above, each used only if its file exists.
            if (File.Exists(normaltemplate_language))
            {
                return normaltemplate_language;
            }
            //不存多语言的化就用默认的
            if (File.Exists(normaltemplate))
            {
                return normaltemplate;
            }
            return template;
        }
        public static bool IsHightQualityModel(string modelName)
        {
            if (string.IsNullOrWhiteSpace(modelName))
                return false;
            // True when the second '-'-separated part ends with an uppercase "H": "ABC-70H" and
            // "ABC-70H-X" qualify, but "ABC-70h" and a model with no dash do not.
            var s = modelName.Split('-');
            if (s.Length<2)
                return false;
            return s[1].EndsWith("H");
        }
        /// <summary>
        /// 获取设备厂家和设备
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, List<OuterDevice>> GetFactoryAndDevices()
        {
            Dictionary<string, List<OuterDevice>> FactoryDevs = new Dictionary<string, List<OuterDevice>>();

            // Joins each device with its manufacturer, leaves out manufacturer 0, and orders by
            // manufacturer id so that each factory's devices arrive together.
            string cmd = "SELECT f.name_cn, f.name_en, d.id, d.fid, d.name, d.name_en, d.ProtocolId, d.portbits, d.linktype, d.isslave, d.descript, d.devtype, d.isused" +
                " from dev_factory as f INNER JOIN dev_factory_device d WHERE f.id == d.fid AND f.id <> 0 ORDER BY d.fid;";
            DataTable dt = sqlite.ExecuteQuery(cmd);

            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // The group key is the name_cn column passed through LanguageHelper's text
                    // lookup, so two manufacturers that resolve to the same display name share one
                    // list.
                    string factoryName =  LanguageHelper.Ins.GetValueFromText(dr["name_cn"].ToString());
                    OuterDevice device = new OuterDevice();
                    device.Id = Convert.ToInt16(dr["id"]);
                    device.FDevId = Convert.ToInt16(dr["fid"]);
                    device.Name = dr["name"].ToString();
                    device.NameEN = dr["name_en"].ToString();
                    device.ProtocolId = dr["ProtocolId"].ToString();
                    int portbits;
                    // portbits is parsed leniently and keeps its default on NULL or non-numeric
                    // text. id, fid, linktype, isslave, devtype and isused still throw on NULL,
                    // and an id or fid above 32767 throws OverflowException.
                    if (int.TryParse(dr["portbits"].ToString(), out portbits))
                    {
                        device.Portbits = portbits;
                    }
                    device.LinkType = Convert.ToInt32(dr["linktype"]);
                    device.IsSlave = Convert.ToBoolean(dr["isslave"]);
                    device.Descript = dr["descript"].ToString();
                    device.DevType = Convert.ToInt32(dr["devtype"]);
                    device.IsUsed = Convert.ToInt32(dr["isused"]);

                    // A device is added only if its group does not already Contain it, which
                    // relies on OuterDevice's equality; an unseen factory name starts its own
                    // list.
                    if (FactoryDevs.ContainsKey(factoryName) && !FactoryDevs[factoryName].Contains(device))
                    {
                        FactoryDevs[factoryName].Add(device);
                    }
                    else if (!FactoryDevs.ContainsKey(factoryName))
                    {
                        FactoryDevs.Add(factoryName, new List<OuterDevice>() { device });
                    }
                }
            }
            return FactoryDevs;
        }
        #endregion
    }
}

/*
 * Reads screen series, enabled screen descriptions, device manufacturers and manufacturer devices
 * from a local SQLite database and maps each result row into a model object. Every query goes
 * through one shared static SqliteDataHelper, and the constructor points that helper's connection
 * string at the application's hmi.db file. Each method returns a newly built list and issues no
 * writes.
 */
using DotNet.Utilities;
using Hmi.BaseTool;
using Hmi.Project.Modules.FormDisplayUnit;
using Hmi.Project.Modules.Units.NewPrjModel;
using Hmi.UI.Forms.General.NewProject;
using Hmi.UI.Forms.General.NewProject.Prj;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Hmi.UI.Service.Sqlite
{
    public class ScreenSeriesHelper
    {
        public ScreenSeriesHelper()
        {
            // The connection string is set only when an instance is constructed, while the query
            // methods are static, so they use whatever connection string the helper held at that
            // point.
            SqliteDataHelper.SetConnectionString(AppDomain.CurrentDomain.BaseDirectory + "HMI\\hmi.db");
        }

        /// <summary>
        /// The single helper shared by every query method in this class.
        /// </summary>
        private static SqliteDataHelper sqlite = new SqliteDataHelper();

        /// <summary>
        /// 获取型号
        /// </summary>
        public static List<HMISeries> GetSeries()
        {
            List<HMISeries> seriesList = new List<HMISeries>();
            string sql = "select * from hmi_series";
            DataTable dt = sqlite.ExecuteQuery(sql);

            foreach (DataRow dr in dt.Rows)
            {
                HMISeries hmiSeries = new HMISeries();
                // int.Parse throws if the id is empty or not numeric, which stops the whole list
                // from being built.
                hmiSeries.ID = int.Parse(dr["id"].ToString());//型号Id
                hmiSeries.Series = dr["series"].ToString();//屏幕型号
                seriesList.Add(hmiSeries);
            }

            return seriesList;
        }

        /// <summary>
        /// 获取屏幕描述信息
        /// </summary>
        public static List<HMIDesc> GetHmiDescs()
        {
            List<HMIDesc> descList = new List<HMIDesc>();

            // Only rows with IsUsed equal to 1 are returned, in SortNo order, so the list keeps
            // the order stored in the table.
            string sql = string.Format("select * from HMI_Screen WHERE IsUsed == 1 ORDER BY SortNo");
            DataTable dt = sqlite.ExecuteQuery(sql);

            foreach (DataRow dr in dt.Rows)
            {
                HMIDesc hmiDesc = new HMIDesc();
                HmiPortDescribe portDesc = new HmiPortDescribe();

                // The PortDesc column holds JSON that fills the port description object attached
                // to this entry.
                ConvertJson.JsonToObject(ref portDesc, dr["PortDesc"].ToString());

                hmiDesc.HmiPortDesc = portDesc;

                hmiDesc.ID = int.Parse(dr["Sid"].ToString());//描述Id
                hmiDesc.ScreenModel = dr["ScreenModel"].ToString(); //屏幕型号
                hmiDesc.ScreenSize = dr["ScreenSize"].ToString(); //屏幕尺寸
                // The resolution is stored as width*height, for example "1024*600", which gives
                // Width 1024 and Height 600; text that does not split into exactly two parts falls
                // back to 800 by 484.
                string[] resolution = dr["Resolution"].ToString().Split('*');//分辨率
                if (resolution.Length == 2)
                {
                    int result;
                    if (int.TryParse(resolution[0], out result))
                    {
                        hmiDesc.Width = result;
                    }
                    else
                    {
                        // Each half falls back on its own, so "1024*abc" gives Width 1024 and
                        // Height 484.
                        hmiDesc.Width = 800;
                    }
                    if (int.TryParse(resolution[1], out result))
                    {
                        hmiDesc.Height = result;
                    }
                    else
                    {
                        hmiDesc.Height = 484;
                    }
                }
                else
                {
                    hmiDesc.Width = 800;
                    hmiDesc.Height = 484;
                }
                hmiDesc.Color = dr["Color"].ToString(); //屏幕色彩
                // 适配英文
                if (string.Equals("1677万", hmiDesc.Color) && !LanguageHelper.Ins.GetLanguage().Equals("zh-CN"))
                {
                    // Outside the zh-CN language, the Chinese colour text is shown as 16.7M; any
                    // other colour text is kept as it is.
                    hmiDesc.Color = "16.7M";
                }
                int brightness;
                // Brightness, Touch, Material, Memory and Storage keep their default values when
                // the column cannot be parsed, rather than throwing.
                if (int.TryParse(dr["Brightness"].ToString(), out brightness))
                {
                    hmiDesc.Brightness = brightness; //屏幕亮度
                }
                TouchControl touch;
                if (Enum.TryParse(dr["Touch"].ToString(), out touch))
                {
                    // Touch is parsed by enum name or number and stored as its integer value.
                    hmiDesc.Touch = (int)touch; //触摸类型
                }
                ShellMaterial material;
                if (Enum.TryParse(dr["Material"].ToString(), out material))
                {
                    hmiDesc.Material = material; //外壳材质
                }
                int memory;
                if (int.TryParse(dr["Memory"].ToString(), out memory))
                {
                    hmiDesc.Memory = memory; //内存(KB) 
                }
                int storage;
                if (int.TryParse(dr["Storage"].ToString(), out storage))
                {
                    hmiDesc.Storage = storage; //存储(KB)
                }
                hmiDesc.HoleSize = dr["HoleSize"].ToString();//开孔尺寸                                  
                // Support flags are set on each entry by the project database before the entry is
                // added.
                new Hmi.Project.ProjectDataBase().SetSupports(hmiDesc);
                descList.Add(hmiDesc);
            }
            return descList;
        }

        /// <summary>
        /// 获取终端厂家
        /// </summary>
        public static List<Devicefacturer> GetDevicefacturer()
        {
            List<Devicefacturer> facturerList = new List<Devicefacturer>();

            string sql = string.Format("select * from dev_factory");
            DataTable dt = sqlite.ExecuteQuery(sql);

            foreach (DataRow dr in dt.Rows)
            {
                Devicefacturer facturer = new Devicefacturer();
                facturer.ID = int.Parse(dr["id"].ToString());//厂家Id
                facturer.Name_cn = dr["name_cn"].ToString();//厂家中文名称
                facturer.Name_en = dr["name_en"].ToString();//厂家英文名称
                facturerList.Add(facturer);
            }
            return facturerList;
        }

        /// <summary>
        /// 获取厂家设备信息
        /// </summary>
        public static List<OuterDevice> GetDeviceInfo()
        {
            List<OuterDevice> deviceList = new List<OuterDevice>();
            string sql = string.Format("select * from dev_factory_device");
            DataTable dt = sqlite.ExecuteQuery(sql);

            foreach (DataRow dr in dt.Rows)
            {
                OuterDevice device = new OuterDevice();
                // short.Parse throws if the id or manufacturer id does not fit in a 16-bit number.
                device.Id = short.Parse(dr["id"].ToString());// 设备Id
                device.FDevId = short.Parse(dr["fid"].ToString());// 厂家Id
                device.Name = dr["name"].ToString();// 设备名称
                device.ProtocolId = dr["ProtocolId"].ToString(); // 驱动Id
                // An empty linktype, which includes a database null because its text is empty,
                // defaults to 2; any other non-numeric value throws.
                device.LinkType = dr["linktype"].ToString() == "" ? 2 : int.Parse(dr["linktype"].ToString());// 通讯类型
                // Convert.ToBoolean accepts a stored boolean, a number or the text true or false;
                // a null column throws.
                device.IsSlave = Convert.ToBoolean(dr["isslave"]); //是否为从机
                device.DevType = Convert.ToInt32(dr["devtype"]); //设备类型
                deviceList.Add(device);
            }
            return deviceList;
        }
    }
}

/*
 * Turns device scan replies into HmiScanMessage objects, and series and model numbers into a model
 * name through ConvertSerialModel.GetModelString. ParseModel(byte[], string) tries the framed JSON
 * layout in ParseModelNew first. When that gives null, it tries the fixed-offset binary layout in
 * ParseModelOld. Failures inside the try blocks are logged through LoggingService and end as an
 * empty string or null.
 */
using System;
using Hmi.Core.Tool;
using Hmi.Core.Comm;
using Hmi.BaseTool;
using System.Linq;
using System.Net.Sockets;
using Newtonsoft.Json;
using Hmi.Service.Tool;
using System.Management;
using System.Net.NetworkInformation;
using System.Text;
using System.ComponentModel.Design;
namespace Hmi.Service
{
    public  class UdpMsgConvert
    {
        public static string ParseModel(byte[] array)
        {
            try
            {
                // Byte 0 is the series and byte 1 the model, so {3, 2} asks GetModelString for
                // series 3, model 2, and extra bytes are ignored. An empty array fails on array[0]
                // inside the try and also ends in the empty result.
                int series = System.Convert.ToInt32(array[0]);
                // One byte gives a series but no model, so the method returns empty rather than
                // reading past the end.
                if (array.Length < 2)
                {
                    LoggingService.Error(nameof(UdpMsgConvert) + "->" + nameof(ParseModel) + "->" + $"{series}型号格式错误");
                    return String.Empty;
                }
                int model = System.Convert.ToInt32(array[1]);
               return ConvertSerialModel.GetModelString(series, model);
            }
            catch (Exception er)
            {
                LoggingService.Error(nameof(UdpMsgConvert) + "->" + nameof(ParseModel) + " 一个参数->" + "设备ID解析失败: " + er.Message);
            }
            return String.Empty;
        }
        public static string ParseModel(string series, string model)
        {
            try
            {
                // Each string must parse as a number from 0 to 255, e.g. "3" and "2" become {3,
                // 2}; other text throws, is logged and gives an empty string.
                byte[] modelBytes = new byte[2] { System.Convert.ToByte(series), System.Convert.ToByte(model) };
                return ParseModel(modelBytes);
            }
            catch (Exception er)
            {
                LoggingService.Error(nameof(UdpMsgConvert) + "->" + nameof(ParseModel) + " 2个参数->" + "设备ID解析失败: " + er.Message);
            }
            return String.Empty;
        }

        [Obsolete]
        public static string ParseModelOld(byte[] array)
        {

            // Same lookup as ParseModel(byte[]), but with the series at index 2 and the model at
            // index 3 of an array of at least four bytes.
            if (array.Length < 4)
            {
                LoggingService.Error(nameof(UdpMsgConvert) + "->" + nameof(ParseModelOld) + "->" + $"array长度异常{array.Length}");
                return String.Empty;
            }
            try
            {
                StringBuilder sb = new StringBuilder();
                int series = System.Convert.ToInt32(array[2]);
                int model = System.Convert.ToInt32(array[3]);
                return ConvertSerialModel.GetModelString(series, model);
            }
            catch (Exception er)
            {
                LoggingService.Error(nameof(UdpMsgConvert) + "->" + nameof(ParseModelOld) + "->" + "1个参数" + "设备ID解析失败: " + er.Message);
            }
            return String.Empty;
        }

        [Obsolete]
        public static string ParseModelOld(string series, string model)
        {
            try
            {
                // Two leading zero bytes put the series and model at indexes 2 and 3, where the
                // byte-array overload reads them.
                byte[] modelBytes = new byte[4] { 0, 0, System.Convert.ToByte(series), System.Convert.ToByte(model) };
                return ParseModelOld(modelBytes);
            }
            catch (Exception er)
            {
                LoggingService.Error(nameof(UdpMsgConvert) + "->" + nameof(ParseModelOld) + "->" + "2个参数(string,string)->" + "设备ID解析失败: " + er.Message);
            }
            return String.Empty;
        }

        /// <summary>
        /// 转换
        /// </summary>
        /// <param name="Value"></param>
        /// <param name="RemoteEndPoint"></param>
        /// <returns></returns>
        public static HmiScanMessage ParseModel(byte[] Value, string RemoteEndPoint)
        {
            // Any null from ParseModelNew, whether from a header mismatch, bad JSON or an unnamed
            // model, falls through to the older fixed-offset layout.
            HmiScanMessage message = ParseModelNew(Value, RemoteEndPoint);
            if (message != null) return message;
            return ParseModelOld(Value, RemoteEndPoint);
        }
        /// <summary>
        /// 1.3之前通用
        /// </summary>
        /// <param name="Value"></param>
        ///  <param name="RemoteEndPoint"></param>
        /// <returns></returns>
        private static HmiScanMessage ParseModelNew(byte[] Value, string RemoteEndPoint)
        {
            // Packets shorter than the 16-byte header cannot hold the frame and give null.
            if (Value.Length >= 16)
            {
                //开始协议内容
                //数据头部分： 1个固定字符： 16
                // 1个字节固定协议版本号：2
                //IP： 4个字节：192.168.100.10
                //固定字符串  "XINJEXSP"
                // JSON数据的长度  （LEN）正序
                //JSON格式 JSON.Len
                if (Value[0] != 16 || Value[1] != 2) return null;
                string ip = Value[2].ToString() + "." + Value[3].ToString() + "." + Value[4].ToString() + "." + Value[5].ToString();
                // Bytes 6 to 13 must decode, as UTF-8, to exactly the expected eight-character
                // marker.
                var data = Encoding.UTF8.GetString(Value.Skip(6).Take(8).ToArray());
                if (data != "XINJEXSP") return null;
                // The value from bytes 14 and 15 must equal the number of bytes after the header,
                // and the two are compared as text. A 116-byte packet passes only when the header
                // reads 100.
                var  len = IntHelper.ByteToInt16(Value.Skip(14).Take(2).ToArray()).ToString();
                if ((Value.Length - 16).ToString() != len) return null;
                var message = new HmiScanMessage();
                //处理下ip
                message.IP = RemoteEndPoint.ToString().Substring(0, RemoteEndPoint.ToString().LastIndexOf(':'));
                string jsonstr = Encoding.UTF8.GetString(Value.Skip(16).Take(Value.Length - 16).ToArray())
                    .Replace("\n", "").Replace("\t", "");
                ScanMessage result;
                try
                {
                    // Only JsonException is caught. If the JSON has no HmiInfo object, result or
                    // its HmiInfo is null and the method returns null.
                    result = JsonConvert.DeserializeObject<ScanMessage>(jsonstr);
                }
                catch (JsonException er)
                {
                    LoggingService.Error(nameof(UdpMsgConvert) + "->" + nameof(ParseModelNew) + "->" + "JSON解析失败: " + er.Message);
                    return null;
                }
                HmiInfo info = result?.HmiInfo;
                if (info == null) return null;
                message.LocalName = info.LocalName;
                message.DeviceType = info.DeviceType;
                message.Workmode = info.Workmode;
                message.DeviceID = info.DeviceID;
                message.HardVersion = info.HardVersion;
                message.SoftVersion = info.SoftVersion;
                message.ICCID = info.ICCID;
                // DeviceType doubles as the model code: its bytes in machine order go to
                // ParseModel(byte[]), which reads the first two. On a little-endian machine, 515
                // (0x0203) yields series 3, model 2.
                byte[] modelBytes = System.BitConverter.GetBytes(System.Convert.ToInt32(info.DeviceType));
                message.DisplayModel = ParseModel(modelBytes);
                // An empty model name, whether from the lookup or from a logged failure, makes the
                // reply count as unparsed, so the caller tries the older layout next.
                if (string.IsNullOrEmpty(message.DisplayModel))
                {
                    LoggingService.Info(nameof(UdpMsgConvert) + "->" + nameof(ParseModelNew) + "-> string.IsNullOrEmpty(message.DisplayModel)");
                    return null;
                }
                LoggingService.Info(nameof(UdpMsgConvert) + "->" + nameof(ParseModelNew) + "->" + "message.DisplayModel=" + message.DisplayModel);
                return message;
            }
            return null;
        }
        /// <summary>
        /// 1.3之前老方法
        /// </summary>
        /// <param name="Value"></param>
        /// <param name="RemoteEndPoint"></param>
        /// <returns></returns>
        private static HmiScanMessage ParseModelOld(byte[] Value, string RemoteEndPoint)
        {
            // Stays null for packets under 62 bytes, so short replies give null without an error
            // log.
            HmiScanMessage scanMessage = null;
            try
            {
                if (Value.Length >= 62)
                {
                    scanMessage = new HmiScanMessage();
                    // The IP is the text before the first colon of the sender endpoint.
                    string ip = RemoteEndPoint.Split(':')[0];
                    scanMessage.IP = ip;
                    // Replies from this one fixed sender get only the model and device ID; their
                    // name and DeviceType stay unset, and an empty model does not reject them as
                    // in the other branch.
                    if (ip == "192.168.80.1")
                    {
                        // Bytes 48 to 51 hold the model; ParseModelByByte reads the last two of
                        // them, packet bytes 50 and 51, as series and model.
                        var modelBytes = Value.Skip(48).Take(4).ToArray();
                        scanMessage.DisplayModel = ParseModelByByte(modelBytes);
                        // The device ID runs from byte 52 to the packet end and is cut at the
                        // first NUL, so any zero padding after it is dropped.
                        string deviceId = Encoding.UTF8.GetString(Value.Skip(52).ToArray());
                        if (!string.IsNullOrEmpty(deviceId))
                        {
                            deviceId = deviceId.Split('\0')[0];
                        }
                        scanMessage.DeviceID = deviceId;
                    }
                    else
                    {
                        // The name is a 32-byte field at bytes 16 to 47, cut at its first NUL.
                        string name = Encoding.UTF8.GetString(Value.Skip(16).Take(32).ToArray());
                        if (!string.IsNullOrEmpty(name))
                        {
                            name = name.Split('\0')[0];
                        }
                        string devicdId = Encoding.UTF8.GetString(Value.Skip(52).ToArray());
                        if (!string.IsNullOrEmpty(devicdId))
                        {
                            devicdId = devicdId.Split('\0')[0];
                        }
                        scanMessage.LocalName = name;
                        scanMessage.DeviceID = devicdId;
                        // Every reply in this branch gets DeviceType 1.
                        scanMessage.DeviceType = 1;
                        scanMessage.DisplayModel=ParseModelByByte(Value.Skip(48).Take(4).ToArray());
                        if (string.IsNullOrEmpty(scanMessage.DisplayModel))
                        {
                            LoggingService.Info(nameof(UdpMsgConvert) + "->" + nameof(ParseModelOld) + "-> scanMessage.DisplayModel = null");
                            return null;
                        }
                        LoggingService.Info(nameof(UdpMsgConvert) + "->" + nameof(ParseModelOld) + "->" + "scanMessage.DisplayModel=" + scanMessage.DisplayModel);
                    }
                }
            }
            catch (Exception er)
            {
                LoggingService.Error(nameof(UdpMsgConvert) + "->" + nameof(ParseModelOld) + "->2个参数(byte[],string)->"  +  "设备ID解析失败: " + er.Message);
                return null;
            }
            return scanMessage;
        }

        private static string ParseModelByByte(byte[] array)
        {
            // Reads the series from index 2 and the model from index 3, as the obsolete
            // ParseModelOld(byte[]) does. It returns empty for arrays under four bytes or when the
            // lookup fails.
            if (array.Length < 4)
            {
                LoggingService.Error(nameof(UdpMsgConvert) + "->" + nameof(ParseModelOld) + "->" + $"array长度异常{array.Length}");
                return String.Empty;
            }
            try
            {
                StringBuilder sb = new StringBuilder();
                int series = System.Convert.ToInt32(array[2]);
                int model = System.Convert.ToInt32(array[3]);
                return ConvertSerialModel.GetModelString(series, model);
            }
            catch (Exception er)
            {
                LoggingService.Error(nameof(UdpMsgConvert) + "->" + nameof(ParseModelByByte) + "->" + "设备ID解析失败: " + er.Message);
            }
            return String.Empty;
        }
       
    }
}

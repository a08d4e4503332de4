/*
 * Serializable installment-lock settings for a project, plus the Installment periods they use.
 * CreatIniFile turns the settings into a HirePurchaseIni. Static mode writes the admin entry and
 * one section per installment. Dynamic mode writes only a key. When both modes are enabled, static
 * wins.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using DotNet.Utilities;

namespace Hmi.Project.Secure
{
    [Serializable]
    public class HirePurchaseUnit
    {
        private bool usedStaticPurchase = false;
        public bool UsedStaticPurchase
        {
            get { return usedStaticPurchase; }
            set { usedStaticPurchase = value; }
        }

        private bool usedAdminPassword = false;
        public bool UsedAdminPassword
        {
            get { return usedAdminPassword; }
            set { usedAdminPassword = value; }
        }


        /// <summary>
        /// Starts empty. CreatIniFile writes Tools.GetMD5 of this value in static mode even when
        /// UsedAdminPassword is false.
        /// </summary>
        private string adminPassword = string.Empty;
        public string AdminPassword
        {
            get { return adminPassword; }
            set { adminPassword = value; }
        }

        private List<Installment> staticHirePurchaseSet = new List<Installment>();
        public List<Installment> StaticHirePurchaseSet
        {
            get { return staticHirePurchaseSet; }
            set { staticHirePurchaseSet = value; }
        }


        private bool usedDynamicPurchase = false;
        public bool UsedDynamicPurchase
        {
            get { return usedDynamicPurchase; }
            set { usedDynamicPurchase = value; }
        }

        /// <summary>
        /// Marked JsonIgnore, so the dynamic window is never persisted and is rebuilt on read.
        /// </summary>
        private string dynamicStartTime = string.Empty;
        [JsonIgnore()]
        public string DynamicStartTime
        {
            get 
            {
                // Reading "d" output for today parses to midnight, which is before now, so any
                // stored date up to today is reset to today's date in the current culture. A
                // string that does not parse throws FormatException.
                if (string.IsNullOrEmpty(dynamicStartTime) || DateTime.Parse(dynamicStartTime)<DateTime.Now)
                {
                    dynamicStartTime = DateTime.Now.ToString("d");
                }
                return dynamicStartTime;
            }
            set { dynamicStartTime = value; }
        }

        private string dynamicEndTime = string.Empty;
        [JsonIgnore()]
        public string DynamicEndTime
        {
            get 
            {
                // The end is recomputed whenever the stored start value parses to a time before
                // now. For example, with today's date as the start, the end becomes today plus 30
                // days, formatted "d".
                if (string.IsNullOrEmpty(dynamicEndTime) || DateTime.Parse(dynamicStartTime)<DateTime.Now)
                {
                    TimeSpan offsetTimeSpan = new TimeSpan(30, 0, 0, 0);
                    DateTime serverTimeUtc = DateTime.Now.Add(offsetTimeSpan);
                    dynamicEndTime = serverTimeUtc.ToString("d");
                }
                return dynamicEndTime;
            }
            set { dynamicEndTime = value; }
        }

        private double days = 0;
        [JsonIgnore()]
        public double Days
        {
            get { return days; }
            set { days = value; }
        }
	

        /// <summary>
        /// In dynamic mode, this is the only value written besides the type, under
        /// DynamicPurchase/Key.
        /// </summary>
        private string key=string.Empty;
        public string Key
        {
            get { return key; }
            set { key = value; }
        }

        private string hmiId = string.Empty;
        [JsonIgnore()]
        public string HmiId
        {
            get { return hmiId; }
            set { hmiId = value; }
        }

        
        /// <summary>
        /// Returns null when neither mode is enabled, so callers must check for null before saving.
        /// </summary>
        public HirePurchaseIni CreatIniFile()
        {
            if (!UsedStaticPurchase&&!UsedDynamicPurchase)
            {
                return null;
            }

            HirePurchaseIni ini = new HirePurchaseIni();
            
            if (UsedStaticPurchase)
            {
                ini.IniType = IniType.StaticPurchase;
                // The Type value "0" marks static mode and "1" marks dynamic mode, and IniType
                // records the same choice on the object.
                ini.Section("HirePurchaseType").Set("Type", "0", null);
                ini.Section("AdminSet").Set("IsEnable", UsedAdminPassword.ToString(), null);
                ini.Section("AdminSet").Set("AdminPassword", DotNet.Utilities.Tools.GetMD5(AdminPassword), null);

                // Installment i goes to the zero-based section "Purchases"+i, so two entries give
                // Purchases0 and Purchases1. Times come from the DateTime properties, not the
                // StartDate and StartTime strings. The period password uses Get16MD5, while the
                // admin password uses GetMD5.
                for (int i = 0; i < StaticHirePurchaseSet.Count; i++)
                {
                    string sectionName="Purchases"+i;
                    long startTimeTick=BaseTool.ConvertHelper.GetTimeStamp(StaticHirePurchaseSet[i].StartDateTime);
                    ini.Section(sectionName).Set("StartTime", startTimeTick.ToString(), null);
                   
                    long endTimeTick = BaseTool.ConvertHelper.GetTimeStamp(StaticHirePurchaseSet[i].EndDateTime);
                    ini.Section(sectionName).Set("EndTime", endTimeTick.ToString(), null);
            
                    ini.Section(sectionName).Set("PassWordMd5", DotNet.Utilities.Tools.Get16MD5(StaticHirePurchaseSet[i].Password), null);      
                }
            }
            else if (UsedDynamicPurchase)
            {
                ini.IniType = IniType.DynamicPurchase;
                ini.Section("HirePurchaseType").Set("Type", "1",null);

                ini.Section("DynamicPurchase").Set("Key", Key, null);
            }
            return ini;

        }
    }

    /// <summary>
    /// An IniFile tagged with the mode that produced it, so a caller can tell static from dynamic
    /// without reading sections.
    /// </summary>
    public class HirePurchaseIni : BaseTool.IniFile
    {
        private IniType iniType;
        public IniType IniType
        {
            get { return iniType; }
            set { iniType = value; }
        }

    }


    


    [Serializable]
    public class Installment
    {
        public int Id { get; set; }
        private string description = string.Empty;
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        private DateTime startDateTime = DateTime.Now;
        public DateTime StartDateTime
        {
            get 
            {
                return startDateTime;
            }
            set { startDateTime = value; }
        }
        private DateTime endDateTime;
        public DateTime EndDateTime
        {
            get
            {
                // A fresh instance holds default(DateTime), so reading this gives start plus one
                // day and stores it. The same happens for any end before the start: a start of
                // 10:00 and an earlier end give 10:00 the next day.
                if (endDateTime<startDateTime)
                {
                    endDateTime = startDateTime.AddDays(1);
                }
                return endDateTime; 
            }
            set { endDateTime = value; }
        }
        
        /// <summary>
        /// Every installment has this same default password until one is set.
        /// </summary>
        private string password = "12345678";
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// Id is index+1, so ids are one-based for a zero-based index.
        /// </summary>
        public static Installment New(int index,DateTime startTime)
        {
            Installment installment = new Installment() { Id = index + 1, startDateTime = startTime, endDateTime = startTime.AddDays(1) };
            return installment;
        }

        public static Installment New(int index, DateTime startTime,DateTime endTime)
        {
            Installment installment = new Installment() { Id = index + 1, startDateTime = startTime, endDateTime = endTime};
            return installment;
        }


        /// <summary>
        /// Builds count periods on consecutive days from startTime with ids index+1 to index+count.
        /// For example, index 0 and count 3 give ids 1, 2 and 3 starting on day 0, 1 and 2. The end
        /// is left at default, so each reads as its start plus one day. A count of zero or less
        /// returns an empty list.
        /// </summary>
        public static List<Installment> New(int index, DateTime startTime, int count)
        {
            List<Installment> installments = new List<Installment>();
            DateTime intSt = startTime;
            for (int i = 0; i < count; i++)
            {
                Installment installment = new Installment() { Id = index + i + 1, startDateTime = intSt };
                installments.Add(installment);
                intSt = intSt.AddDays(1);
            }
            return installments;
        }
        /// <summary>
        /// These four strings are captured at construction in the current culture and are kept
        /// apart from StartDateTime and EndDateTime.
        /// </summary>
        private string startDate = DateTime.Now.ToString("d");
        public string StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }
        private string startTime = DateTime.Now.ToString("t");
        public string StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }
        private string endDate = DateTime.Now.ToString("d");
        public string EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }
        private string endTime = DateTime.Now.ToString("t");
        public string EndTime
        {
            get{return endTime;}
            set{endTime=value;}
        }


        /// <summary>
        /// Takes the date from StartDate and the hour, minute and second from StartTime. The "t"
        /// format usually has no seconds, so seconds end up as 0. A string that does not parse
        /// throws FormatException.
        /// </summary>
        public long GetStartDateTimeTick()
        {
            DateTime dt0 = DateTime.Parse(StartDate);
            DateTime dt1 = DateTime.Parse(StartTime);
            return BaseTool.ConvertHelper.GetTimeStamp(new DateTime(dt0.Year,dt0.Month,dt0.Day,dt1.Hour,dt1.Minute,dt1.Second));
        }

        public long GetEndDateTimeTick()
        {
            DateTime dt0 = DateTime.Parse(EndDate);
            DateTime dt1 = DateTime.Parse(EndTime);
            return BaseTool.ConvertHelper.GetTimeStamp(new DateTime(dt0.Year, dt0.Month, dt0.Day, dt1.Hour, dt1.Minute, dt1.Second));
        }
    }
}

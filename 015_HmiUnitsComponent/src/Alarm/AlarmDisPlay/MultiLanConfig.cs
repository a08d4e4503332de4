/*
 * Describes one language column of the alarm display: whether it is selected, which alarm project
 * key it uses, its width and its text resource.
 */
using System;
using Hmi.BaseTool;
using Hmi.Project.Res;
using Hmi.Project.Enums;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Hmi.Units.Component.Alarm.AlarmDisPlay
{
	[Serializable]
	public class MultiLanConfig
	{
		public bool IsSelect{get;set;}
		public string Project{get;set;}
		
		[JsonIgnore]
		public String ProjectDisplay{
			get{return LanguageHelper.Ins.GetValueFromText(Project);}
			set{
				List<string> projects=DataSources.AlarmProjects;
				for(int i=0;i<projects.Count;i++)
				{
					// Maps translated text back to a project key by comparing it with the
					// translation of each entry in DataSources.AlarmProjects. If nothing matches,
					// the text itself is kept as the key.
					if(string.Equals( LanguageHelper.Ins.GetValueFromText( projects[i] ) , value  ))
					{
						this.Project = projects[i];
						return;
					}
				}
				this.Project = value;
			}
		}
		
		public int ColumnWidth{get;set;}
		private StringRes _Res=new StringRes();
		public StringRes Res
		{
			get { return _Res; }
			set { _Res = value; }
		}
		
		[JsonIgnore]
		public string Setting{
			get{return "...";}
		}
		
		public MultiLanConfig()
		{
		}
		
		public MultiLanConfig(int id)
		{
			IsSelect = true;
			// The id is used as an index into AlarmProjects.
			Project = DataSources.AlarmProjects[id];
			_Res=new StringRes(LanguageHelper.Ins.GetValueFromText(Project));
			ColumnWidth = 20;
		}
	}
}

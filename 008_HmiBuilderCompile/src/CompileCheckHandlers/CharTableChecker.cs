/*
 * Checks the project's text tables for illegal characters before compiling. CheckStringRes walks
 * every string resource in CheckXmlUtil.Instance.systemTextIDDic and each of its language entries.
 * For every entry it tests the remark, and for five string classes the Unicode content, with
 * CheckXmlUtil.Instance.CheckIllegalChar. Each failure adds an error to the shared bag and turns
 * the running result false, and it stays false for the remaining entries.
 */
using Hmi.Builder.Compile.CheckerModel;
using Hmi.Core.Comm;
using Hmi.Project;
using Hmi.UI;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Hmi.Core.Comm.BuildContent;
using Hmi.Builder.Compile.Util;
using Hmi.Project.Units.Resource;
using Hmi.Project.Units.Comm;

namespace Hmi.Builder.Compile.CompileCheckHandlers
{
    public class CharTableChecker : AbstractHandler
    {
        public CharTableChecker(ConcurrentBag<CompileResultMessage> messagelist) : base(messagelist)
        {
        }

        public override bool Handle(bool lastresult)
        {
            // The incoming result is threaded through CheckStringRes, so a false from an earlier
            // handler comes back false even when no text fails.
            bool result = CheckStringRes(lastresult);

            return result;
        }

        #region 系统文本非法字符检查
        /// <summary>
        /// CheckStringRes用来检查系统文本表的信息
        /// </summary>
        /// <param name="lastResult"></param>
        /// <returns></returns>
        private bool CheckStringRes(bool lastResult)
        {
            foreach (StringResModel SRM in CheckXmlUtil.Instance.systemTextIDDic.Values)
            {
                // Each language entry is checked on its own, so one resource with illegal text in
                // two languages yields two error messages.
                foreach (var SR in SRM.TextLanguageList)
                {
                    string storedString;
                    string ID = SRM.ID;
                    // Every branch reads TextContentUnicode, so the language value does not change
                    // which text is tested.
                    switch (SR.TextLanguage)
                    {
                        case "China":
                            storedString = SR.TextContentUnicode;
                            break;
                        case "United States":
                            storedString = SR.TextContentUnicode;
                            break;
                        default:
                            storedString = SR.TextContentUnicode;
                            break;
                    }
                    string AlarmRemark = SR.TextRemark;
                    string systemTextOBstring = "";

                    // The remark is tested for every entry before the class switch, whatever its
                    // string class. The current lastResult is passed in with it.
                    if (!CheckXmlUtil.Instance.CheckIllegalChar(lastResult, AlarmRemark))
                    {
                        string message = "报警记录文本" + AlarmRemark + "中存在非法字符，请检查后重新生成!";
                        AddSingleMessage(ResultMessageType.Error, message);
                        lastResult = false;
                    }
                    // Only these five classes have their content tested, each with its own label
                    // in front of the ID. For example, a SystemString with ID 12 and bad content
                    // adds "系统文本ID12中存在非法字符，请检查后重新生成!". Any other class falls to default and gets
                    // only the remark test.
                    switch (SRM.StringClassType)
                    {
                        case StringClassEnum.SystemString://系统文本
                                           systemTextOBstring = "系统文本ID" + ID;
                            if (!CheckXmlUtil.Instance.CheckIllegalChar(lastResult, storedString))
                            {
                                string message = systemTextOBstring + "中存在非法字符，请检查后重新生成!";
                                AddSingleMessage(ResultMessageType.Error, message);
                                lastResult = false;
                            }
                            break;
                        case StringClassEnum.EditString://编辑扩展文本
                            systemTextOBstring = "编辑扩展文本ID" + ID;
                            if (!CheckXmlUtil.Instance.CheckIllegalChar(lastResult, storedString))
                            {
                                string message = systemTextOBstring + "中存在非法字符，请检查后重新生成!";
                                AddSingleMessage(ResultMessageType.Error, message);
                                lastResult = false;
                            }
                            break;
                        case StringClassEnum.InputHelpString://信息输入帮助文本
                            systemTextOBstring = "信息输入帮助文本ID" + ID;
                            if (!CheckXmlUtil.Instance.CheckIllegalChar(lastResult, storedString))
                            {
                                string message = systemTextOBstring + "中存在非法字符，请检查后重新生成!";
                                AddSingleMessage(ResultMessageType.Error, message);
                                lastResult = false;
                            }
                            break;
                        case StringClassEnum.ManmachineInterface://人机界面说明文字
                            systemTextOBstring = "人机界面说明文字ID" + ID;
                            if (!CheckXmlUtil.Instance.CheckIllegalChar(lastResult, storedString))
                            {
                                string message = systemTextOBstring + "中存在非法字符，请检查后重新生成!";
                                AddSingleMessage(ResultMessageType.Error, message);
                                lastResult = false;
                            }
                            break;
                        case StringClassEnum.MacrosString://宏文本
                            systemTextOBstring = "宏文本ID" + ID;
                            if (!CheckXmlUtil.Instance.CheckIllegalChar(lastResult, storedString))
                            {
                                string message = systemTextOBstring + "中存在非法字符，请检查后重新生成!";
                                AddSingleMessage(ResultMessageType.Error, message);
                                lastResult = false;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            // False if any test failed or if false came in; otherwise true.
            return lastResult;
        }

        /// <summary>
        /// 检查图形文本
        /// </summary>
        /// <param name="baseSelectedControl"></param>
        private bool CheckShapeStringRes(BaseSelectedControl baseSelectedControl)
        {
            // The edit text reference is looked up on the control's display unit.
            if (baseSelectedControl.GetDisplayPropertyUnit() is BaseUnit baseUnit)
            {
                // This checks a control's edit extension text reference rather than a table entry,
                // and resolves it through resIDDic instead of systemTextIDDic.
                ResIdRef resIdRef = baseUnit.EditStringResIdRef;//图形中的编辑扩展文本    
                if (resIdRef != null)
                {
                    // A ResId whose text is "0" is skipped, as is a null reference, so zero means
                    // no edit text is set.
                    if (resIdRef.ResId.ToString() != "0")
                    {
                        List<StringResModel> languageList;
                        CheckXmlUtil.Instance.resIDDic.TryGetValue(resIdRef.ResId, out languageList);
                        // TryGetValue leaves languageList null when the id is missing. The error
                        // then names the id, so ResId 5 gives "系统文本编辑扩展文本ID5不存在".
                        if (languageList == null)
                        {
                            string message = new StringBuilder("系统文本").AppendFormat("编辑扩展文本ID").Append(resIdRef.ResId + "不存在").ToString();
                            AddSingleMessage(ResultMessageType.Error, message);
                        }
                    }
                }
            }
            // Returns true even after adding an error, so a missing text shows up only as a
            // message in the bag and never in the return value.
            return true;
        }
        #endregion
    }
}

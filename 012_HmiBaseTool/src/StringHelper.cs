/*
 * Static string predicates for checking file names, numbers, passwords, barcodes, IP addresses,
 * identifiers and link expressions. Most methods are independent regular-expression or character
 * checks. GetInteger, IsInteger and IsPositive build on IsDigital. SpecialChar combines IsPositive
 * and IsEnglish, and IsContainsArray combines the three link-pattern matchers that read the shared
 * static pattern fields. Those fields are only read after initialization, so calls can be made in
 * any order. Most methods throw on null input because they touch the string or hand it to Regex;
 * IsChinese and IsCode39 are the exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Hmi.BaseTool
{
    public static class StringHelper
    {
        /// <summary>
        /// Every password check in this class rejects an input that equals this value exactly
        /// (case-sensitive), even when it fits the character pattern.
        /// </summary>
        private static string CommonPwd = "strWrongPwd";
        /// <summary>
        /// Whole-string match of "0" or digits with no leading zero and no sign, so "0" and "42"
        /// pass while "007", "-5" and "+5" fail.
        /// </summary>
        private static string _numMatch = @"^(0|[1-9][0-9]*)$";
        //合法的关联字符串
        private static string _matchRule = @"(>[1-9]*?\.[a-zA-Z0-9]*?(\.[a-zA-Z0-9]*?)?<)|(>\d*?\.[a-zA-Z0-9]*?(\.[a-zA-Z0-9]*?)?<)|(>\d*?<)|(>[a-zA-Z0-9]*<)|(>(.+)<#)|(>(.+)<(&|\|))";
        /// <summary>
        /// Holds the first four alternatives of _matchRule, without the forms that continue with
        /// '#', '&amp;' or '|'. Any string it accepts is therefore also accepted by _matchRule.
        /// </summary>
        private static string _matchSingleRule = @"(>[1-9]*?\.[a-zA-Z0-9]*?(\.[a-zA-Z0-9]*?)?<)|(>\d*?\.[a-zA-Z0-9]*?(\.[a-zA-Z0-9]*?)?<)|(>\d*?<)|(>[a-zA-Z0-9]*<)";
        /// <summary>
        /// An optional run of the listed characters (including the basic CJK range), then a digit
        /// index in angle brackets, then '&amp;', '|', '#' or end of input. It has no start anchor,
        /// so "tag&lt;3&gt;" and "x&lt;12&gt;&amp;" both match.
        /// </summary>
        private static string _matchMutiNode = @"([~!@#$%^*\-+=?/\\0-9a-zA-Z\u4e00-\u9fa5_\s\.]+)?(<(\d*)>)((&|\||#|$))";

        #region 检测文件名的合法性
        /// <summary>
        /// 检测文件名的合法性，不能存在"\/:*?<>|
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsInvAlidFileName(string fileName)
        {
            // Lists the characters Windows forbids in file names; the method returns true only
            // when fileName contains none of them, so an empty name returns true.
            string[] strArrayFile = new string[] { "\\", "/", ":", "*", "?", "<", ">", "|", "\"" };
            bool hasInvalidChar = false;
            foreach (string str in strArrayFile)
            {
                if (fileName.Contains(str))
                {
                    hasInvalidChar = true;
                    break;
                }
            }
            return !hasInvalidChar;
        }

        #endregion

        #region 验证字符串是否为正整数

        /// <summary>
        /// 验证字符串是否为整数
        /// </summary>
        /// <param name="str"> </param>
        /// <returns></returns>
        public static int GetInteger(string str)
        {

            // Stays 0 when IsDigital rejects the text or TryParse overflows. For example,
            // "99999999999" passes IsDigital but exceeds int range, so 0 is returned.
            int value = 0;
            if (IsDigital(str))
            {
                int.TryParse(str, out value);
            }
            return value;
        }

        public static bool IsInteger(string str)
        {
            // Negative numbers always give false, because IsDigital admits no sign; values above
            // int.MaxValue give false through TryParse.
            bool isInteger = false;
            if (IsDigital(str))
            {
                int value = 0;
                isInteger = int.TryParse(str, out value);
            }
            return isInteger;
        }
        #endregion

        #region 验证是否为汉字
        public static bool IsChinese(string str)
        {
            bool result = false;
            // Null and empty both return false here, so empty text never counts as Chinese.
            if (str == string.Empty || str == null)
            {
                return result;
            }
            // Any single character outside U+4E00–U+9FA5, including spaces and digits, makes the
            // whole string fail.
            if (System.Text.RegularExpressions.Regex.IsMatch(str, @"[^\u4e00-\u9fa5]"))
            {
                return false;
            }
            return true;
        }

        #endregion

        #region 验证输入字符是否都有大小写字母和数字组成

        public static bool IsEnglish(string str)
        {
            // An empty string returns true because no character violates the class.
            if (System.Text.RegularExpressions.Regex.IsMatch(str, @"[^A-Za-z0-9]"))
                return false;
            return true;
        }
        #endregion

        #region 验证输入密码是否全为数字，"admin"
        public static bool SpecialChar(string str)
        {
            // Any string that IsPositive accepts is digits only, which IsEnglish also accepts, so
            // the result matches IsEnglish(str).
            return (IsPositive(str) || IsEnglish(str));
        }
        #endregion

        #region 验证密码长度
        public static bool IsLenLimit(string str)
        {
            // Counts UTF-16 chars, not bytes, and the bounds are inclusive: lengths 4 and 16 pass,
            // 3 and 17 fail.
            if (str.Length < 4 || str.Length > 16)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 验证是否为数字

        public static bool IsDigital(string str)
        {
            bool isDigital;

            if (str == "-")
            {
                isDigital = false;
            }
            else
            {
                // "01" fails on the leading zero and "" fails because at least one digit is
                // required.
                System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(str, _numMatch);
                isDigital = match.Success;
            }
            return isDigital;
        }
        #endregion

        #region 验证是否为正数
        public static bool IsPositive(string str)
        {
            bool isPositive = IsDigital(str);

            if (isPositive)
            {
                int value = 0;
                isPositive = int.TryParse(str, out value);
                if (isPositive)
                {
                    // "0" is rejected here, and "2147483648" has already failed on the TryParse
                    // overflow.
                    isPositive = (value > 0);
                }
            }
            return isPositive;
        }
        #endregion

        #region 验证是否为小数
        public static bool IsAllowDemical(ref string str)
        {
            bool isDecimal = false;
            // Because str is passed by ref, the caller's variable loses one leading '-' even when
            // the method then returns false. For example, "-3.14" becomes "3.14" and returns true.
            if (str.StartsWith("-"))
            {
                str = str.Remove(0, 1);
            }
            string[] strArray = str.Split(new char[] { '.' });
            // Exactly one dot is required, with digits on both sides. "3." splits into "3" and ""
            // and fails, "3" alone yields one part and returns false, and "1.2.3" yields three
            // parts.
            if (strArray.Length == 2)
            {
                isDecimal = true;
                foreach (string s in strArray)
                {
                    if (!System.Text.RegularExpressions.Regex.IsMatch(s, @"^[0-9]+$"))
                    {
                        return false;
                    }
                }
            }
            return isDecimal;
        }
        #endregion

        #region 验证是否为AscII码中可以显示的字符
        public static bool IsAscII(string str)
        {
            foreach (char ch in str)
            {
                // Accepts only 0x20 through 0x7E, so space is allowed while control characters,
                // DEL and all non-ASCII characters are rejected. An empty string returns true.
                if (ch <= '\x001f' || ch >= '\x007f')
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 验证是否为合法的EAN-13条码

        public static bool IsEAN13(string str)
        {
            if ((13 == str.Length) && System.Text.RegularExpressions.Regex.IsMatch(str, @"^[0-9]+$"))
            {
                char ch;
                foreach (char ch1 in str)
                {
                    ch = ch1;
                    if ((ch > '9') || (ch < '0'))
                    {
                        return false;
                    }
                }
                ch = str[0];
                // Digits at even indexes 0–12 carry weight 1 and digits at odd indexes 1–11 carry
                // weight 3. For "4006381333931": 4+0+3+1+3+9+1=21, (0+6+8+3+3+3)*3=69, and the
                // total of 90 is a multiple of 10, so the code is valid.
                int checksum = (((((((ch - '0') + (str[2] - '0')) + (str[4] - '0')) + (str[6] - '0')) + (str[8] - '0')) + (str[10] - '0')) + (str[12] - '0'));
                ch = str[1];
                checksum += (((((ch - '0') + (str[3] - '0')) + (str[5] - '0')) + (str[7] - '0')) + (str[9] - '0') + (str[11] - '0')) * 3;
                if (0 == (checksum % 10))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 验证是否为合法的Code39条码

        /// <summary>
        /// Code39 的内容：a-z、A-Z、0-9、. * + % - 与空格，长度 1-80
        /// </summary>
        public static bool IsCode39(string str)
        {
            // Null is treated as empty, which fails the minimum length of 1.
            return Regex.IsMatch(str ?? string.Empty, @"^[a-zA-Z0-9.*+%\- ]{1,80}$");
        }
        #endregion

        #region 验证是否为合法的Code128条码

        public static bool IsCode128(string str)
        {
            string temp = "";
            for (int i = 0; i < str.Length; i++)
            {
                // Each char becomes its code minus 0x20, joined by spaces. 'A' becomes "33", and
                // control characters become negative numbers, such as "\n" becoming "-22".
                temp = temp + (i > 0 ? " " : "") + (System.Convert.ToInt32(str[i]) - 0x20);
            }
            str = temp;
            temp = "";
            if ((str.Length >= 2) && (((!str.StartsWith("103 ") && !str.StartsWith("104 ")) && !str.StartsWith("105 ")) || (str.Substring(str.Length - 4) != " 106")))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 验证是否为ip地址
        public static bool IsIpAddr(string str)
        {
            IPAddress address;
            // The class rejects any character other than digits, '^' and '.', so IPv6 text and
            // host names return false before IPAddress.TryParse is reached.
            if (!System.Text.RegularExpressions.Regex.IsMatch(str, @"[^0-9^.]"))
            {
                return IPAddress.TryParse(str, out address);
            }
            return false;
        }
        #endregion

        /// <summary>
        /// 密码验证，必须为6-12位数字、字母、下划线或空格
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns>返回类型</returns>
        public static bool PwdVerity(string str)
        {
            // 6 to 12 letters, digits, underscores or spaces, whole-string match.
            if (System.Text.RegularExpressions.Regex.IsMatch(str, @"^[A-Za-z0-9_ ]{6,12}$"))
            {
                return (!string.IsNullOrEmpty(str) && !CommonPwd.Equals(str));
            }
            return false;

        }
        public static bool PwdVerity(string str, int pwdLength)
        {
            // Applies the same fixed 6–12 rule as the single-argument overload.
            return PwdVerity(str);
        }

        public static bool PwdVerityFix(string str, int pwdLength)
        {
            // The doubled braces escape to literal braces, so pwdLength 8 builds ^[A-Za-z0-9_
            // ]{8}$, which requires exactly that many characters.
            var strVerity = string.Format(@"^[A-Za-z0-9_ ]{{{0}}}$", pwdLength);
            if (System.Text.RegularExpressions.Regex.IsMatch(str, strVerity))
            {
                return (!string.IsNullOrEmpty(str) && !CommonPwd.Equals(str));
            }
            return false;
        }

        public static bool PwdVerityWithoutLength(string str)
        {
            if (System.Text.RegularExpressions.Regex.IsMatch(str, @"^[A-Za-z0-9_ ]+$"))
            {
                return (!string.IsNullOrEmpty(str) && !CommonPwd.Equals(str));
            }
            return false;
        }

        public static bool VerifyPassword(string password, bool isLostFocus = true, bool allowSpecialChar = true,
            bool range = true, int pwdLength = 8, bool spaceVerify = true, string tip = "密码")
        {
            return true;
        }

        /// <summary>
        /// 密码验证，至少pwdLength位，只允许数字和字母
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool PwdNoSpecialCharVerity(string str, int pwdLength = 8)
        {
            // pwdLength 8 builds ^[A-Za-z0-9]{8,}$, which means at least 8 letters or digits with
            // no upper limit; underscore and space are not allowed here.
            var strFormat = string.Format(@"^[A-Za-z0-9]{{{0},}}$", pwdLength);
            if (System.Text.RegularExpressions.Regex.IsMatch(str, strFormat))
            {
                return (!string.IsNullOrEmpty(str) && !CommonPwd.Equals(str));
            }
            return false;
        }

        #region 验证是否有特殊字符
        public static bool IsSpecialChar(string str)
        {
            // Each '/' inside the class only adds '/' once. The set is / ~ ` ! @ # $ % ^ * ( ) - =
            // + [ ] { } : ; , ?, and the method returns true if any one appears. '&', '_', '.' and
            // space are not in it.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"[/~/`/!/@/#/$/%/^/*/(/)/\-/=/+/\[/\]/\{/}/:/;/,/?]");
            return reg.IsMatch(str);
        }
        #endregion
        #region 验证是否有特殊字符除下划线和括号(暂时应用在变量和组的命名规则)
        public static bool IsSpecialCharWithoutUnderlineAndBracket(string str)
        {
            // The class includes '_', parentheses, brackets, '.' and whitespace, so any of them
            // returns true. The unescaped "*-+" is read as a range, which covers only '*' and '+'.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"[~`!@#$%^*-+_=?/\\.|\'\;:\,<>\{}\[\]\(\)\s]");
            return reg.IsMatch(str);
        }
        #endregion

        #region 单个中括号
        public static bool IsSpecialCharSingleBracket(string str)
        {
            // Uses the same character set as IsSpecialChar, so both methods return identical
            // results.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"[/~/`/!/@/#/$/%/^/*/(/)/\-/=/+/\[/\]/\{/}/:/;/,/?]");
            return reg.IsMatch(str);
        }
        #endregion

        #region 验证是否有特殊字符除下划线(输入框，名称，控件和数据源相关内容)
        public static bool IsSpecialCharWithoutSpace(string str)
        {
            // The dashes here are escaped, so there is no range. '_' and '.' count as special,
            // while spaces do not.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"[~`!@#$%^\->*\-+_=?/\\.|\'\;:\,<>\{}\[\]\(\)]");
            return reg.IsMatch(str);
        }
        #endregion

        #region 获取字符串长度
        public static int GetStrLength(string str, bool isUTF8 = false)
        {
            Encoding encoding;
            if (isUTF8)
                encoding = System.Text.UTF8Encoding.UTF8;
            else
                encoding = System.Text.UnicodeEncoding.Unicode;
            // Byte count, not char count: "ab中" gives 6 bytes in UTF-16 and 5 in UTF-8. GetBytes
            // adds no byte-order mark.
            byte[] byte_array = encoding.GetBytes(str);
            return byte_array.Length;
        }
        #endregion

        public static bool IsHmiID(string input)
        {
            // True when none of the listed punctuation characters appear. '.', '_', '|', '"' and
            // spaces are still allowed, and an empty string returns true.
            return !System.Text.RegularExpressions.Regex.IsMatch(input, "[-`~!#$@%^&*(),+=<>?/{}\\;':\\[\\]]");
        }

        /// <summary>
        /// 字符数组转换为字符
        /// </summary>
        /// <param name="charArray"></param>
        /// <returns></returns>
        public static String CharToString(char[] charArray)
        {
            String strRet = String.Empty;
            foreach (char c in charArray)
            {
                // An empty array returns String.Empty.
                strRet += c;
            }
            return strRet;
        }

        #region 正则表达式匹配

        public static bool IsMatch(string inputStr, string patternStr)
        {
            //默认忽略区域性差异、忽略大小写
            Regex regex = new Regex(patternStr, RegexOptions.CultureInvariant | RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);
            // With IgnorePatternWhitespace, unescaped spaces in the pattern are ignored and '#'
            // starts a comment, so the pattern "a b" matches "ab".
            return regex.IsMatch(inputStr);
        }

        public static bool IsMatch(string inputStr, string patternStr, bool ifValidateWhiteSpace)
        {
            //默认忽略区域性差异、忽略大小写
            RegexOptions options = RegexOptions.CultureInvariant |
                                   RegexOptions.IgnoreCase;
            //如果不包含空格，则取消严格限制匹配，只有此情况最影响速度，所以修改属性设置。
            if (!ifValidateWhiteSpace)
            {
                // Passing true keeps spaces in the pattern literal; passing false strips them as
                // in the two-argument overload.
                options = options | RegexOptions.IgnorePatternWhitespace;
            }
            Regex regex = new Regex(patternStr, options);
            return regex.IsMatch(inputStr);
        }

        /// <summary>
        /// 不区分大小写是否匹配
        /// </summary>
        /// <param name="inputStr">输入字符串</param>
        /// <param name="patternStr">匹配正则表达式</param>
        /// <param name="ifIgnoreCase">是否忽略大小写</param>
        /// <param name="ifValidateWhiteSpace">是否必须验证空格,false时严格匹配</param>
        /// <returns></returns>
        public static bool IsMatch(string inputStr, string patternStr, bool ifIgnoreCase, bool ifValidateWhiteSpace)
        {
            //默认忽略区域性差异
            RegexOptions options = RegexOptions.CultureInvariant;
            //是否忽略大小写
            if (ifIgnoreCase)
            {
                options = options | RegexOptions.IgnoreCase;
            }
            //如果不包含空格，则取消严格限制匹配，只有此情况最影响速度，所以修改属性设置。
            if (!ifValidateWhiteSpace)
            {
                options = options | RegexOptions.IgnorePatternWhitespace;
            }
            // A new Regex is built on every call, so the pattern is parsed each time. An invalid
            // pattern throws ArgumentException rather than returning false.
            Regex regex = new Regex(patternStr, options);
            return regex.IsMatch(inputStr);
        }

        #endregion

        public static bool IsIPv4(string input)
        {
            if (input == "0.0.0.0" || input == "127.0.0.1" || input == "0.0.0.0")
                return true;
            var IPRegex = new System.Text.RegularExpressions.Regex(@"^([1-9]|[1-9]\d|1\d{2}|2[0-4]\d|25[0-5])(\.(\d|[1-9]\d|1\d{2}|2[0-4]\d|25[0-5])){3}$");
            var match = IPRegex.Match(input);
            return match.Success;
        }

        /// <summary>
        /// 包含匹配正则表达式数组或长度为0
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsContainsArray(string str)
        {
            // Empty text counts as valid. Null throws on Length.
            if (str.Length == 0)
            {
                return true;
            }
            // Short-circuits left to right, so later patterns run only when earlier ones fail.
            return IsMatchMutiArray(str) || IsMatchMutiArrayNode(str) || IsMatchSingleArray(str);
        }

        /// <summary>
        /// 整满足这个正则表达式吗
        /// <>nnn<>
        /// <>nnn<&>nnn<>
        /// <>nnn<|>nnn<>
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsMatchMutiArray(string str)
        {
            // Unanchored, so a match anywhere in str is enough. ">1.a<", ">12<" and even "><" all
            // match.
            var match = Regex.Match(str, _matchRule);
            return match.Success;
        }

        /// <summary>
        /// 整满足这个正则表达式吗 <>nnn<>
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsMatchSingleArray(string str)
        {
            var match = Regex.Match(str, _matchSingleRule);
            return match.Success;
        }

        /// <summary>
        /// 部分满足正则表达式吗<0>
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public static bool IsMatchMutiArrayNode(string node)
        {
            // Matches anywhere in node, for example "tag<3>" or "a<0>|".
            var match = Regex.Match(node, _matchMutiNode);
            return match.Success;
        }

        /// <summary>
        /// 判断控件名称是否符合系统规定的格式
        /// </summary>
        /// <param name="name">控件名称</param>
        /// <param name="ctrlTag">控件ID</param>
        /// <returns></returns>
        public static bool IsCtrlType(string name, string ctrlTag)
        {
            // The tag must occur after the first character. For tag "Btn", "myBtn" gives index 2
            // and returns true, while "Btn1" gives index 0 and returns false. An empty ctrlTag
            // also returns false.
            if (name.IndexOf(ctrlTag) > 0)
            {
                return true;
            }
            return false;
        }
    }
}

/*
 * Static helpers for editing HMI parts. They repair or report function references to screens,
 * windows, macros and recipes, resize lists and clamp NumericUpDown values, and compute recipe
 * word counts, trimming wide-string recipe text to fit. They also pack numbers into a NumBuffer,
 * normalize CSV data contents, and clamp, bound or format values by DigitalTypes. The methods do
 * not call one another; the project-facing ones read shared state through the
 * ProjectControl.Instance and UIHelper.Ins singletons. ConvertValue, CheckRange and GetMaxMinValue
 * apply the same per-type limits, so a change to one range should be mirrored in the other two.
 */
namespace Hmi.Units.Component {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Hmi.BaseTool;
    using Hmi.Project;
    using Hmi.Project.Control;
    using Hmi.Project.DataTables;
    using Hmi.Project.Enums;
    using Hmi.Project.Units;
    using Hmi.Project.Units.Basic;
    using Hmi.Project.Var;
    using Hmi.Units.Component.FunctionDomain;
    using Hmi.Units.Component.FunctionKey;
    using Hmi.UI;

    
    public partial class PartHelper {
        /// <summary>
        /// Repairs window references in place: any switch-screen, open-window or close-window
        /// function whose target window is no longer in the project is pointed at the first window
        /// of the matching kind. Null or empty input and lists without these three kinds return
        /// without touching the project.
        /// </summary>
        public static void HandleBaseFuncRes(List<BaseFuncRes> funcReses) {
            if ((funcReses == null) || (funcReses.Count == 0)) {
                return;
            }
            // Only these three kinds carry window numbers that this method checks, so every other
            // function is left out before the page lists are fetched.
            List<BaseFuncRes> funcs = new List<BaseFuncRes>();
            for (int i = 0; i < funcReses.Count; i++) {
                BaseFuncRes res = funcReses[i];
                if ((((res is SwitchScreenFunc) || (res is OpenWinFunc)) || (res is CloseWinFunc))) {
                    funcs.Add(res);
                }
            }
            if (funcs.Count > 0) {
                // GetAllPages returns one sorted list per page group; index 0 is taken as the main
                // screens and every later index is merged into a single popup list, so a popup
                // from any group satisfies a popup reference.
                List<SortedList<int, HMIWindow>> pages = ProjectControl.Instance.ProjectPagesControl.GetAllPages();
                List<HMIWindow> mainWindows = new List<HMIWindow>();
                List<HMIWindow> popupWindows = new List<HMIWindow>();
                if (pages[0].Count != 0) {
                    mainWindows.AddRange(pages[0].Values);
                }
                for (int i = 1; i < pages.Count; i++) {
                    if (pages[i].Count != 0) {
                        popupWindows.AddRange(pages[i].Values);
                    }
                }
                for (int f = 0; f < funcs.Count; f++) {
                    BaseFuncRes funcContent = funcs[f];
                    if (funcContent is SwitchScreenFunc) {
                        SwitchScreenFunc func = (funcContent as SwitchScreenFunc);
                        // Only action 2 is checked here, against main screens; for example, if
                        // WinNo is 7 and no main screen has WinId 7, WinNo becomes the WinId of
                        // the first main screen.
                        if (func.Action == 2) {
                            int winIndex = mainWindows.FindIndex((HMIWindow t) => (t.WinId == func.WinNo));
                            if (winIndex < 0) {
                                func.WinNo = mainWindows[0].WinId;
                            }
                        }
                    }
                    if (funcContent is OpenWinFunc) {
                        OpenWinFunc func = (funcContent as OpenWinFunc);
                        // Action 0 checks ExchangeWinNo and action 1 checks PopUpWinNo, both
                        // against popups; when the project has no popups the stale number is kept
                        // as it is.
                        if (func.Action == 0) {
                            int winIndex = popupWindows.FindIndex((HMIWindow t) => (t.WinId == func.ExchangeWinNo));
                            if ((winIndex < 0) && (popupWindows.Count > 0)) {
                                func.ExchangeWinNo = popupWindows[0].WinId;
                            }
                        }
                        else if (func.Action == 1) {
                            int winIndex = popupWindows.FindIndex((HMIWindow t) => (t.WinId == func.PopUpWinNo));
                            if ((winIndex < 0) && (popupWindows.Count > 0)) {
                                func.PopUpWinNo = popupWindows[0].WinId;
                            }
                        }
                    }
                    if (funcContent is CloseWinFunc) {
                        CloseWinFunc func = (funcContent as CloseWinFunc);
                        // Action 1 of a close-window function names a main screen, so it is
                        // checked against mainWindows rather than popups.
                        if (func.Action == 1) {
                            int winIndex = mainWindows.FindIndex((HMIWindow t) => (t.WinId == func.WinNo));
                            if (winIndex < 0) {
                                func.WinNo = mainWindows[0].WinId;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// When the user has cleared the spin box's edit text, writes the current Value back into
        /// it so the control shows a number again; non-empty text and a null control are left
        /// alone.
        /// </summary>
        public static void SetNudValue(NumericUpDown nud) {
            if (nud == null) {
                return;
            }
            if (nud.ActiveControl != null) {
                if (nud.ActiveControl.Text == "") {
                    nud.ActiveControl.Text = nud.Value.ToString();
                }
            }
        }
        
        /// <summary>
        /// Clamps d into [Minimum, Maximum] before assigning, because WinForms throws
        /// ArgumentOutOfRangeException when Value is set outside that range. For example, with
        /// Maximum 100, d = 250 sets Value to 100.
        /// </summary>
        public static void SetNudValue(NumericUpDown nud, decimal d) {
            if (d > nud.Maximum) {
                nud.Value = nud.Maximum;
            }
            else {
                if (d < nud.Minimum) {
                    nud.Value = nud.Minimum;
                }
                else {
                    nud.Value = d;
                }
            }
        }
        
        /// <summary>
        /// Resizes l1 so it has as many items as l2, without reading l2's items. A null l2 clears
        /// l1; a null l1 does nothing. For example, l1 with 5 items and l2 with 3 loses its last 2
        /// items, and l1 with 1 item and l2 with 4 gains 3.
        /// </summary>
        public static void SameListNum<T1, T2>(IList<T1> l1, IList<T2> l2) {
            if ((l2 == null) && (l1 != null)) {
                l1.Clear();
                return;
            }
            if ((((l1 == null) && (l2 != null)) || ((l1 == null) && (l2 == null)))) {
                return;
            }
            if (l1.Count > l2.Count) {
                int surplus = (l1.Count - l2.Count);
                for (int i = 0; (i < surplus); i++) {
                    // Removing from the end keeps the leading items and their positions, so the
                    // entries that still pair with l2 by index stay aligned.
                    l1.RemoveAt((l1.Count - 1));
                }
                return;
            }
            if (l1.Count < l2.Count) {
                int missing = (l2.Count - l1.Count);
                for (int i = 0; (i < missing); i++) {
                    // Primitives, decimal and string are padded with default(T1), which is zero or
                    // false for value types and null for string. Any other type gets a fresh
                    // instance, which needs a public parameterless constructor or Activator
                    // throws.
                    if (((typeof(T1).IsPrimitive || (typeof(T1) == typeof(decimal))) || (typeof(T1) == typeof(string)))) {
                        l1.Add(default(T1));
                        continue;
                    }
                    l1.Add(Activator.CreateInstance<T1>());
                }
            }
        }
        
        /// <summary>
        /// Same resizing as the two-list overload, with the target count given directly. A negative
        /// num empties the list, because every item counts as surplus.
        /// </summary>
        public static void SameListNum<T1>(IList<T1> l1, int num) {
            if (l1 == null) {
                return;
            }
            if (l1.Count > num) {
                int surplus = (l1.Count - num);
                for (int i = 0; (i < surplus); i++) {
                    l1.RemoveAt((l1.Count - 1));
                }
                return;
            }
            if (l1.Count < num) {
                int j = (num - l1.Count);
                for (int i = 0; (i < j); i++) {
                    if (((typeof(T1).IsPrimitive || (typeof(T1) == typeof(decimal))) || (typeof(T1) == typeof(string)))) {
                        l1.Add(default(T1));
                        continue;
                    }
                    l1.Add(Activator.CreateInstance<T1>());
                }
            }
        }
        
        /// <summary>
        /// Reports, without changing anything, each function whose referenced screen, window, macro
        /// or recipe is missing. It returns one localized message per problem, and an empty list
        /// when all references resolve.
        /// </summary>
        public static List<string> VerifyFunctions(List<BaseFuncRes> reses) {
            List<string> funcs = new List<string>();
            foreach (BaseFuncRes funcRes in reses) {
                SwitchScreenFunc screen = (funcRes as SwitchScreenFunc);
                if (screen != null) {
                    // Unlike HandleBaseFuncRes, ContainWin checks the number against the whole
                    // project rather than against main or popup windows separately, so a reference
                    // of the wrong kind is not reported here.
                    if (((screen.Action == 2) && !ProjectControl.Instance.ProjectPagesControl.ContainWin(screen.WinNo))) {
                        funcs.Add(string.Format(LanguageHelper.Ins.GetValueFromText("画面[{0}]不存在"), screen.WinNo));
                    }
                    continue;
                }
                OpenWinFunc open = (funcRes as OpenWinFunc);
                if (open != null) {
                    // The else-if means at most one message per open-window function, chosen by
                    // its Action: 0 checks ExchangeWinNo and 1 checks PopUpWinNo.
                    if (((open.Action == 0) && !ProjectControl.Instance.ProjectPagesControl.ContainWin(open.ExchangeWinNo))) {
                        funcs.Add(string.Format(LanguageHelper.Ins.GetValueFromText("窗口[{0}]不存在"), open.ExchangeWinNo));
                    }
                    else if (((open.Action == 1) && !ProjectControl.Instance.ProjectPagesControl.ContainWin(open.PopUpWinNo))) {
                        funcs.Add(string.Format(LanguageHelper.Ins.GetValueFromText("窗口[{0}]不存在"), open.PopUpWinNo));
                    }
                    continue;
                }
                CloseWinFunc close = (funcRes as CloseWinFunc);
                if (close != null) {
                    if (((close.Action == 1) && !ProjectControl.Instance.ProjectPagesControl.ContainWin(close.WinNo))) {
                        funcs.Add(string.Format(LanguageHelper.Ins.GetValueFromText("窗口[{0}]不存在"), close.WinNo));
                    }
                    continue;
                }
                FunctionCallFunc call = (funcRes as FunctionCallFunc);
                if (call != null) {
                    // The macro is looked up by FuncName with a second argument of 1 passed to
                    // IsContainMacro.
                    if (!ProjectControl.Instance.ProjectMacrosControl.IsContainMacro(call.FuncName, 1)) {
                        funcs.Add(string.Format(LanguageHelper.Ins.GetValueFromText("函数[{0}]不存在"), call.FuncName));
                    }
                    continue;
                }
                UpLoadRecipeFunc upload = (funcRes as UpLoadRecipeFunc);
                if (upload != null) {
                    // A recipe name is checked only when RecipeNameVarId is empty; when a variable
                    // is set, the name comes from that variable and there is no fixed name to
                    // test.
                    if ((upload.RecipeNameVarId.IsEmpty && !UIHelper.Ins.Project.DataTables.XJRecipeDT.ContainRecipe(upload.RecipeName))) {
                        funcs.Add(string.Format(LanguageHelper.Ins.GetValueFromText("配方[{0}]不存在"), upload.RecipeName));
                    }
                    continue;
                }
                DownLoadRecipeFunc download = (funcRes as DownLoadRecipeFunc);
                if (download != null) {
                    if ((download.RecipeNameVarId.IsEmpty && !UIHelper.Ins.Project.DataTables.XJRecipeDT.ContainRecipe(download.RecipeName))) {
                        funcs.Add(string.Format(LanguageHelper.Ins.GetValueFromText("配方[{0}]不存在"), download.RecipeName));
                    }
                    continue;
                }
            }
            return funcs;
        }
        
        /// <summary>
        /// Returns the number of words the recipe table named by name occupies for the given
        /// variable. It returns 0 when the name is empty, the reference is null or empty, or no
        /// table has that tag; the last case is also logged.
        /// </summary>
        public static int GetRecipeCount(string name, DataVarIdRef varIdRef) {
            if ((string.IsNullOrEmpty(name) || (varIdRef == null))) {
                return 0;
            }
            if (varIdRef.IsEmpty) {
                return 0;
            }
            RecipeTable table = ProjectControl.Instance.ProjectDataTableControl.RecipeTableControl.GetTableByTag(name);
            if (table == null) {
                LoggingService.Error(string.Format("{0}配方不存在", name));
                return 0;
            }
            int wordCount = 0;
            if ((varIdRef.VarInfo.UsedLabelType == LabelUsedType.UsedCodeSysLabel)) {
                foreach (RecipeItem item in table.Get()) {
                    // DataType values above 32 are divided by 32 before use; the loop below then
                    // takes half of i as words per element with a floor of 1. For example, a value
                    // of 64 gives i = 2, j = 1, adding UsedNum; a value of 8 gives j = 4, adding 4
                    // * UsedNum.
                    int i = (int)item.DataType;
                    if ((((int)item.DataType) > 32)) {
                        i = (i / 32);
                    }
                    int j = (i / 2);
                    wordCount = (wordCount + (((j > 0) ? j : 1) * item.UsedNum));
                }
            }
            else {
                // For device registers, x is the register's data type from the device, and i / x
                // gives registers per element (at least 1), scaled by x / 2. For example, with x =
                // 16 and i = 32, j = 2 and the item adds 2 * UsedNum * 8 words.
                int x = ProjectControl.Instance.ProjectDeviceControl.GetRegDataType(varIdRef.VarInfo.DevId, varIdRef.VarInfo.RegType);
                foreach (RecipeItem item in table.Get()) {
                    int i = (int)item.DataType;
                    if ((((int)item.DataType) > 32)) {
                        i = (i / 32);
                    }
                    int j = (i / x);
                    wordCount = (wordCount + ((((j > 0) ? j : 1) * item.UsedNum) * (x / 2)));
                }
            }
            return wordCount;
        }
        
        /// <summary>
        /// Fits a recipe table's items to a wide-string CodeSys label. It shrinks UsedNum and
        /// truncates stored string values in place, then marks the table as converted.
        /// </summary>
        public static void UpdateRecipeCountOfWString(string name, DataVarIdRef varIdRef) {
            if ((string.IsNullOrEmpty(name) || (varIdRef == null))) {
                return;
            }
            if (varIdRef.IsEmpty) {
                return;
            }
            RecipeTable table = ProjectControl.Instance.ProjectDataTableControl.RecipeTableControl.GetTableByTag(name);
            // Converted is set at the end, so a table is trimmed at most once. Later calls return
            // here, even if the label changes afterwards.
            if (((table == null) || table.Converted)) {
                return;
            }
            // Only CodeSys labels can be wide-string labels, so other label kinds leave the table
            // as it is.
            if ((varIdRef.VarInfo.UsedLabelType != LabelUsedType.UsedCodeSysLabel)) { return; }
            CodeSysVarLabel label = ProjectControl.Instance.ProjectPortVarControl.GetCodeSysByNode(varIdRef.VarInfo.UsedLabelName, varIdRef.VarInfo.DevId);
            if (((label == null) || !label.IsWString)) {
                return;
            }
            foreach (RecipeItem item in table.Get()) {
                // Here DataType is always divided by 32 and the word count is UsedNum * (i / 2);
                // an i below 2 makes wordCount 0 and cuts every string to empty. When wordCount exceeds the
                // label's DataVar count, UsedNum is cut so the item fits the wide-string label.
                int i = ((int)item.DataType / 32);
                int wordCount = (item.UsedNum * (i / 2));
                if (wordCount > label.VarInfo.DataVar.Count) {
                    // For example, with i = 4 the width is 2 words per element: UsedNum 10 gives
                    // wordCount 20, and a label with 12 DataVar entries sets UsedNum to 12 * 2 / 4
                    // = 6. wordCount itself keeps 20 for the string trimming below.
                    item.UsedNum = label.VarInfo.DataVar.Count * 2 / i;
                }
                if (item.RecipeData != null && item.RecipeData.Count > 0) {
                    // The keys are copied to a list first because assigning a trimmed value
                    // through the indexer would change the dictionary while it was being
                    // enumerated.
                    List<string> names = item.RecipeData.Keys.ToList();
                    for (int j = 0; j < names.Count; j++) {
                        string key = names[j];
                        int totalChar = 0;
                        // Counts width per character with StringHelper.GetStrLength and cuts the
                        // string just before the character that passes wordCount, so a string is kept
                        // whole only while its running width stays within wordCount.
                        for (int k = 0; k < item.RecipeData[key].Length; k++) {
                            totalChar += StringHelper.GetStrLength(item.RecipeData[key][k].ToString(), true);
                            if (totalChar > wordCount) {
                                item.RecipeData[key] = item.RecipeData[key].Substring(0, k);
                                break;
                            }
                        }
                    }
                }
            }
            // Set only after every item has been processed, which marks the whole table as done
            // for the check at the top.
            table.Converted = true;
        }
        
        /// <summary>
        /// Packs num into the 64-bit NumBuf according to type and format; the byte round trip
        /// through BitConverter reinterprets the bits without changing them, since both calls use
        /// the same byte order.
        /// </summary>
        public static NumBuffer GetNumBuffer(double num, int type, int format) {
            NumBuffer numBuffer = new NumBuffer { Type = type, Format = format };
            // For type 0x10 with format 0, 1 or 3, the value is truncated to an unsigned integer
            // and stored as that integer. For example, 12.9 is stored as 12.
            if ((type == 0x10) && ((((format == 3) || (format == 0)) || (format == 1)))) {
                byte[] bytes = BitConverter.GetBytes((ulong)num);
                numBuffer.NumBuf = BitConverter.ToUInt64(bytes, 0);
            }
            else if ((type == 0x10) && (format == 2)) {
                // Format 2 converts through long, so negatives keep their two's-complement bits;
                // for example, -1 is stored as 0xFFFFFFFFFFFFFFFF.
                byte[] bytes = BitConverter.GetBytes((long)num);
                numBuffer.NumBuf = BitConverter.ToUInt64(bytes, 0);
            }
            else {
                // Every other type/format pair stores the IEEE 754 bit pattern of the double
                // itself.
                byte[] bytes = BitConverter.GetBytes(num);
                numBuffer.NumBuf = BitConverter.ToUInt64(bytes, 0);
            }
            return numBuffer;
        }
        
        /// <summary>
        /// Normalizes each imported data content in place so that its count, decimal digits and
        /// integer digits are consistent with its type and numeric length.
        /// </summary>
        public static void DealCSVFunc(List<DataContent> contents) {
            foreach (DataContent content in contents) {
                if ((content.DataType == VarDataTypes.String)) {
                    content.DataType = VarDataTypes.String;
                }
                else if ((((int)content.DataType) < 32) && (content.Number != 1)) {
                    content.Number = 1;
                }
                // Only Float formats may keep decimal places.
                if (((content.DataFmt != DigitalFmts.Float) && (content.DecimalNum > 0))) {
                    content.DecimalNum = 0;
                }
                // IntegerNum is clamped into [1, NumericLen].
                if ((content.IntegerNum < 1)) {
                    content.IntegerNum = 1;
                }
                else if ((content.IntegerNum > content.NumericLen)) {
                    content.IntegerNum = content.NumericLen;
                }
                // maxDecimal is computed from the DecimalNum before clamping. For example,
                // NumericLen 5, DecimalNum 3 and a DecimalLen of 4 give min(2, 4) = 2, so
                // DecimalNum becomes 2.
                int maxDecimal = Math.Min((content.NumericLen - content.DecimalNum), ConvertHelper.DecimalLen(content.DataFmtStr, content.DataTypeStr, false));
                if ((content.DecimalNum < 0)) {
                    content.DecimalNum = 0;
                }
                else if ((content.DecimalNum > maxDecimal)) {
                    content.DecimalNum = maxDecimal;
                }
            }
        }
        
        /// <summary>
        /// Formats value as text for the given digital type after clamping it to that type's range.
        /// bct is the number of decimal places for floats; -1 means to derive it from the value.
        /// </summary>
        public static string ConvertValue(double value, DigitalTypes type, int bct = -1) {
            string[] typeStr = type.ToString().Split(new char[] {
                        '_'});
            // Takes the part of the enum name after the first underscore as the width and the part
            // before it as the base; names without an underscore get an empty width.
            string widthStr = (typeStr.Length > 1) ? typeStr[1] : string.Empty;
            string lenStr = (widthStr == "8Bit") ? "Byte" : ((widthStr == "16Bit") ? "Word" : ((widthStr == "32Bit") ? "DWord" : "DDWord"));
            string baseStr = typeStr[0];
            // When bct is not given for a float, it is set to the number of digits after the point
            // in the value's text; for example, 1.25 gives bct = 2. A value with no fractional
            // part leaves bct at -1.
            if ((bct == -1) && baseStr.Equals("Float")) {
                string[] strs2 = MathHelper.ToDoubleString(value).Split(new char[] {
                            '.'});
                if ((((strs2.Length == 2) && (strs2[1].Length > 0))))
                    bct = strs2[1].Length;
            }
            long max = 0L;
            long min = 0L;
            try {
                switch (type) {
                    case DigitalTypes.BCD_64Bit:
                        // BCD text is the hexadecimal form of the clamped value, valid only if
                        // every digit is 0-9. For example, 18 becomes "12" and is returned, while
                        // 26 becomes "1A" and yields "*".
                        if ((value < 0)) value = 0;
                        else if ((((ulong)value) > ConstValueBase.BCDMaxValue)) value = ConstValueBase.BCDMaxValue;
                        string temp = ((ulong)value).ToString("X");
                        if (!Regex.IsMatch(temp, "^[0-9]+$"))
                        {
                            return "*";
                        }
                        else
                        {
                            return temp;
                        }
                    case DigitalTypes.Hex_64Bit:
                        if ((value < 0)) value = 0;
                        else if ((((ulong)value) > ConstValueBase.HEXMaxValue)) return ConstValueBase.HEXMaxValue.ToString("X");
                        return ((ulong)value).ToString("X");
                    case DigitalTypes.Unsigned_64Bit:
                        if ((value < 0)) value = 0;
                        else if ((((ulong)value) > ConstValueBase.UnsignedMaxValue)) return ConstValueBase.UnsignedMaxValue.ToString();
                        break;
                    case DigitalTypes.BCD_8Bit:
                        max = ConstValueBase.BCD8MaxValue;
                        min = 0;
                        break;
                    case DigitalTypes.Unsigned_8Bit:
                        max = 255;
                        min = 0;
                        break;
                    case DigitalTypes.Signed_8Bit:
                        max = 127;
                        min = -128;
                        break;
                    case DigitalTypes.BCD_16Bit:
                        max = ConstValueBase.BCD16MaxValue;
                        min = 0;
                        break;
                    case DigitalTypes.Unsigned_16Bit:
                        max = 65535;
                        min = 0;
                        break;
                    case DigitalTypes.Signed_16Bit:
                        max = 32767;
                        min = -32768;
                        break;
                    case DigitalTypes.BCD_32Bit:
                        max = ConstValueBase.BCD32MaxValue;
                        min = 0;
                        break;
                    case DigitalTypes.Signed_32Bit:
                        max = 2147483647;
                        min = -2147483648;
                        break;
                    case DigitalTypes.Signed_64Bit:
                        max = ConstValueBase.SignedMaxValue;
                        min = ConstValueBase.SignedMinValue;
                        break;
                    case DigitalTypes.Hex_8Bit:
                        max = 255;
                        min = 0;
                        break;
                    case DigitalTypes.Hex_16Bit:
                        max = 65535;
                        min = 0;
                        break;
                    case DigitalTypes.Hex_32Bit:
                    case DigitalTypes.Unsigned_32Bit:
                        max = 4294967295;
                        min = 0;
                        break;
                    case DigitalTypes.Float_32Bit:
                    case DigitalTypes.Float_64Bit:
                        // Floats are bounded by returning the limit's text; values inside the
                        // range are rounded to bct places before formatting.
                        if ((value > ConstValueBase.FloatMaxValue)) return ConstValueBase.FloatMaxValue.ToString();
                        else if ((value < ConstValueBase.FloatMinValue)) return ConstValueBase.FloatMinValue.ToString();
                        return MathHelper.ToDoubleString(MathHelper.RoundSafe(value, bct));
                    default:
                        return MathHelper.ToDoubleString(value);
                }
                // Types that set no range (still max 0, min 0) skip clamping and are formatted as
                // plain numbers.
                if (((max <= 0) && (min == 0))) return MathHelper.ToDoubleString(value);
                if ((value > max)) value = max;
                if ((value < min)) value = min;
                // For example, Signed_16Bit with value 40000 is clamped to 32767 and, its base
                // being Signed, formatted from (long)32767.
                if ((baseStr.Equals("BCD"))) {
                    string hex = ((long)value).ToString("X");
                    if (!Regex.IsMatch(hex, "^[0-9]+$"))
                    {
                        return "*";
                    }
                    else
                    {
                        return hex;
                    }
                }
                else if ((baseStr.Equals("Hex"))) {
                    return ((long)value).ToString("X");
                }
                else if ((baseStr.Equals("Float"))) {
                    return MathHelper.ToDoubleString(value);
                }
                else if ((baseStr.Equals("Signed"))) {
                    return MathHelper.ToDoubleString((long)value);
                }
                else if ((baseStr.Equals("Unsigned"))) {
                    return MathHelper.ToDoubleString((ulong)value);
                }
                else return value.ToString();
            }
            catch {
                // Any exception from the conversions or formatting above falls back to the plain
                // number text of value.
                return MathHelper.ToDoubleString(value);
            }
        }
        
        /// <summary>
        /// Clamps srcId in place to the type's range and reports what happened: 1 when it was
        /// raised to the minimum, -1 when it was lowered to the maximum, 0 when it was already in
        /// range or the type has no case here. For example, Signed_8Bit with -200 sets srcId to
        /// -128 and returns 1.
        /// </summary>
        public static int CheckRange(ref double srcId, DigitalTypes type) {
            int oper_rc = 0;
            switch (type) {
                case DigitalTypes.BCD_8Bit:
                    if ((srcId < 0)) {
                        srcId = 0;
                        oper_rc = 1;
                    }
                    else if ((srcId > ConstValueBase.BCD8MaxValue)) {
                        srcId = ConstValueBase.BCD8MaxValue;
                        oper_rc = -1;
                    }
                    break;
                case DigitalTypes.BCD_16Bit:
                    if ((srcId < 0)) {
                        srcId = 0;
                        oper_rc = 1;
                    }
                    else if ((srcId > ConstValueBase.BCD16MaxValue)) {
                        srcId = ConstValueBase.BCD16MaxValue;
                        oper_rc = -1;
                    }
                    break;
                case DigitalTypes.BCD_32Bit:
                    if ((srcId < 0)) {
                        srcId = 0;
                        oper_rc = 1;
                    }
                    else if ((srcId > ConstValueBase.BCD32MaxValue)) {
                        srcId = ConstValueBase.BCD32MaxValue;
                        oper_rc = -1;
                    }
                    break;
                case DigitalTypes.BCD_64Bit:
                    if ((srcId < 0)) {
                        srcId = 0;
                        oper_rc = 1;
                    }
                    else if ((srcId > ConstValueBase.BCDMaxValue)) {
                        srcId = ConstValueBase.BCDMaxValue;
                        oper_rc = -1;
                    }
                    break;
                case DigitalTypes.Unsigned_8Bit:
                case DigitalTypes.Hex_8Bit:
                    if ((srcId < 0)) {
                        srcId = 0;
                        oper_rc = 1;
                    }
                    else if ((srcId > 255)) {
                        srcId = 255;
                        oper_rc = -1;
                    }
                    break;
                case DigitalTypes.Unsigned_16Bit:
                case DigitalTypes.Hex_16Bit:
                    if ((srcId < 0)) {
                        srcId = 0;
                        oper_rc = 1;
                    }
                    else if ((srcId > 65535)) {
                        srcId = 65535;
                        oper_rc = -1;
                    }
                    break;
                case DigitalTypes.Unsigned_32Bit:
                case DigitalTypes.Hex_32Bit:
                    if ((srcId < 0)) {
                        srcId = 0;
                        oper_rc = 1;
                    }
                    else if ((srcId > 4294967295)) {
                        srcId = 4294967295;
                        oper_rc = -1;
                    }
                    break;
                case DigitalTypes.Hex_64Bit:
                    if ((srcId < 0)) {
                        srcId = 0;
                        oper_rc = 1;
                    }
                    else if ((srcId > ConstValueBase.HEXMaxValue)) {
                        srcId = ConstValueBase.HEXMaxValue;
                        oper_rc = -1;
                    }
                    break;
                case DigitalTypes.Unsigned_64Bit:
                    if ((srcId < 0)) {
                        srcId = 0;
                        oper_rc = 1;
                    }
                    else if ((srcId > ConstValueBase.UnsignedMaxValue)) {
                        srcId = ConstValueBase.UnsignedMaxValue;
                        oper_rc = -1;
                    }
                    break;
                case DigitalTypes.Signed_8Bit:
                    if ((srcId < -128)) {
                        srcId = -128;
                        oper_rc = 1;
                    }
                    else if ((srcId > 127)) {
                        srcId = 127;
                        oper_rc = -1;
                    }
                    break;
                case DigitalTypes.Signed_16Bit:
                    if ((srcId < -32768)) {
                        srcId = -32768;
                        oper_rc = 1;
                    }
                    else if ((srcId > 32767)) {
                        srcId = 32767;
                        oper_rc = -1;
                    }
                    break;
                case DigitalTypes.Signed_32Bit:
                    if ((srcId < -2147483648)) {
                        srcId = -2147483648;
                        oper_rc = 1;
                    }
                    else if ((srcId > 2147483647)) {
                        srcId = 2147483647;
                        oper_rc = -1;
                    }
                    break;
                case DigitalTypes.Signed_64Bit:
                    if ((srcId < ConstValueBase.SignedMinValue)) {
                        srcId = ConstValueBase.SignedMinValue;
                        oper_rc = 1;
                    }
                    else if ((srcId > ConstValueBase.SignedMaxValue)) {
                        srcId = ConstValueBase.SignedMaxValue;
                        oper_rc = -1;
                    }
                    break;
                case DigitalTypes.Float_32Bit:
                case DigitalTypes.Float_64Bit:
                    if ((srcId < ConstValueBase.FloatMinValue)) {
                        srcId = ConstValueBase.FloatMinValue;
                        oper_rc = 1;
                    }
                    else if ((srcId >= ConstValueBase.FloatMaxValue)) {
                        srcId = ConstValueBase.FloatMaxValue;
                        oper_rc = -1;
                    }
                    break;
            }
            return oper_rc;
        }
        
        /// <summary>
        /// Returns the same per-type bounds that CheckRange clamps to; types with no case leave
        /// both max and min at 0.
        /// </summary>
        public static void GetMaxMinValue(DigitalTypes type, out double max, out double min) {
            max = 0;
            min = 0;
            switch (type) {
                case DigitalTypes.BCD_8Bit:
                    max = ConstValueBase.BCD8MaxValue;
                    min = 0;
                    break;
                case DigitalTypes.Unsigned_8Bit:
                case DigitalTypes.Hex_8Bit:
                    max = 255;
                    min = 0;
                    break;
                case DigitalTypes.Signed_8Bit:
                    max = 127;
                    min = -128;
                    break;
                case DigitalTypes.BCD_16Bit:
                    max = ConstValueBase.BCD16MaxValue;
                    min = 0;
                    break;
                case DigitalTypes.Unsigned_16Bit:
                case DigitalTypes.Hex_16Bit:
                    max = 65535;
                    min = 0;
                    break;
                case DigitalTypes.Signed_16Bit:
                    max = 32767;
                    min = -32768;
                    break;
                case DigitalTypes.BCD_32Bit:
                    max = ConstValueBase.BCD32MaxValue;
                    min = 0;
                    break;
                case DigitalTypes.Unsigned_32Bit:
                case DigitalTypes.Hex_32Bit:
                    max = 4294967295;
                    min = 0;
                    break;
                case DigitalTypes.Signed_32Bit:
                    max = 2147483647;
                    min = -2147483648;
                    break;
                case DigitalTypes.BCD_64Bit:
                    max = ConstValueBase.BCDMaxValue;
                    min = 0;
                    break;
                case DigitalTypes.Hex_64Bit:
                    // Hex_64Bit uses a numeric literal here, while CheckRange and ConvertValue use
                    // ConstValueBase.HEXMaxValue for the same type.
                    max = 1.8446744073709552e+19;
                    min = 0;
                    break;
                case DigitalTypes.Signed_64Bit:
                    max = ConstValueBase.SignedMaxValue;
                    min = ConstValueBase.SignedMinValue;
                    break;
                case DigitalTypes.Unsigned_64Bit:
                    max = ConstValueBase.UnsignedMaxValue;
                    min = 0;
                    break;
                case DigitalTypes.Float_32Bit:
                case DigitalTypes.Float_64Bit:
                    max = ConstValueBase.FloatMaxValue;
                    min = ConstValueBase.FloatMinValue;
                    break;
                default:
                    max = 0;
                    break;
            }
        }
    }
}

/*
 * Works out the inclusive input limits of this text box from a count of integer digits and a count
 * of decimal digits, according to the numeric kind in supportType. SetMaxAndMin first updates the
 * shared decimalNum, then clamps the total digit count to numericLen, then writes maxValue and
 * minValue for that kind, and finally passes the current number back through StringFormat. BCD and
 * hexadecimal kinds limit the raw encoded value. The integer kinds scale a run of nines down by
 * the decimal count, and the floating kinds build their limit from text. When the requested digits
 * reach numericLen, each kind uses the full range of its underlying type instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Hmi.Project.Enums;

namespace Hmi.UI
{
    public partial class DigitalInputTextBox
       : TextBox
    {
        /// <summary>
        /// 设置最大值与最小值(act-整数位数,bct-小数位数)
        /// </summary>
        public void SetMaxAndMin(int act, int bct)
        {
            // A negative decimal count leaves decimalNum at its previous value, so later
            // formatting keeps the old decimals, while the scaling steps below still test bct
            // itself rather than decimalNum.
            if (bct >= 0)
            {
                decimalNum = bct;
            }

            // numAdd is the total digit count: act plus decimalNum when act lies in 1..numericLen,
            // otherwise numericLen. If numericLen were 10, act 3 with bct 2 would give 5, while
            // act 0 or 11 would give 10.
            int numAdd = (act >=1) && (act <= numericLen) ? act + decimalNum : numericLen;
            // act plus decimals can still exceed numericLen, e.g. act 9 with bct 3 gives 12, which
            // is cut back to 10 here; reaching numericLen is what sends the branches below to the
            // type's full range.
            if (numAdd > numericLen)
            {
                numAdd = numericLen;
            }
            // Kinds not listed in this switch leave maxValue and minValue as they were.
            switch (this.supportType)
            {
                // BCD limits are the run of nines read as hexadecimal, which is the BCD encoding
                // of the largest decimal with that many digits: two digits give 0x99 = 153. When
                // the run is too long for the type, TryParse fails and the limit falls back to all
                // nines across the type's width, e.g. 0x99 for 8 bits. No decimal scaling is
                // applied to BCD.
                case DigitalTypes.BCD_8Bit://代表无符号8位整型
                    byte byteTemp;
                    if (byte.TryParse(new string('9', numAdd), System.Globalization.NumberStyles.HexNumber, null, out byteTemp))
                        maxValue = byteTemp;
                    else
                        maxValue = int.Parse("99", System.Globalization.NumberStyles.HexNumber);
                    minValue = 0;
                    break;
                case DigitalTypes.BCD_16Bit://代表无符号16位整形
                    ushort ushortTemp;
                    if (ushort.TryParse(new string('9', numAdd), System.Globalization.NumberStyles.HexNumber, null, out ushortTemp))
                        maxValue = ushortTemp;
                    else//越界了
                        maxValue = int.Parse("9999", System.Globalization.NumberStyles.HexNumber);
                    minValue = 0;
                    break;
                case DigitalTypes.BCD_32Bit://代表无符号32位整型
                    uint uintTemp;
                    if (uint.TryParse(new string('9', numAdd), System.Globalization.NumberStyles.HexNumber, null, out uintTemp))
                        maxValue = uintTemp;
                    else
                        maxValue = uint.Parse("99999999", System.Globalization.NumberStyles.HexNumber);
                    minValue = 0;
                    break;
                // Sixteen hexadecimal nines fill all 64 bits, so the fallback is the largest
                // 16-digit BCD value.
                case DigitalTypes.BCD_64Bit://代表无符号64位整型
                    ulong ulongTemp;

                    if (ulong.TryParse(new string('9', numAdd), System.Globalization.NumberStyles.HexNumber, null, out ulongTemp))
                        maxValue = ulongTemp;
                    else
                        maxValue = ulong.Parse("9999999999999999", System.Globalization.NumberStyles.HexNumber);
                    minValue = 0;
                    break;
                // Hex limits are a run of F digits, so two digits give 0xFF = 255, while three
                // would overflow a byte and fall back to the type's maximum.
                case DigitalTypes.Hex_8Bit://代表16进制的无符号8位整型
                    byte byteHexTemp;
                    if (byte.TryParse(new string('F', numAdd), System.Globalization.NumberStyles.HexNumber, null, out byteHexTemp))
                        maxValue = byteHexTemp;
                    else
                        maxValue = (byte)255;

                    minValue = 0;
                    break;
                case DigitalTypes.Hex_16Bit://代表16进制的无符号16位整形
                    ushort ushortHexTemp;
                    if (ushort.TryParse(new string('F', numAdd), System.Globalization.NumberStyles.HexNumber, null, out ushortHexTemp))
                        maxValue = ushortHexTemp;
                    else//越界了
                        maxValue = (ushort)65535;

                    minValue = (ushort)0;
                    break;
                case DigitalTypes.Hex_32Bit://代表16进制的无符号32位整型
                    uint uintHexTemp;
                    if (uint.TryParse(new string('F', numAdd), System.Globalization.NumberStyles.HexNumber, null, out uintHexTemp))
                        maxValue = uintHexTemp;
                    else
                        maxValue = uint.MaxValue;

                    minValue = (uint)0;
                    break;
                case DigitalTypes.Hex_64Bit://代表16进制的无符号64位整型
                    ulong ulongHexTemp;
                    if (ulong.TryParse(new string('F', numAdd), System.Globalization.NumberStyles.HexNumber, null, out ulongHexTemp))
                        maxValue = ulongHexTemp;
                    else
                        maxValue = ulong.MaxValue;

                    minValue = (ulong)0;
                    break;
                // Below numericLen the signed kinds take a symmetric range of nines, e.g. four
                // digits give -9999..9999; at numericLen they take the type's own asymmetric
                // minimum and maximum.
                case DigitalTypes.Signed_8Bit://代表有符号8位整型
                    if (numAdd < numericLen)
                    {
                        maxValue = sbyte.Parse(new string('9', numAdd));
                        minValue = -1 * maxValue;
                    }
                    else//越界了
                    {
                        maxValue = (sbyte)127;
                        minValue = (sbyte)(-128);
                    }
                    // The decimal count turns the integer limits into scaled values: act 2 with
                    // bct 2 gives four digits, so 9999 / 10^2 = 99.99 and the minimum is -99.99. A
                    // bct of 0 or less leaves the integers unscaled.
                    if (bct > 0)
                    {
                        maxValue = maxValue / Math.Pow(10, bct);
                        minValue = minValue / Math.Pow(10, bct);
                    }
                    break;
                case DigitalTypes.Signed_16Bit://代表有符号16位整形
                    if (numAdd < numericLen)
                    {
                        maxValue = short.Parse(new string('9', numAdd));
                       minValue = -1 * maxValue;
                    }
                    else//越界了
                    {
                        maxValue = (short)32767;
                        minValue=(short)(-32768);
                    }
                    if (bct > 0)
                    {
                        maxValue = maxValue / Math.Pow(10, bct);
                        minValue = minValue / Math.Pow(10, bct);
                    }
                    break;
                case DigitalTypes.Signed_32Bit://代表有符号32位整型
                    if (numAdd < numericLen)
                    {
                        maxValue = int.Parse(new string('9', numAdd));
                        minValue = -1 * maxValue;
                    }
                    else
                    {
                        maxValue = int.MaxValue;
                        minValue=int.MinValue;
                    }
                    if (bct > 0)
                    {
                        maxValue = maxValue / Math.Pow(10, bct);
                        minValue = minValue / Math.Pow(10, bct);
                    }
                    break;
                case DigitalTypes.Signed_64Bit://代表有符号64位整型
                    if (numAdd < numericLen)
                    {
                        maxValue = long.Parse(new string('9', numAdd));
                        minValue = -1 * maxValue;
                    }
                    else
                    {
                        maxValue = long.MaxValue;
                        minValue=long.MinValue;
                    }
                    if (bct > 0)
                    {
                        maxValue = maxValue / Math.Pow(10, bct);
                        minValue = minValue / Math.Pow(10, bct);
                    }
                    break;
                // Unsigned kinds follow the same digit rule with a floor of zero, so only the
                // maximum is divided by 10^bct.
                case DigitalTypes.Unsigned_8Bit://代表无符号8位整型
                    if (numAdd < numericLen)
                        maxValue = byte.Parse(new string('9', numAdd));
                    else
                        maxValue = (byte)255;
                    minValue = (byte)0;
                    if (bct > 0)
                    {
                        maxValue = maxValue / Math.Pow(10, bct);
                    }
                    break;
                case DigitalTypes.Unsigned_16Bit://代表无符号16位整形
                    if (numAdd < numericLen)
                        maxValue = ushort.Parse(new string('9', numAdd));
                    else
                        maxValue = (ushort)65535;
                    minValue = (ushort)0;
                    if (bct > 0)
                    {
                        maxValue = maxValue / Math.Pow(10, bct);
                    }
                    break;
                case DigitalTypes.Unsigned_32Bit://代表无符号32位整型
                    if (numAdd < numericLen)
                        maxValue = uint.Parse(new string('9', numAdd));
                    else
                        maxValue = uint.MaxValue;
                    minValue = (uint)0;
                    if (bct > 0)
                    {
                        maxValue = maxValue / Math.Pow(10, bct);
                    }
                    break;
                case DigitalTypes.Unsigned_64Bit://代表无符号64位整型
                    if (numAdd < numericLen)
                        maxValue = ulong.Parse(new string('9', numAdd));
                    else
                        maxValue = ulong.MaxValue;
                    minValue = (ulong)0;
                    if (bct > 0)
                    {
                        maxValue = maxValue / Math.Pow(10, bct);
                    }
                    break;
                // Float kinds build the limit from act nines plus bct nines after a point, not
                // from numAdd, so here numAdd only decides between this construction and the full
                // range.
                case DigitalTypes.Float_32Bit://符点型
                    if (numAdd < numericLen)
                    {
                        string floatTemp = new string('9', act);
                        if (bct > 0)
                        {
                            // Capping bct at 15 keeps it within the digit range Math.Round
                            // accepts, and Math.Max below keeps a negative bct from reaching it.
                            if (bct > 15)
                                bct = 15;
                            floatTemp = floatTemp + "." + new string('9', bct);
                        }
                        // For act 3 with bct 2, the text "999.99" becomes 999.99, and the minimum
                        // on the next line is its negation, -999.99.
                        maxValue = Math.Round(Convert.ToDouble(floatTemp), Math.Max(bct, 0));
                        minValue = maxValue * (-1);

                    }
                    else
                    {
                        // At numericLen the limits become the single-precision extremes rather
                        // than a digit-based value.
                        maxValue = float.MaxValue;
                        minValue = float.MinValue;
                    }
                    break;
                // Same construction as the 32-bit float case, with the double extremes as the
                // full-range fallback.
                case DigitalTypes.Float_64Bit://双精度浮点型
                    if (numAdd < numericLen)
                    {
                        string doubleTemp = new string('9', act);
                        if (bct > 0)
                        {
                            if (bct > 15)
                                bct = 15;
                            doubleTemp = doubleTemp + "." + new string('9', bct);
                        }
                        maxValue = Math.Round(Convert.ToDouble(doubleTemp), Math.Max(bct, 0));
                        minValue = maxValue * (-1);
                    }
                    else
                    {
                        maxValue = double.MaxValue;
                        minValue = double.MinValue;
                    }
                    break;
            }
            // Runs only after decimalNum and both limits have been updated, so StringFormat
            // receives the current number with the new settings already in place.
            StringFormat(number);
        }
    }
}

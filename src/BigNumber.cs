/*
 * Signed decimal numbers with many digits: the integer part is an array of ASCII digit chars, most
 * significant first, next to an optional array of fraction digits and a sign flag. Values are set
 * from plain decimal strings, from a short number plus a letter suffix looked up in the unit
 * tables, or from another instance. Add, Sub, Mut and Des change the receiver in place, digit by
 * digit, in static scratch buffers shared by all instances. Operands with fractions are scaled to
 * integers with MutTen and scaled back with DesTen. UpdateShortUnit derives the cached
 * short-display fields that PrintString and CompareShort read.
 */
using System;
using System.Collections.Generic;
using SLua;
using UnityEngine;

/// <summary>
/// 无上限大数类型
/// 就是用数组存储每一位的数
/// </summary>
[CustomLuaClass]
public class BigNumber
{
    /// <summary>
    /// Digits are stored as chars, so subtracting this gives a value from 0 to 9 and adding it
    /// turns a value back into a digit; every carry and borrow loop below depends on that.
    /// </summary>
    const int iZero = 48; //'0'
    /// <summary>
    /// Maps the power-of-ten exponent of the leading digit group to the suffix PrintString appends;
    /// keys step by 3 from 0 to 156, and exponent 0 has no suffix. UpdateShortUnit produces the
    /// key, so a number with 160 or more integer digits gets exponent 159, which is not a key, and
    /// the Dictionary indexer in PrintString throws KeyNotFoundException.
    /// </summary>
    [DoNotToLua]
    public static Dictionary<int, string> num2Unit = new Dictionary<int, string>()
    {
        { 0, ""}, { 3, "a" }, { 6, "b"}, { 9, "c"}, { 12, "d"},
        { 15, "e"}, { 18, "f"}, { 21, "g"}, { 24, "h"}, { 27, "i"},
        { 30, "j"}, { 33, "k"}, { 36, "l"}, { 39, "m"}, { 42, "A"},
        { 45, "B"}, { 48, "C"}, { 51, "D"}, { 54, "E"}, { 57, "F"},
        { 60, "G"}, { 63, "H"}, { 66, "I"}, { 69, "J"}, { 72, "K"},
        { 75, "L"}, { 78, "M"}, { 81, "Aa"}, { 84, "Ab"}, { 87, "Ac"},
        { 90, "Ad"}, { 93, "Ae"}, { 96, "Af"}, { 99, "Ag"}, { 102, "Ah"},
        { 105, "Ai"}, { 108, "Aj"}, { 111, "Ak"}, { 114, "Al"}, { 117, "Am"},
        { 120, "AA"}, { 123, "AB"}, { 126, "AC"}, { 129, "AD"}, { 132, "AE"},
        { 135, "AF"}, { 138, "AG"}, { 141, "AH"}, { 144, "AI"}, { 147, "AJ"},
        { 150, "AK"}, { 153, "AL"}, { 156, "AM"}
    };
    /// <summary>
    /// Inverse of num2Unit, used by ShortUnitInit to turn a suffix into the number of places to
    /// shift; the two tables must list the same pairs. Lookups are case-sensitive, so "a" means
    /// 10^3 and "A" means 10^42.
    /// </summary>
    [DoNotToLua]
    public static Dictionary<string, int> unit2Num = new Dictionary<string, int>()
    {
        { "", 0}, {"a", 3}, {"b", 6}, {"c", 9}, {"d", 12},
        { "e", 15}, { "f", 18}, { "g", 21}, { "h", 24}, { "i", 27},
        { "j", 30}, { "k", 33}, { "l", 36}, { "m", 39}, { "A", 42},
        { "B", 45}, { "C", 48}, { "D", 51}, { "E", 54}, { "F", 57},
        { "G", 60}, { "H", 63}, { "I", 66}, { "J", 69}, { "K", 72},
        { "L", 75}, { "M", 78}, { "Aa", 81}, { "Ab", 84}, { "Ac", 87},
        { "Ad", 90}, { "Ae", 93}, { "Af", 96}, { "Ag", 99}, { "Ah", 102},
        { "Ai", 105}, { "Aj", 108}, { "Ak", 111}, { "Al", 114}, { "Am", 117},
        { "AA", 120}, { "AB", 123}, { "AC", 126}, { "AD", 129}, { "AE", 132},
        { "AF", 135}, { "AG", 138}, { "AH", 141}, { "AI", 144}, { "AJ", 147},
        { "AK", 150}, { "AL", 153}, { "AM", 156}
    };
    /// <summary>
    /// Length of each static scratch buffer. Several loops index the last slot as MAX - 1 and
    /// others as the literal 255, so the two must stay equal, and a result built in these buffers
    /// cannot be longer than this.
    /// </summary>
    public const int MAX = 256;
    /// <summary>
    /// Upper bound on kept fraction digits: Des and DesTen clamp their saveDecimalCount to it, and
    /// the fraction paths of Add and Mut pass it to DesTen.
    /// </summary>
    public const int MAX_DECIMAL = 20;
    /// <summary>
    /// Number of integer digits in use. A pooled bignum can be longer than this, so loops must run
    /// to MaxDigit rather than bignum.Length; 0 means the value was never set.
    /// </summary>
    int MaxDigit = 0; //最大位数
    /// <summary>
    /// ASCII digits, no sign. After TrimZero there is no leading '0' unless the value is 0 itself,
    /// which the comparisons rely on when they treat a longer digit count as a larger magnitude.
    /// </summary>
    private char[] bignum;
    /// <summary>
    /// Tenths digit first; null when there is no fraction. The string parser and DesTen drop
    /// trailing zeros, so "1.50" is stored as the single digit "5".
    /// </summary>
    private char[] decimalnum = null; //小数部分数字
    /// <summary>
    /// TrimZero and the zero-result paths of Sub set this to true, so a computed zero is not
    /// negative.
    /// </summary>
    bool bPositive = false; //true表示正数，false表示负数

    /// <summary>
    /// Cached short form written by UpdateShortUnit: up to three digits of the leading group, the
    /// integer digit after that group as decimal_place, and unit, the exponent of the group. Slots
    /// above a shorter group hold '0'.
    /// </summary>
    char hundreds_place = '0';
    char tens_place = '0';
    char ones_place = '0';
    char decimal_place = '0';
    int unit = 0;

    /// <summary>
    /// Scratch buffers shared by every instance. The argument constructors create them once one of
    /// them gets valid input, so a parameterless or Copy-made object must not do arithmetic before
    /// that. Each operation overwrites them, so two operations must not interleave. tmpresult holds
    /// sums, differences, quotients and shifted digits; calculate holds a right-aligned operand, a
    /// partial product or the running remainder ending at index MAX - 1; integer holds trial
    /// products in division and quotient digits in Percent; decimalnumber holds fraction digits of
    /// a quotient.
    /// </summary>
    static char[] tmpresult;
    static char[] calculate;
    static char[] integer;
    static char[] decimalnumber;

    /// <summary>
    /// When true, results are written into the existing bignum array passed through InitFromPool
    /// instead of a new one. That array must fit the longest result, because growing paths such as
    /// a final carry in Add or the zeros added by MutTen write past MaxDigit.
    /// </summary>
    public bool bUsePool = false;

    /// <summary>
    /// Leaves every field at its default with bignum null; Copy fills it in, and the static scratch
    /// buffers are not created here.
    /// </summary>
    public BigNumber() { }

    static int tmpCount = 0;
    /// <summary>
    /// Counts the call in the static tmpCount and builds from a string as the string constructor
    /// does; DesIgnorDecimal has locals of the same name that hide this field.
    /// </summary>
    public static BigNumber New(string num)
    {
        tmpCount++;
        return new BigNumber(num);
    }
    /// <summary>
    /// Same as New, except the string first goes through UtilTools.LuaNumberConvert and no count is
    /// kept.
    /// </summary>
    public static BigNumber New2(string num)
    {
        num = UtilTools.LuaNumberConvert(num);
        return new BigNumber(num);
    }

    /// <summary>
    /// Builds a separate object through the parameterless constructor. Only the first Length digits
    /// are copied, so a pooled source's spare capacity stays behind, and bUsePool is not carried
    /// over, so the copy allocates its own arrays in later operations.
    /// </summary>
    public static BigNumber Copy(BigNumber bignumber)
    {
        BigNumber newbig = new BigNumber();
        newbig.bignum = new char[bignumber.Length];
        for (int i = 0; i < bignumber.Length; i++)
        {
            newbig.bignum[i] = bignumber.bignum[i];
        }
        newbig.MaxDigit = bignumber.Length;
        newbig.bPositive = bignumber.bPositive;
        if (bignumber.decimalnum != null)
        {
            newbig.decimalnum = new char[bignumber.decimalnum.Length];
            bignumber.decimalnum.CopyTo(newbig.decimalnum, 0);
        }

        newbig.hundreds_place = bignumber.hundreds_place;
        newbig.tens_place = bignumber.tens_place;
        newbig.ones_place = bignumber.ones_place;
        newbig.decimal_place = bignumber.decimal_place;
        newbig.unit = bignumber.unit;
        return newbig;
    }
    public int Length
    {
        get
        {
            return MaxDigit;
        }
    }

    /// <summary>
    /// Exponent of the leading digit group, a multiple of 3 and a key of num2Unit; 0 for values
    /// below 1000.
    /// </summary>
    public int Unit
    {
        get
        {
            return unit;
        }
    }

    public char HundredsPlace
    {
        get
        {
            return hundreds_place;
        }
    }

    public char TensPlace
    {
        get
        {
            return tens_place;
        }
    }

    public char OnesPlace
    {
        get
        {
            return ones_place;
        }
    }
    public char DecimalPlace
    {
        get
        {
            return decimal_place;
        }
    }
    public bool IsPositive()
    {
        return bPositive;
    }

    /// <summary>
    /// Swaps in the buffer used while bUsePool is true. The current digits are not copied into it,
    /// so it is meant to be set before a value is.
    /// </summary>
    public void InitFromPool(char[] pool)
    {
        bignum = pool;
    }

    /// <summary>
    /// Builds shorts × 10^exponent, where the exponent comes from unit2Num, e.g. ("1.5", "c") gives
    /// 1500000000. A null or empty argument logs an error and returns early, leaving MaxDigit 0 and
    /// bignum null.
    /// </summary>
    public BigNumber(string shorts, string unit)
    {
        if (string.IsNullOrEmpty(shorts))
        {
            Debug.LogError("短数字符串为空");
            return;
        }
        if (string.IsNullOrEmpty(unit))
        {
            Debug.LogError("单位字符串为空");
            return;
        }
        // The scratch buffers are created by whichever argument constructor first gets past its
        // input checks.
        if (tmpresult == null)
            tmpresult = new char[MAX];
        if (calculate == null)
            calculate = new char[MAX];
        if (integer == null)
            integer = new char[MAX];
        if (decimalnumber == null)
            decimalnumber = new char[MAX];
        bPositive = true;
        MaxDigit = 0;
        SetValue(shorts, unit);
    }

    /// <summary>
    /// Accepts what SetValue(string) parses: plain decimals such as "-12.5" or a number followed by
    /// a letter suffix such as "3.2k".
    /// </summary>
    public BigNumber(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            Debug.LogError("字符串为空");
            return;
        }
        if (tmpresult == null)
            tmpresult = new char[MAX];
        if (calculate == null)
            calculate = new char[MAX];
        if (integer == null)
            integer = new char[MAX];
        if (decimalnumber == null)
            decimalnumber = new char[MAX];
        bPositive = true;
        MaxDigit = 0;
        SetValue(value);
    }

    /// <summary>
    /// Refuses a null source or one with MaxDigit 0. Since MaxDigit is still 0 when SetValue runs,
    /// its equality shortcut cannot match and all digits are copied.
    /// </summary>
    public BigNumber(BigNumber value)
    {
        if (value == null)
        {
            Debug.LogError("赋值的BigNumber为空");
            return;
        }
        if (value.MaxDigit == 0)
        {
            Debug.LogError("赋值的BigNumber未初始化");
            return;
        }
        if (tmpresult == null)
            tmpresult = new char[MAX];
        if (calculate == null)
            calculate = new char[MAX];
        if (integer == null)
            integer = new char[MAX];
        if (decimalnumber == null)
            decimalnumber = new char[MAX];

        bPositive = true;
        MaxDigit = 0;
        SetValue(value);
    }

    /// <summary>
    /// Copies another number into this one. When integer and fraction digits already match, only
    /// the sign is taken; the display fields stay as they are because they depend on the integer
    /// digits alone. Otherwise the integer array is reused when the lengths match or a pool is in
    /// use, and the fraction array is replaced.
    /// </summary>
    public void SetValue(BigNumber value)
    {
        bool equal = false;
        if (MaxDigit == value.MaxDigit)
        {
            equal = true;
            for (int i = 0; i < value.Length; i++)
            {
                if (bignum[i] != value.bignum[i])
                {
                    equal = false;
                    break;
                }
            }
        }
        if (equal)
        {
            if (decimalnum == null && value.decimalnum != null)
            {
                equal = false;
            }
            else if (decimalnum != null && value.decimalnum == null)
            {
                equal = false;
            }
            else if (decimalnum != null && value.decimalnum != null)
            {
                if (decimalnum.Length != value.decimalnum.Length)
                {
                    equal = false;
                }
                else
                {
                    for (int i = 0; i < decimalnum.Length; i++)
                    {
                        if (decimalnum[i] != value.decimalnum[i])
                        {
                            equal = false;
                            break;
                        }
                    }
                }
            }
        }
        bPositive = value.bPositive;
        if (!equal)
        {
            if (MaxDigit != value.MaxDigit)
            {
                MaxDigit = value.MaxDigit;
                // A pooled buffer is kept even when the length changes, so it must hold
                // value.MaxDigit digits.
                if (!bUsePool)
                    bignum = new char[MaxDigit];
            }
            for (int i = 0; i < value.Length; i++)
            {
                bignum[i] = value.bignum[i];
            }
            if (value.decimalnum != null)
            {
                decimalnum = new char[value.decimalnum.Length];
                for (int i = 0; i < value.decimalnum.Length; i++)
                {
                    decimalnum[i] = value.decimalnum[i];
                }
            }
            else
            {
                decimalnum = null;
            }

            hundreds_place = value.hundreds_place;
            tens_place = value.tens_place;
            ones_place = value.ones_place;
            decimal_place = value.decimal_place;
            unit = value.unit;
        }

    }
    /// <summary>
    /// For a known unit this rebuilds the integer digits from the short number and clears any
    /// fraction; UpdateShortUnit then refreshes the display fields.
    /// </summary>
    public void SetValue(string shorts, string unit)
    {
        ShortUnitInit(shorts, unit);
        UpdateShortUnit();
    }

    /// <summary>
    /// Parses a decimal string. Trailing ASCII letters are split off as a unit and, if there are
    /// any, the rest goes to SetValue(shorts, unit), e.g. "2.5b" becomes ("2.5", "b"). Otherwise
    /// sign, point and fraction are handled here. TrimZero is not called on this path, so leading
    /// zeros of the integer part, as in "007", are kept.
    /// </summary>
    public void SetValue(string value)
    {
        string unit = "";
        // A last char that is not a digit, such as the point in "12.", enters this block but
        // yields an empty unit and falls through to plain parsing.
        if (!char.IsNumber(value[value.Length - 1]))
        {
            for (int i = value.Length - 1; i >= 0; i--)
            {
                if ((value[i] >= 'A' && value[i] <= 'Z') || (value[i] >= 'a' && value[i] <= 'z'))
                {
                    unit = value[i].ToString() + unit;
                }
                else
                {
                    break;
                }
            }
            value = value.Substring(0, value.Length - unit.Length);
            if (!string.IsNullOrEmpty(unit))
            {
                SetValue(value, unit);
                return;
            }
        }

        // The sign comes from a leading '-'; the branches below strip it while they split at the
        // point.
        bPositive = true;
        if (value[0] == '-')
            bPositive = false;
        int dotIndex = value.IndexOf('.');
        string decimalValue = null;
        // Cases: no point ("12", "-12"); point last ("12." gives 12 with no fraction); point first
        // after the sign (".5" or "-.5" gives integer "0" and fraction "5"); point inside ("-3.25"
        // gives integer "3" and fraction "25").
        if (dotIndex == -1)
        {
            value = bPositive ? value : value.Substring(1, value.Length - 1);
            decimalnum = null;
        }
        else if (dotIndex == value.Length - 1)
        {
            value = bPositive ? value.Substring(0, value.Length - 1) : value.Substring(1, value.Length - 2);
            decimalnum = null;
        }
        else if (dotIndex == (bPositive ? 0 : 1))
        {
            decimalValue = bPositive ? value.Substring(1, value.Length - 1) : value.Substring(2, value.Length - 2);
            value = "0";
        }
        else if (dotIndex > 0)
        {
            decimalValue = value.Substring(dotIndex + 1, value.Length - dotIndex - 1);
            value = bPositive ? value.Substring(0, dotIndex) : value.Substring(1, dotIndex - 1);
        }
        // end moves left over each trailing '0', so "500" keeps "5", and "000" ends with end 0 and
        // leaves no fraction at all.
        if (decimalValue != null)
        {
            //去掉0
            int end = decimalValue.Length;
            for (int i = decimalValue.Length - 1; i >= 0; i--)
            {
                if (decimalValue[i] != '0')
                    break;
                end = i;
            }
            if (end == 0)
                decimalValue = null;
            else if (end < decimalValue.Length)
                decimalValue = decimalValue.Substring(0, end);
        }
        decimalnum = string.IsNullOrEmpty(decimalValue) ? null : decimalValue.ToCharArray();

        // With a pool the digits are copied into the existing buffer, which must be at least
        // value.Length long; otherwise the parsed array becomes bignum directly.
        MaxDigit = value.Length;
        char[] tmpBignum = value.ToCharArray();
        if (bUsePool)
            tmpBignum.CopyTo(bignum, 0);
        else
            bignum = tmpBignum;
        UpdateShortUnit();
    }

    /// <summary>
    /// Builds the integer digits of shorts × 10^exponent: the digits of shorts are copied without
    /// the point, then zeros are added until the point has moved exponent places. Digits of shorts
    /// past that point are cut and no fraction is kept, e.g. ("1.2345", "a") gives 1234. An unknown
    /// unit logs an error and returns before any field changes.
    /// </summary>
    public void ShortUnitInit(string shorts, string unit)
    {
        int digit = 0;
        //根据单位求出总位数
        if (unit2Num.ContainsKey(unit))
        {
            digit = unit2Num[unit];
        }
        else
        {
            Debug.LogError("单位错误，请核对后再运算");
            return;
        }
        bPositive = shorts[0] != '-';
        shorts = bPositive ? shorts : shorts.Substring(1);
        decimalnum = null;
        //根据short求出总位数
        int pointPosition = shorts.IndexOf(".");
        int shortDigit = 0;
        int pointDigit = 0;
        // shortDigit counts digits after the point and pointDigit takes the point itself out of
        // the length: for ("1.5", "c"), digit becomes 9 - 1 = 8 and MaxDigit = 3 + 8 - 1 = 10.
        if (pointPosition > -1)
        {
            shortDigit = shorts.Length - (pointPosition + 1);
            pointDigit = -1;
        }
        digit -= shortDigit;
        MaxDigit = shorts.Length + digit + pointDigit;

        if (!bUsePool)
            bignum = new char[MaxDigit];
        int j = 0;
        // The loop runs shorts.Length + digit times. A negative digit ends it before the tail of
        // shorts, which is how surplus fraction digits are dropped; a positive one pads with '0'.
        for (int i = 0; i < shorts.Length + digit; i++)
        {
            if (shorts.Length > i)
            {
                if (shorts[i] != '.')
                {
                    bignum[j] = shorts[i];
                    j++;
                }
            }
            else
            {
                bignum[j] = '0';
                j++;
            }
        }
        // A short such as "0.5" with unit "" leaves the single digit "0", and zeros in front of a
        // short such as "0012" are removed here.
        TrimZero();
    }

    //去掉整数部分前面的0，0没有负号
    void TrimZero()
    {
        // At least one digit stays, so "000" becomes "0"; Array.Copy handles the overlapping left
        // shift. The sign reset also checks the fraction, so -0.5 keeps its minus.
        int zeros = 0;
        while (zeros < MaxDigit - 1 && bignum[zeros] == '0')
            zeros++;
        Array.Copy(bignum, zeros, bignum, 0, MaxDigit - zeros);
        MaxDigit -= zeros;
        if (MaxDigit == 1 && bignum[0] == '0' && (decimalnum == null || Array.TrueForAll(decimalnum, c => c == '0')))
            bPositive = true;
    }

    public void UpdateShortUnit()
    {
        // Splits the integer digits into groups of three from the right: highthreePlace is the
        // exponent of the leading group and lowThreePlace its length, 1 to 3. The fraction array
        // is not read. E.g. 1234567 gives unit 6, ones '1', decimal '2'; 12345 gives unit 3, tens
        // '1', ones '2', decimal '3'; 7 gives ones '7' and decimal '0'.
        int startIndex = 0;
        int highthreePlace = (MaxDigit - 1) / 3 * 3;
        int lowThreePlace = MaxDigit - highthreePlace;
        //记录单位
        if (lowThreePlace == 3)
        {
            hundreds_place = bignum[startIndex];
            tens_place = bignum[startIndex + 1];
            ones_place = bignum[startIndex + 2];
            decimal_place = MaxDigit >= 4 + startIndex ? bignum[startIndex + 3] : '0';
        }
        else if (lowThreePlace == 2)
        {
            hundreds_place = '0';
            tens_place = bignum[startIndex];
            ones_place = bignum[startIndex + 1];
            decimal_place = MaxDigit >= 3 + startIndex ? bignum[startIndex + 2] : '0';
        }
        else if (lowThreePlace == 1)
        {
            hundreds_place = '0';
            tens_place = '0';
            ones_place = bignum[startIndex];
            decimal_place = MaxDigit >= 2 + startIndex ? bignum[startIndex + 1] : '0';
        }
        unit = highthreePlace;
    }
    /// <summary>
    /// Adds in place. With a fraction on either side, both are scaled by 10^p, where p is the
    /// longer fraction length, added as integers and scaled back by DesTen keeping up to
    /// MAX_DECIMAL fraction digits: 1.25 + 0.5 becomes 125 + 50 = 175, then 1.75. MutTen is applied
    /// to the object from BigNumberPool.Copy, not to the argument.
    /// </summary>
    public void Add(BigNumber addend)
    {
        //有小数时放大成整数再加，小数的进位随之算上
        if (decimalnum != null || addend.decimalnum != null)
        {
            int pointIndex = Math.Max(decimalnum == null ? 0 : decimalnum.Length, addend.decimalnum == null ? 0 : addend.decimalnum.Length);
            addend = BigNumberPool.Copy(true, addend);
            addend.MutTen(pointIndex);
            MutTen(pointIndex);
            Add(addend);
            DesTen(pointIndex, MAX_DECIMAL);
            return;
        }
        // Different signs: a + b equals a - (-b), so the addend's sign is flipped for Sub and
        // restored afterwards; the caller's addend carries the flipped sign only during that call.
        if (addend.bPositive != bPositive)
        {
            addend.bPositive = !addend.bPositive;
            Sub(addend);
            addend.bPositive = !addend.bPositive;
            return;
        }
        //判断哪个数最长
        int longNum = Math.Max(MaxDigit, addend.MaxDigit);
        int TPIndex = Math.Abs(MaxDigit - addend.Length);
        char tmpv0 = '0';
        char tmpv1 = '0';
        int jinwei = 0;
        int t = longNum - 1;
        for (int i = longNum - 1; i >= 0; i--)
        {
            tmpv0 = '0';
            tmpv1 = '0';
            if (MaxDigit < longNum)
            {
                if (i >= TPIndex)
                {
                    tmpv0 = bignum[i - TPIndex];
                }

            }
            else
            {
                tmpv0 = bignum[i];
            }
            if (addend.Length < longNum)
            {
                if (i >= TPIndex)
                {
                    tmpv1 = addend.bignum[i - TPIndex];
                }
            }
            else
            {
                tmpv1 = addend.bignum[i];
            }
            // Two digits plus a carry make at most 19, so the carry is 0 or 1.
            int tmpaddvalue = tmpv0 - iZero + tmpv1 - iZero + jinwei;
            jinwei = 0;
            if (tmpaddvalue >= 10)
            {
                jinwei = 1;
                tmpaddvalue -= 10;
            }
            tmpresult[t] = (char)(tmpaddvalue + iZero);
            t--;
        }
        // A final carry adds one leading digit: 999 + 1 fills tmpresult with "000" and leaves
        // carry 1, giving "1000" with MaxDigit 4.
        if (jinwei > 0)
        {
            if (!bUsePool)
                bignum = new char[longNum + 1];
            bignum[0] = (char)(jinwei + iZero);
            for (int i = 0; i < longNum; i++)
            {
                bignum[i + 1] = tmpresult[i];
            }
            MaxDigit = longNum + 1;
        }
        else
        {
            if (!bUsePool && longNum > MaxDigit)
                bignum = new char[longNum];
            for (int i = 0; i < longNum; i++)
            {
                bignum[i] = tmpresult[i];
            }
            MaxDigit = longNum;
        }
        UpdateShortUnit();
    }

    /// <summary>
    /// Adds an integer given as ASCII digits with an optional leading '-'. The caller's array is
    /// not written to, since each sign change builds a new array. Fractions are not handled;
    /// Add(string) sends strings with a point to Add(BigNumber) instead.
    /// </summary>
    public void Add(char[] addend)
    {
        bool positive = true;
        if (addend[0] == '-')
            positive = false;

        // Signs differ: the addend's sign is inverted and the result subtracted, so -7 + "5"
        // becomes -7 - "-5", and 7 + "-5" becomes 7 - "5".
        if (positive != bPositive)
        {
            if (positive)
            {
                char[] tmp = addend;
                addend = new char[addend.Length + 1];
                addend[0] = '-';
                int i = 1;
                for (int it = 0; it <= tmp.Length - 1; it++)
                {
                    addend[i] = tmp[it];
                    i++;
                }
            }
            else if (!positive)
            {
                char[] tmp = addend;
                addend = new char[addend.Length - 1];
                int i = addend.Length - 1;
                for (int it = tmp.Length - 1; it >= 1; it--)
                {
                    addend[i] = tmp[it];
                    i--;
                }
            }
            Sub(addend);
            return;
        }
        // Both negative: the '-' is dropped, the magnitudes are added and bPositive stays false.
        if (!positive)
        {
            char[] tmp = addend;
            addend = new char[addend.Length - 1];
            int i = addend.Length - 1;
            for (int it = tmp.Length - 1; it >= 1; it--)
            {
                addend[i] = tmp[it];
                i--;
            }
        }

        //判断哪个数最长
        int longNum = Math.Max(MaxDigit, addend.Length);
        int TPIndex = Math.Abs(MaxDigit - addend.Length);
        int jinwei = 0;
        int t = longNum - 1;
        for (int i = longNum - 1; i >= 0; i--)
        {
            int tmpv0 = 0;
            int tmpv1 = 0;
            if (MaxDigit < longNum)
            {
                if (i >= TPIndex)
                {
                    tmpv0 = bignum[i - TPIndex] - iZero;
                }

            }
            else
            {
                tmpv0 = bignum[i] - iZero;
            }
            if (addend.Length < longNum)
            {
                if (i >= TPIndex)
                {
                    tmpv1 = addend[i - TPIndex] - iZero;
                }
            }
            else
            {
                tmpv1 = addend[i] - iZero;
            }
            int tmpaddvalue = tmpv0 + tmpv1 + jinwei;
            jinwei = 0;
            if (tmpaddvalue >= 10)
            {
                jinwei = 1;
                tmpaddvalue -= 10;
            }
            tmpresult[t] = (char)(tmpaddvalue + iZero);
            t--;
        }
        if (jinwei > 0)
        {
            if (!bUsePool)
                bignum = new char[longNum + 1];
            bignum[0] = (char)(jinwei + iZero);
            for (int i = 0; i < longNum; i++)
            {
                bignum[i + 1] = tmpresult[i];
            }
            MaxDigit = longNum + 1;
        }
        else
        {
            if (!bUsePool && longNum > MaxDigit)
                bignum = new char[longNum];
            for (int i = 0; i < longNum; i++)
            {
                bignum[i] = tmpresult[i];
            }
            MaxDigit = longNum;
        }
        UpdateShortUnit();
    }
    /// <summary>
    /// A string with a point, or a receiver that has a fraction, goes through a BigNumber from
    /// BigNumberPool.New so the scaling in Add(BigNumber) applies; plain integers take the char
    /// path, which builds no BigNumber.
    /// </summary>
    public void Add(string num)
    {
        if (decimalnum != null || num.IndexOf('.') >= 0)
            Add(BigNumberPool.New(true, num));
        else
            Add(num.ToCharArray());
    }
    public void Sub(BigNumber subtrahend)
    {
        // Subtracts in place. The copy-and-negate step can bounce between Add and Sub, but it ends
        // in the digit loop below once both operands are integers of the same sign.
        if (subtrahend.bPositive != bPositive || decimalnum != null || subtrahend.decimalnum != null)
        {
            //减去即加上相反数（有小数时由 Add 算）；用副本，减去自身时不改到自身
            subtrahend = BigNumberPool.Copy(true, subtrahend);
            subtrahend.bPositive = !subtrahend.bPositive;
            Add(subtrahend);
            subtrahend.bPositive = !subtrahend.bPositive;
            return;
        }
        // sign is -1 when both are negative, which turns the signed result of CompareOther into a
        // comparison of magnitudes: compareRes * sign is 1 when |this| > |subtrahend|.
        bool positive = true;
        int longNum = subtrahend.Length;
        int t = 255;
        int sign = 1;
        if (subtrahend.bPositive == bPositive && !bPositive)
        {
            sign = -1;
        }
        int compareRes = CompareOther(subtrahend.bignum, subtrahend.Length, subtrahend.bPositive);

        //两数相同
        if (compareRes == 0)
        {
            if (!bUsePool)
                bignum = new char[1];
            bignum[0] = '0';
            bPositive = true;
            MaxDigit = 1;
            UpdateShortUnit();
            return;
        }
        //calculate = subtrahend;  this = this
        if (compareRes * sign == 1)
        {
            longNum = subtrahend.Length;
            t = 255;
            for (int i = subtrahend.Length - 1; i >= 0; i--)
            {
                calculate[t] = subtrahend.bignum[i];
                t--;
            }
            positive = bPositive;
        }
        //calculate = this this = calculate
        else if (compareRes * sign == -1)
        {
            longNum = MaxDigit;
            t = MAX - 1;
            for (int i = MaxDigit - 1; i >= 0; i--)
            {
                calculate[t] = bignum[i];
                t--;
            }
            if (MaxDigit != subtrahend.Length)
            {
                if (!bUsePool)
                    bignum = new char[subtrahend.Length];
                MaxDigit = subtrahend.Length;
            }
            for (int i = 0; i <= MaxDigit - 1; i++)
            {
                bignum[i] = subtrahend.bignum[i];
            }
            positive = !subtrahend.bPositive;
        }
        // Now bignum holds the larger magnitude and calculate's tail the smaller one, longNum
        // digits long. findPositive walks calculate from its last slot and stops once longNum
        // digits are used, after which the smaller operand contributes 0.
        int TPIndex = Math.Max(MaxDigit, longNum) - Math.Min(MaxDigit, longNum);
        int jinwei = 0;
        int r = Math.Max(MaxDigit, longNum) - 1;

        int findPositive = 0; //不为零的位置
        for (int i = Math.Max(MaxDigit, longNum) - 1; i >= 0; i--)
        {
            int tmpv0 = 0;
            int tmpv1 = 0;
            if (MaxDigit < Math.Max(MaxDigit, longNum))
            {
                if (i >= TPIndex)
                {
                    tmpv0 = bignum[i - TPIndex] - iZero;
                }

            }
            else
            {
                tmpv0 = bignum[i] - iZero;
            }
            if (longNum > findPositive)
            {
                tmpv1 = calculate[MAX - 1 - findPositive] - iZero;
                findPositive++;
            }
            // A negative digit difference borrows 10 from the next higher digit.
            int tmpsubvalue = tmpv0 - tmpv1 - jinwei;
            jinwei = 0;
            if (tmpsubvalue < 0)
            {
                tmpsubvalue += 10;
                jinwei = 1;
            }
            tmpresult[r] = (char)(tmpsubvalue + iZero);
            r--;
        }
        // Leading zeros of the difference are stripped, so 1000 - 1 gives "0999" and then "999";
        // an all-zero result becomes 0 with a positive sign.
        int positiveCount = 0;
        for (int i = 0; i < Math.Max(MaxDigit, longNum); i++)
        {
            if (tmpresult[i] != '0')
                break;
            positiveCount++;
        }
        if (positiveCount > 0)
        {
            if (Math.Max(MaxDigit, longNum) == positiveCount)
            {
                bignum[0] = '0';
                bPositive = true;
                MaxDigit = 1;
                UpdateShortUnit();
                return;
            }
            int j = 0;
            for (int i = positiveCount; i < Math.Max(MaxDigit, longNum); i++)
            {
                bignum[j] = tmpresult[i];
                j++;
            }
            MaxDigit = j;
        }
        else
        {
            for (int i = 0; i < Math.Max(MaxDigit, longNum); i++)
            {
                bignum[i] = tmpresult[i];
            }
            MaxDigit = Math.Max(MaxDigit, longNum);
        }
        bPositive = positive;
        UpdateShortUnit();
    }

    /// <summary>
    /// Subtracts an integer given as ASCII digits with an optional leading '-'. Differing signs
    /// turn into Add with the subtrahend's sign inverted. Equal signs drop the '-', point tmpMuch
    /// and tmpLess at the larger and smaller magnitude, and take the difference in tmpresult.
    /// </summary>
    public void Sub(char[] subtrahend)
    {
        char[] tmpMuch = bignum;
        char[] tmpLess = subtrahend;
        bool bigPositive = true;
        bool oPositive = true;

        if (subtrahend[0] == '-')
            oPositive = false;
        // As in Sub(BigNumber), sign is -1 when both are negative, so compareRes * sign compares
        // magnitudes.
        int sign = 1;
        if (oPositive == bPositive && !bPositive)
        {
            sign = -1;
        }

        if (oPositive != bPositive)
        {
            if (oPositive)
            {
                char[] tmp = subtrahend;
                subtrahend = new char[subtrahend.Length + 1];
                subtrahend[0] = '-';
                int i = 1;
                for (int it = 0; it <= tmp.Length - 1; it++)
                {
                    subtrahend[i] = tmp[it];
                    i++;
                }
            }
            else if (!oPositive)
            {
                char[] tmp = subtrahend;
                subtrahend = new char[subtrahend.Length - 1];
                int i = subtrahend.Length - 1;
                for (int it = tmp.Length - 1; it >= 1; it--)
                {
                    subtrahend[i] = tmp[it];
                    i--;
                }
            }
            Add(subtrahend);
            return;
        }
        // Both negative: the '-' is removed here and the sign is restored later through
        // bigPositive.
        if (!oPositive)
        {
            char[] tmp = subtrahend;
            subtrahend = new char[subtrahend.Length - 1];
            for (int i = 0; i < subtrahend.Length; i++)
            {
                subtrahend[i] = tmp[i + 1];
            }
        }

        int compareRes = CompareOther(subtrahend, subtrahend.Length, oPositive);
        //两数相同
        if (compareRes == 0)
        {
            if (!bUsePool)
                bignum = new char[1];
            bignum[0] = '0';
            bPositive = true;
            MaxDigit = 1;
            UpdateShortUnit();
            return;
        }

        // The result keeps this sign when |this| is larger, otherwise it takes the opposite of the
        // subtrahend's sign, so 3 - "5" gives -2.
        if (compareRes * sign == 1)
        {
            tmpMuch = bignum;
            tmpLess = subtrahend;
            bigPositive = bPositive;
        }
        else if (compareRes * sign == -1)
        {
            tmpMuch = subtrahend;
            tmpLess = bignum;
            bigPositive = !oPositive;
        }
        // TPIndex right-aligns the shorter magnitude; its positions left of that count as 0.
        int longNum = Math.Max(MaxDigit, subtrahend.Length);
        int TPIndex = Math.Abs(MaxDigit - subtrahend.Length);
        int jinwei = 0;
        int t = longNum - 1;
        for (int i = longNum - 1; i >= 0; i--)
        {
            int tmpv0 = 0;
            int tmpv1 = 0;
            if (tmpMuch.Length < longNum)
            {
                if (i >= TPIndex)
                {
                    tmpv0 = tmpMuch[i - TPIndex] - iZero;
                }

            }
            else
            {
                tmpv0 = tmpMuch[i] - iZero;
            }
            if (TPIndex > 0)
            {
                if (i >= TPIndex)
                {
                    tmpv1 = tmpLess[i - TPIndex] - iZero;
                }
            }
            else
            {
                tmpv1 = tmpLess[i] - iZero;
            }
            int tmpsubvalue = tmpv0 - tmpv1 - jinwei;
            jinwei = 0;
            if (tmpsubvalue < 0)
            {
                tmpsubvalue += 10;
                jinwei = 1;
            }
            tmpresult[t] = (char)(tmpsubvalue + iZero);
            t--;
        }
        int positiveCount = 0;
        // Grows bignum when the subtrahend is longer than the current array, before the digits are
        // copied back.
        if (!bUsePool && bignum.Length < longNum)
            bignum = new char[longNum];
        for (int i = 0; i < longNum; i++)
        {
            if (tmpresult[i] != '0')
                break;
            positiveCount++;
        }
        if (positiveCount > 0)
        {
            if (longNum == positiveCount)
            {
                bignum[0] = '0';
                bPositive = true;
                MaxDigit = 1;
                UpdateShortUnit();
                return;
            }
            int j = 0;
            for (int i = positiveCount; i < longNum; i++)
            {
                bignum[j] = tmpresult[i];
                j++;
            }
            MaxDigit = j;
        }
        else
        {
            for (int i = 0; i < longNum; i++)
            {
                bignum[i] = tmpresult[i];
            }
            MaxDigit = longNum;
        }
        bPositive = bigPositive;
        UpdateShortUnit();
    }
    /// <summary>
    /// Same routing as Add(string): strings with a point, or a receiver with a fraction, go through
    /// a BigNumber.
    /// </summary>
    public void Sub(string num)
    {
        if (decimalnum != null || num.IndexOf('.') >= 0)
            Sub(BigNumberPool.New(true, num));
        else
            Sub(num.ToCharArray());
    }

    /// <summary>
    /// 忽略小数运算乘法(整数乘法)
    /// </summary>
    /// <param name="multiplicand"></param>
    void MutIgnorDecimal(BigNumber multiplicand)
    {
        // Schoolbook multiplication of the integer digits. For each multiplicand digit from the
        // right, this × digit is written right-aligned into calculate, shifted left by m places
        // with zeros and added into tmpresult. The result is positive when both signs match, and
        // it has at most longNum = MaxDigit + multiplicand.Length digits.
        bool positive = (this.bPositive == multiplicand.bPositive);
        int longNum = MaxDigit + multiplicand.Length;
        // Slots are cleared to (char)0, not '0', so the row-adding loop and the final length check
        // can tell unwritten positions from written zero digits.
        for (int j = 0; j < longNum; j++)
        {
            tmpresult[j] = (char)0;
        }
        int i = 0;
        int t = 0;
        int jinwei = 0;
        int tmpvalue = 0;
        int tmpadd = 0;

        int firstRowLength = 0;
        int sumLength = 0;
        // E.g. 12 × 34: row m = 0 is 12 × 4 = 48; row m = 1 is 12 × 3 = 36, written one slot
        // further left with a '0' below it, i.e. 360; adding leaves tmpresult = [(char)0, '4',
        // '0', '8'], so the result is 408.
        for (int m = 0; m <= (multiplicand.Length - 1); m++)
        {

            t = MAX - m - 1;
            jinwei = 0;
            i = 0;
            for (int n = (MaxDigit - 1); n >= 0; n--)
            {
                // A digit product plus carry is at most 81 + 8 = 89, so the carry stays a single
                // digit.
                tmpvalue = (this.bignum[n] - iZero) * (multiplicand.bignum[multiplicand.Length - m - 1] - iZero) + jinwei;
                jinwei = 0;
                if (tmpvalue >= 10)
                {
                    int temp = tmpvalue;
                    tmpvalue %= 10;
                    jinwei = temp / 10;
                }
                calculate[t] = (char)(tmpvalue + iZero);
                t--;
                i++;
            }
            if (jinwei > 0)
            {
                calculate[t] = (char)(jinwei + iZero);
                i++;
            }
            // The m lowest slots of calculate get '0', shifting the row one place per multiplicand
            // digit; i counts the row's digits including these zeros.
            for (int k = (calculate.Length - 1); k > calculate.Length - m - 1; k--)
            {
                calculate[k] = '0';
                i++;
            }
            // The first row is copied as it is. Later rows are added digit by digit to the tail of
            // tmpresult, with unwritten slots read as 0 and a final carry stored one slot higher.
            if (firstRowLength == 0)
            {
                int j = longNum - 1;
                for (int it = calculate.Length - 1; it >= (MAX - i); it--)
                {
                    tmpresult[j] = calculate[it];
                    j--;
                }
                firstRowLength = i;
            }
            else
            {
                sumLength = Math.Max(firstRowLength, i);
                tmpadd = 0;
                int j = longNum - 1;
                for (int it = 0; it <= (sumLength - 1); it++)
                {
                    int tmpa = 0;
                    int tmpb = 0;
                    if (tmpresult[(longNum - 1) - it] != 0)
                    {
                        tmpa = tmpresult[(longNum - 1) - it] - iZero;
                    }
                    if (calculate[255 - it] != 0)
                    {
                        tmpb = calculate[255 - it] - iZero;
                    }
                    tmpvalue = tmpa + tmpb + tmpadd;
                    tmpadd = 0;
                    if (tmpvalue >= 10)
                    {
                        tmpadd = 1;
                        tmpvalue -= 10;
                    }
                    tmpresult[j] = (char)(tmpvalue + iZero);
                    j--;
                }
                if (tmpadd > 0)
                {
                    tmpresult[j] = (char)(tmpadd + iZero);
                }
            }


        }
        // tmpresult[0] still (char)0 means the product is one digit shorter than longNum, as with
        // 12 × 34. TrimZero then turns a zero product such as 0 × 45 = "00" into "0" with a
        // positive sign.
        if (tmpresult[0] == 0)
        {
            if (!bUsePool)
                bignum = new char[longNum - 1];
            for (int j = 0; j < longNum - 1; j++)
            {
                bignum[j] = tmpresult[j + 1];
            }
            MaxDigit = longNum - 1;
        }
        else
        {
            if (!bUsePool)
                bignum = new char[longNum];
            for (int j = 0; j < longNum; j++)
            {
                bignum[j] = tmpresult[j];
            }
            MaxDigit = longNum;
        }
        this.bPositive = positive;
        TrimZero();
        UpdateShortUnit();
    }

    // 乘
    public void Mut(BigNumber multiplicand)
    {
        // Multiplies in place. Each side with a fraction is scaled by 10 to the power of its
        // fraction length, the integers are multiplied, and DesTen divides by the combined power:
        // 1.5 × 2.25 becomes 15 × 225 = 3375, then 3.375. When only the multiplicand has a
        // fraction, this is not scaled and DesTen undoes only the multiplicand's power. At most
        // MAX_DECIMAL fraction digits are kept.
        if (decimalnum == null && multiplicand.decimalnum == null)
        {
            MutIgnorDecimal(multiplicand);
        }
        else if (decimalnum == null && multiplicand.decimalnum != null)
        {
            int pointIndex = multiplicand.decimalnum.Length;
            // MutTen scales the object from BigNumberPool.Copy, not the argument.
            multiplicand = BigNumberPool.Copy(true, multiplicand);
            multiplicand.MutTen(pointIndex);
            MutIgnorDecimal(multiplicand);
            DesTen(pointIndex, MAX_DECIMAL);
        }
        else if (decimalnum != null && multiplicand.decimalnum == null)
        {
            int pointIndex = decimalnum.Length;
            MutTen(pointIndex);
            MutIgnorDecimal(multiplicand);
            DesTen(pointIndex, MAX_DECIMAL);
        }
        else if (decimalnum != null && multiplicand.decimalnum != null)
        {
            int pointIndex = decimalnum.Length + multiplicand.decimalnum.Length;
            MutTen(decimalnum.Length);
            multiplicand = BigNumberPool.Copy(true, multiplicand);
            multiplicand.MutTen(multiplicand.decimalnum.Length);
            MutIgnorDecimal(multiplicand);
            DesTen(pointIndex, MAX_DECIMAL);
        }
    }

    public void Mut(string sMultiplicand)
    {
        // The factor is parsed through BigNumberPool.New, so a string with a point or a suffix is
        // accepted.
        BigNumber multiplicand = BigNumberPool.New(true, sMultiplicand);
        Mut(multiplicand);
    }

    public void MutTen(int n)
    {
        // Multiplies by 10^n by moving the point n places right; n = 0 and the plain value 0 leave
        // the value unchanged, and a negative n goes to DesTen. Without a fraction, n zeros are
        // added. Otherwise the first n fraction digits, padded with '0' when the fraction is
        // shorter, move into the integer part and the rest stays as the fraction, e.g. 12.5 with n
        // = 3 gives 12500.
        if (n == 0)
            return;
        if (decimalnum == null && MaxDigit <= 1 && bignum[0] == '0')
            return;
        if (n < 0)
        {
            DesTen(-n, MAX_DECIMAL);
            return;
        }
        if (decimalnum == null)
        {
            if (!bUsePool)
            {
                char[] tmpChar = new char[MaxDigit + n];
                for (int i = 0; i < MaxDigit; i++)
                {
                    tmpChar[i] = bignum[i];
                }
                for (int i = 0; i < n; i++)
                {
                    tmpChar[MaxDigit + i] = '0';
                }
                bignum = tmpChar;
            }
            else
            {
                // Pooled: the zeros are written after the current digits in place, so the buffer
                // needs n spare slots.
                for (int i = 0; i < n; i++)
                {
                    bignum[MaxDigit + i] = '0';
                }
            }
            MaxDigit += n;
        }
        else
        {
            // tmpresult[0..n-1] receives the digits that cross the point; tmpDecimalnum2 keeps the
            // rest of the fraction, or stays null when all of it moves.
            char[] tmpDecimalnum = decimalnum;
            char[] tmpDecimalnum2 = null;
            if (tmpDecimalnum.Length > n)
            {
                tmpDecimalnum2 = new char[tmpDecimalnum.Length - n];
                for (int i = 0; i < tmpDecimalnum.Length; i++)
                {
                    if (i >= n)
                    {
                        tmpDecimalnum2[i - n] = tmpDecimalnum[i];
                    }
                    else
                    {
                        tmpresult[i] = tmpDecimalnum[i];
                    }
                }
            }
            else
            {
                for (int i = 0; i < n; i++)
                {
                    if (i >= tmpDecimalnum.Length)
                    {
                        tmpresult[i] = '0';
                    }
                    else
                    {
                        tmpresult[i] = tmpDecimalnum[i];
                    }
                }
            }
            decimalnum = tmpDecimalnum2;
            // An integer part of 0 is replaced, not extended, and leading zeros of the moved
            // digits are skipped: 0.0456 with n = 2 moves "04", keeps fraction "56" and gets
            // integer "4", i.e. 4.56. If every moved digit is '0', the integer part stays "0".
            if (MaxDigit == 1 && bignum[0] == '0')
            {
                MaxDigit = n;
                for (int i = 0; i < n; i++)
                {
                    if (tmpresult[i] != '0')
                        break;
                    MaxDigit--;
                }
                if (MaxDigit == 0)
                {
                    bignum[0] = '0';
                    MaxDigit = 1;
                    TrimZero();
                    UpdateShortUnit();
                    return;
                }
                if (!bUsePool)
                    bignum = new char[MaxDigit];
                int m = 0;
                for (int i = n - MaxDigit; i < n; i++)
                {
                    bignum[m] = tmpresult[i];
                    m++;
                }
            }
            else
            {
                // Otherwise the moved digits are appended after the existing integer digits.
                if (!bUsePool)
                {
                    char[] tmpChar = new char[MaxDigit + n];
                    for (int i = 0; i < MaxDigit; i++)
                    {
                        tmpChar[i] = bignum[i];
                    }
                    bignum = tmpChar;
                }
                for (int i = 0; i < n; i++)
                {
                    bignum[MaxDigit + i] = tmpresult[i];
                }
                MaxDigit += n;
            }
        }
        UpdateShortUnit();
    }

    /// <summary>
    /// 除法忽略小数部分
    /// </summary>
    /// <param name="divisor"></param>
    /// <param name="saveDecimalCount">最大保留小数位数</param>
    public void DesIgnorDecimal(BigNumber divisor, int saveDecimalCount = 0)
    {
        // Long division of the integer digits. The running remainder sits right-aligned at the end
        // of calculate with dividendLen digits. Each pass brings down the next dividend digit into
        // slot 255, picks the largest quotient digit whose product with the divisor fits,
        // subtracts it and shifts the remainder left. One quotient digit per dividend digit goes
        // to tmpresult. If saveDecimalCount > 0 and a remainder is left, the same steps continue
        // on brought-down zeros for up to that many fraction digits, truncated rather than
        // rounded.
        bool positive = (this.bPositive == divisor.bPositive);
        //特殊情况
        if (divisor.Length == 1 && divisor.bignum[0] == '1')
        {
            // Dividing by 1 only sets the sign; the digits and any fraction are kept.
            this.bPositive = positive;
            TrimZero();
            return;
        }
        int longNum = MaxDigit;
        // Quotient slots start as (char)0; slots that stay unwritten are cut after the loop.
        for (int i = 0; i < longNum; i++)
        {
            tmpresult[i] = (char)0;
        }
        //待除数和除数相等
        if (CompareOther(divisor.bignum, divisor.Length, divisor.bPositive) == 0)
        {
            // Equal digits with equal signs give exactly 1. CompareOther includes the sign, so -5
            // / 5 takes the general path.
            bignum[0] = '1';
            bPositive = positive;
            MaxDigit = 1;
            decimalnum = null;
            UpdateShortUnit();
            return;
        }

        int divisorLen = divisor.Length;
        int dividendLen = 0;    // dividend长度
        int divideInt = 0;
        // divisorFirstDigit, together with the leading one or two remainder digits, gives
        // quotientGuess, where the trial loop below starts.
        int divisorFirstDigit = divisor.bignum[0] - iZero;
        int quotientGuess = 9;

        for (int i = 0; i < MaxDigit; i++)
        {
            dividendLen++;
            // The previous pass shifted the remainder one slot left, so slot 255 is free for the
            // next dividend digit.
            calculate[255] = bignum[i];

            //step1: 确定除数位数
            if (dividendLen < divisorLen)
            {
                tmpresult[i] = '0';  //充当补零操作
            }
            else
            {
                // 表示dividendLen >= divisorLen
                bool meTooBig = false;          //dividend大于divisor
                bool isEqual = false;
                //初始化余数和quotientGuess
                int meInt = calculate[MAX - dividendLen] - iZero;
                divideInt = 0;
                quotientGuess = 9;
                if (dividendLen == divisorLen)   //直接比较大小
                {
                    // Remainder and divisor have equal length, so the first differing digit
                    // decides: larger means at least one divisor fits, with the guess taken from
                    // the leading digits; smaller means quotient digit 0; no difference means
                    // exactly 1 with remainder 0.
                    bool meHasExtraDight = false;
                    for (int j = 0; j < dividendLen; j++)
                    {
                        if (calculate[MAX - dividendLen + j] > divisor.bignum[j])
                        {
                            meTooBig = true;
                            if (divisorFirstDigit == 0)
                                break;
                            quotientGuess = Math.Max(0, meInt / divisorFirstDigit);
                            break;
                        }
                        else if (calculate[MAX - dividendLen + j] < divisor.bignum[j])
                        {
                            meHasExtraDight = true;
                            break;
                        }
                    }
                    if (!meTooBig && !meHasExtraDight)
                        isEqual = true;
                }
                else
                {
                    // The remainder is longer than the divisor, so the guess uses its two leading
                    // digits: remainder 189 and divisor 19 give 18 / 1 = 18. The guess can exceed
                    // 9; the trial loop walks down from it.
                    meTooBig = true;
                    divideInt = meInt * 10 + (calculate[MAX - dividendLen + 1] - iZero);
                    if (divisorFirstDigit != 0)
                        quotientGuess = Math.Max(0, divideInt / divisorFirstDigit);
                }

                //从商quotientGuess开始试探
                if (meTooBig)
                {
                    // Tries quotient digits downward. integer receives divisor × j with its last
                    // digit at index divisorLen; tmpCount is the product length, divisorLen + 1
                    // with the carry at index 0, or divisorLen starting at index 1. The first j
                    // whose product is not larger than the remainder becomes the quotient digit.
                    for (int j = quotientGuess; j >= 0; j--)
                    {
                        int jinwei = 0;
                        int tmpCount = divisorLen + 1;
                        for (int it = 0; it < (divisorLen); it++)
                        {
                            int tmpvalue = (divisor.bignum[(divisorLen) - 1 - it] - iZero) * j + jinwei;
                            jinwei = 0;
                            if (tmpvalue >= 10)
                            {
                                int temp = tmpvalue;
                                tmpvalue %= 10;
                                jinwei = temp / 10;
                            }
                            integer[tmpCount - 1 - it] = (char)(tmpvalue + iZero);
                        }
                        if (jinwei > 0)
                        {
                            integer[0] = (char)(jinwei + iZero);
                        }
                        else
                        {
                            tmpCount--;
                        }
                        bool canSub = false;
                        bool equalSub = false;

                        // A product shorter than the remainder always fits. Equal lengths are
                        // compared digit by digit, and an exact match means the remainder becomes
                        // 0.
                        if (dividendLen > tmpCount)
                        {
                            canSub = true;
                        }
                        else if (dividendLen == tmpCount)
                        {
                            bool isElse = false;
                            for (int k = 0; k < dividendLen; k++)
                            {
                                if (calculate[MAX - dividendLen + k] > integer[(divisorLen) - tmpCount + 1 + k])
                                {
                                    canSub = true;
                                    break;
                                }
                                else if (calculate[MAX - dividendLen + k] < integer[(divisorLen) - tmpCount + 1 + k])
                                {
                                    isElse = true;
                                    break;
                                }
                            }
                            if (!isElse && !canSub)
                                equalSub = true;  //equalSub为true时，能被整除
                        }
                        //从大到小试探找到第一个可以整除的数choice
                        if (canSub || equalSub)
                        {
                            tmpresult[i] = (char)(j + iZero);

                            if (equalSub)        //能被整除，余数为0
                            {
                                for (int k = 0; k < dividendLen; k++)
                                {
                                    calculate[255 - k] = '0';
                                }
                                dividendLen = 0;
                                break;
                            }
                            else
                            {
                                // Subtracts the product from the last tmpCount digits of the
                                // remainder. A leftover borrow that brings the remainder's top
                                // digit to 0 shortens the remainder by one, so 10 - 9 leaves "1"
                                // with dividendLen 1.
                                int xiaJin = 0;     //顺序减
                                for (int k = 0; k < tmpCount; k++)
                                {
                                    int curDight = calculate[255 - k] - iZero;
                                    int tempDight = integer[(divisorLen) - k] - iZero;
                                    int tempSubValue = curDight - tempDight - xiaJin;
                                    xiaJin = 0;
                                    if (tempSubValue < 0)
                                    {
                                        tempSubValue += 10;
                                        xiaJin = 1;
                                    }
                                    calculate[255 - k] = (char)(tempSubValue + iZero);
                                }
                                if (xiaJin > 0 && (calculate[MAX - dividendLen] - iZero - xiaJin) <= 0)
                                {
                                    dividendLen--;
                                }
                                break;
                            }

                        }
                    }
                }
                else if (isEqual)
                {
                    tmpresult[i] = '1';
                    dividendLen = 0;
                }
                else
                {
                    tmpresult[i] = '0';
                }
            }

            // Shifts the remainder one slot left to free slot 255 and drops its leading '0' digits
            // from the count, so "05" becomes the one-digit remainder 5. shiftCount grows only
            // while every digit seen so far is '0'.
            int tmpNotZeroCount = dividendLen;
            int shiftCount = 0;
            for (int i2 = 0; i2 < dividendLen; i2++)
            {
                if (tmpNotZeroCount == (dividendLen - i2) && calculate[MAX - dividendLen + i2] == '0')
                {
                    tmpNotZeroCount--;
                    shiftCount++;
                }
                calculate[MAX - dividendLen + i2 - 1] = calculate[MAX - dividendLen + i2];
            }
            dividendLen -= shiftCount;
        }
        // Leading '0' quotient digits and trailing unwritten slots are cut, and an empty quotient
        // becomes 0. E.g. 75 / 2 leaves quotient "37" and remainder 1; 1 / 8 leaves quotient "0"
        // and remainder 1.
        int queY0Count = 0;
        for (int i = 0; i < longNum; i++)
        {
            if (tmpresult[i] != '0')
                break;
            queY0Count++;
        }
        int queY0Count2 = 0;
        for (int i = longNum - 1; i >= 0; i--)
        {
            if (tmpresult[i] != 0)
                break;
            queY0Count2++;
        }
        if ((longNum - queY0Count - queY0Count2) <= 0)
        {
            bignum[0] = '0';
            MaxDigit = 1;
        }
        else
        {
            int tmpLength = (longNum - queY0Count - queY0Count2);
            if (!bUsePool)
                bignum = new char[tmpLength];
            int m = 0;
            for (int i = queY0Count; i < (queY0Count + tmpLength); i++)
            {
                bignum[m] = tmpresult[i];
                m++;
            }
            MaxDigit = tmpLength;
        }
        // The fraction computed below replaces any earlier one; it stays null when no fraction
        // digits are requested or nothing is left over.
        bPositive = positive;
        decimalnum = null;
        //开始计算小数
        if (saveDecimalCount > 0 && dividendLen > 0)
        {
            // Each fraction digit brings down a '0' and repeats the step above, storing the digit
            // in decimalnumber and counting it in tmpCount. Trial products now go into tmpresult,
            // which is free by then because the integer quotient has been copied into bignum. E.g.
            // 1 / 8 with 2 places gives 0.12: 10 yields 1 and leaves 2, 20 yields 2 and leaves 4,
            // and the limit ends the loop.
            int tmpCount = 0;
            for (int im = 0; im < saveDecimalCount; im++)
            {
                if (dividendLen == 0)
                    break;
                dividendLen++;    // dividend长度
                calculate[255] = '0';
                if (dividendLen < divisorLen)
                {
                    decimalnumber[im] = '0';  //充当补零操作
                    tmpCount++;
                }
                else
                {
                    // 表示dividendLen >= divisorLen
                    bool meTooBig = false;
                    bool isEqual = false;
                    int meInt = calculate[MAX - dividendLen] - iZero;
                    divideInt = 0;
                    quotientGuess = 9;
                    if (dividendLen == divisorLen)   //直接比较大小
                    {
                        bool meHasExtraDight = false;
                        for (int m = 0; m < dividendLen; m++)
                        {
                            if (calculate[MAX - dividendLen + m] > divisor.bignum[m])
                            {
                                meTooBig = true;
                                if (divisorFirstDigit == 0)
                                    break;
                                quotientGuess = Math.Max(0, meInt / divisorFirstDigit);
                                break;
                            }
                            else if (calculate[MAX - dividendLen + m] < divisor.bignum[m])
                            {
                                meHasExtraDight = true;
                                break;
                            }
                        }
                        if (!meTooBig && !meHasExtraDight)
                            isEqual = true;
                    }
                    else
                    {
                        meTooBig = true;
                        divideInt = meInt * 10 + (calculate[MAX - dividendLen + 1] - iZero);
                        if (divisorFirstDigit != 0)
                            quotientGuess = Math.Max(0, divideInt / divisorFirstDigit);
                    }

                    if (meTooBig)
                    {
                        int tmpCount2 = divisorLen + 1;
                        for (int j = quotientGuess; j >= 0; j--)
                        {
                            int jinwei = 0;
                            tmpCount2 = divisorLen + 1;
                            for (int it = 0; it < (divisorLen); it++)
                            {
                                int tmpvalue = (divisor.bignum[(divisorLen) - 1 - it] - iZero) * j + jinwei;
                                jinwei = 0;
                                if (tmpvalue >= 10)
                                {
                                    int temp = tmpvalue;
                                    tmpvalue %= 10;
                                    jinwei = temp / 10;
                                }
                                tmpresult[tmpCount2 - 1 - it] = (char)(tmpvalue + iZero);
                            }
                            if (jinwei > 0)
                            {
                                tmpresult[0] = (char)(jinwei + iZero);
                            }
                            else
                            {
                                tmpCount2--;
                            }
                            bool canSub = false;
                            bool equalSub = false;

                            if (dividendLen > tmpCount2)
                            {
                                canSub = true;
                            }
                            else if (dividendLen == tmpCount2)
                            {
                                bool isElse = false;
                                for (int k = 0; k < dividendLen; k++)
                                {
                                    if (calculate[MAX - dividendLen + k] > tmpresult[(divisorLen) - tmpCount2 + 1 + k])
                                    {
                                        canSub = true;
                                        break;
                                    }
                                    else if (calculate[MAX - dividendLen + k] < tmpresult[(divisorLen) - tmpCount2 + 1 + k])
                                    {
                                        isElse = true;
                                        break;
                                    }
                                }
                                if (!isElse && !canSub)
                                    equalSub = true;  //equalSub为true时，能被整除
                            }
                            //从大到小试探找到第一个可以整除的数choice
                            if (canSub || equalSub)    //可以整除
                            {
                                decimalnumber[im] = (char)(j + iZero);

                                if (equalSub)        //能被整除，余数为0
                                {
                                    for (int k = 0; k < dividendLen; k++)
                                    {
                                        calculate[255 - k] = '0';
                                    }
                                    dividendLen = 0;
                                    break;
                                }
                                else
                                {
                                    int xiaJin = 0;     //顺序减
                                    for (int k = 0; k < tmpCount2; k++)
                                    {
                                        int curDight = calculate[255 - k] - iZero;
                                        int tempDight = tmpresult[(divisorLen) - k] - iZero;
                                        int tempSubValue = curDight - tempDight - xiaJin;
                                        xiaJin = 0;
                                        if (tempSubValue < 0)
                                        {
                                            tempSubValue += 10;
                                            xiaJin = 1;
                                        }
                                        calculate[255 - k] = (char)(tempSubValue + iZero);
                                    }
                                    if (xiaJin > 0 && (calculate[MAX - dividendLen] - iZero - xiaJin) <= 0)
                                    {
                                        dividendLen--;
                                    }
                                    break;
                                }

                            }
                        }
                    }
                    else if (isEqual)      //商为1,相等，余数为0   
                    {
                        decimalnumber[im] = '1';
                        dividendLen = 0;
                    }
                    else                    //商0，余数不变
                    {
                        decimalnumber[im] = '0';
                    }
                    tmpCount++;
                }
                int tmpNotZeroCount = dividendLen;
                int shiftCount = 0;
                for (int i2 = 0; i2 < dividendLen; i2++)
                {
                    if (tmpNotZeroCount == (dividendLen - i2) && calculate[MAX - dividendLen + i2] == '0')
                    {
                        tmpNotZeroCount--;
                        shiftCount++;
                    }
                    calculate[MAX - dividendLen + i2 - 1] = calculate[MAX - dividendLen + i2];
                }
                dividendLen -= shiftCount;
            }
            // Only the digits produced are stored, and an exact division ends early: 1 / 4 with 5
            // places stores "25".
            decimalnum = new char[tmpCount];
            for (int i = 0; i < tmpCount; i++)
            {
                decimalnum[i] = decimalnumber[i];
            }
        }
        TrimZero();
        UpdateShortUnit();
    }



    public void Des(BigNumber divisor, int saveDecimalCount = 0)
    {
        // Divides in place, keeping at most saveDecimalCount truncated fraction digits. When the
        // divisor has a fraction, both sides are scaled by the same power, so the quotient is
        // unchanged. When only this has one, this is scaled and DesTen divides the quotient back:
        // 7.5 / 2 with 2 places is 75 / 2 = 37.5, then 3.75.
        saveDecimalCount = Math.Min(saveDecimalCount, MAX_DECIMAL);
        if (decimalnum == null && divisor.decimalnum == null)
        {
            DesIgnorDecimal(divisor, saveDecimalCount);
        }
        else if (decimalnum == null && divisor.decimalnum != null)
        {
            int pointIndex = divisor.decimalnum.Length;
            // MutTen scales the object from BigNumberPool.Copy, not the divisor argument.
            divisor = BigNumberPool.Copy(true, divisor);
            divisor.MutTen(pointIndex);
            MutTen(pointIndex);
            DesIgnorDecimal(divisor, saveDecimalCount);
        }
        else if (decimalnum != null && divisor.decimalnum == null)
        {
            int pointIndex = decimalnum.Length;
            MutTen(pointIndex);
            DesIgnorDecimal(divisor, saveDecimalCount);
            DesTen(pointIndex, saveDecimalCount);
        }
        else if (decimalnum != null && divisor.decimalnum != null)
        {
            // Scaling both by the longer fraction length turns both into integers.
            int maxPointIndex = Math.Max(decimalnum.Length, divisor.decimalnum.Length);
            divisor = BigNumberPool.Copy(true, divisor);
            divisor.MutTen(maxPointIndex);
            MutTen(maxPointIndex);
            DesIgnorDecimal(divisor, saveDecimalCount);
        }
    }

    public void Des(string sDivisor, int saveDecimalCount = 0)
    {
        // The divisor is parsed through BigNumberPool.New, so strings with a point or a suffix are
        // accepted.
        BigNumber divisor = BigNumberPool.New(true, sDivisor);
        Des(divisor, saveDecimalCount);
    }

    public void Rounding()
    {
        // Rounds to an integer, half away from zero, on the first fraction digit: 2.5 adds 1 and
        // becomes 3, -2.5 adds -1 and becomes -3, and 2.4 and -2.4 become 2 and -2. The fraction
        // is dropped afterwards.
        if (decimalnum != null && decimalnum.Length > 0 && decimalnum[0] >= '5')
        {
            Add(bPositive ? "1" : "-1");
        }
        decimalnum = null;
        TrimZero();
    }

    public void DecimalRounding()
    {
        // The local names are the reverse of UpdateShortUnit's: here lowThreePlace is the exponent
        // and highthreePlace the length of the leading group. Index highthreePlace is therefore
        // the displayed decimal digit, and highthreePlace + 1 the digit that decides rounding.
        int lowThreePlace = (MaxDigit - 1) / 3 * 3;
        int highthreePlace = MaxDigit - lowThreePlace;
        bool had = false;
        // Rounds to the precision of the short display: the leading group plus one digit is kept,
        // the next digit rounds up at 5 or more, and lower digits become 0, e.g. 1256000 becomes
        // 1300000 and 1234567 becomes 1200000. Values of up to three digits round on the first
        // fraction digit instead. Rounding raises the magnitude whatever the sign, and the
        // fraction is dropped.
        if (MaxDigit <= 3)
        {
            if (decimalnum != null && decimalnum[0] >= '5')
                had = true;
        }
        else
        {
            if (bignum[highthreePlace + 1] >= '5')
                had = true;
        }

        int jinwei = 0;
        int tmpvalue = 0;
        int tmpadd = 0;
        for (int i = MaxDigit - 1; i >= 0; i--)
        {
            tmpvalue = 0;
            tmpadd = 0;
            if (MaxDigit <= 3)
            {
                tmpvalue = bignum[i] - iZero;
                tmpadd = (had && i == (MaxDigit - 1)) ? 1 : 0;
            }
            else
            {
                tmpvalue = i > highthreePlace ? 0 : bignum[i] - iZero;
                tmpadd = (had && i == highthreePlace) ? 1 : 0;
            }
            int tmpaddvalue = tmpvalue + tmpadd + jinwei;
            jinwei = 0;
            if (tmpaddvalue >= 10)
            {
                jinwei = 1;
                tmpaddvalue -= 10;
            }
            tmpresult[i] = (char)(tmpaddvalue + iZero);
        }
        // A carry out of the top digit adds a leading '1': 9960000 becomes 10000000, and 999.5
        // becomes 1000.
        if (jinwei > 0)
        {
            if (!bUsePool)
                bignum = new char[MaxDigit + 1];
            bignum[0] = (char)(jinwei + iZero);
            for (int i = 0; i < MaxDigit; i++)
            {
                bignum[i + 1] = tmpresult[i];
            }
            MaxDigit += 1;
        }
        else
        {
            for (int i = 0; i < MaxDigit; i++)
            {
                bignum[i] = tmpresult[i];
            }
        }
        decimalnum = null;
        TrimZero();
        UpdateShortUnit();
    }

    public void Ceil()
    {
        // Rounds toward positive infinity: a positive value with a fraction gains 1, so 2.1 gives
        // 3, while a negative one only loses its fraction, so -2.1 gives -2.
        if (decimalnum != null && decimalnum.Length > 0 && bPositive)
        {
            Add("1");
        }
        decimalnum = null;
        TrimZero();
    }

    public void DecimalCeil()
    {
        // Rounds up at the precision of the short display. If any integer digit after the
        // displayed decimal digit is non-zero, those digits become 0 and a positive value gains 1
        // at the decimal digit, e.g. 1201000 becomes 1300000; a negative value is only cut. With
        // three or fewer integer digits nothing lies past that position, so the value is returned
        // unchanged. The fraction array is neither read nor changed.
        int lowThreePlace = (MaxDigit - 1) / 3 * 3;
        int highthreePlace = MaxDigit - lowThreePlace;
        int jinwei = 0;
        bool had = false;
        int tmpvalue = 0;
        int tmpadd = 0;

        for (int i = MaxDigit - 1; i >= 0; i--)
        {
            tmpvalue = bignum[i] - iZero;
            if (i > highthreePlace && tmpvalue != 0)
            {
                had = true;
                break;
            }
        }
        if (!had)
            return;

        for (int i = MaxDigit - 1; i >= 0; i--)
        {
            tmpvalue = 0;
            tmpadd = 0;
            tmpvalue = i > highthreePlace ? 0 : bignum[i] - iZero;
            tmpadd = (i == highthreePlace && bPositive) ? 1 : 0;
            int tmpaddvalue = tmpvalue + tmpadd + jinwei;
            jinwei = 0;
            if (tmpaddvalue >= 10)
            {
                jinwei = 1;
                tmpaddvalue -= 10;
            }
            tmpresult[i] = (char)(tmpaddvalue + iZero);
        }
        if (jinwei > 0)
        {
            if (!bUsePool)
                bignum = new char[MaxDigit + 1];
            bignum[0] = (char)(jinwei + iZero);
            for (int i = 0; i < MaxDigit; i++)
            {
                bignum[i + 1] = tmpresult[i];
            }
            MaxDigit += 1;
        }
        else
        {
            for (int i = 0; i < MaxDigit; i++)
            {
                bignum[i] = tmpresult[i];
            }
        }
        UpdateShortUnit();
    }


    ///  百分比
    /// divisor 除数
    public float Percent(BigNumber divisor, int saveDecimalCount = 2)
    {
        // Returns this / divisor as a float without changing either number, e.g. 1 and 4 give
        // 0.25, and equal values give 1. The long division matches DesIgnorDecimal, except that
        // quotient digits go to integer, trial products to tmpresult, every trial starts at 9, and
        // up to saveDecimalCount fraction digits go to decimalnumber. Fractions of both operands
        // are ignored.
        bool positive = (this.bPositive == divisor.bPositive);
        int longNum = MaxDigit;
        int decimalCount = 0;
        //待除数和除数相等
        if (CompareOther(divisor.bignum, divisor.Length, divisor.bPositive) == 0)
        {
            return 1;
        }

        // digitIndex plays the part of dividendLen: the length of the running remainder at the end
        // of calculate.
        int digitIndex = 0;
        int divisorLen = divisor.Length;
        for (int i = 0; i < longNum; i++)
        {
            digitIndex++;
            calculate[255] = bignum[i];

            //step1: 确定除数位数
            if (digitIndex < divisorLen)
            {
                integer[i] = '0';  //充当补零操作
            }
            else
            {
                // 表示dividendLen >= divisorLen
                bool meTooBig = false;  //dividend大于divisor
                bool isEqual = false;
                if (digitIndex == divisorLen)   //直接比较大小
                {
                    bool meHasExtraDight = false;
                    for (int j = 0; j < digitIndex; j++)
                    {
                        if (calculate[MAX - digitIndex + j] > divisor.bignum[j])
                        {
                            meTooBig = true;
                            break;
                        }
                        else if (calculate[MAX - digitIndex + j] < divisor.bignum[j])
                        {
                            meHasExtraDight = true;
                            break;
                        }
                    }
                    if (!meTooBig && !meHasExtraDight)
                        isEqual = true;
                }
                else
                {
                    meTooBig = true;
                }


                if (meTooBig)
                {
                    int tmpCount2 = divisorLen + 1;
                    for (int j = 9; j >= 0; j--)
                    {
                        int jinwei = 0;
                        tmpCount2 = divisorLen + 1;
                        for (int it = 0; it < (divisorLen); it++)
                        {
                            int tmpvalue = (divisor.bignum[(divisorLen) - 1 - it] - iZero) * j + jinwei;
                            jinwei = 0;
                            if (tmpvalue >= 10)
                            {
                                int temp = tmpvalue;
                                tmpvalue %= 10;
                                jinwei = temp / 10;
                            }
                            tmpresult[tmpCount2 - 1 - it] = (char)(tmpvalue + iZero);
                        }
                        if (jinwei > 0)
                        {
                            tmpresult[0] = (char)(jinwei + iZero);
                        }
                        else
                        {
                            tmpCount2--;
                        }
                        bool canSub = false;
                        bool equalSub = false;

                        if (digitIndex > tmpCount2)
                        {
                            canSub = true;
                        }
                        else if (digitIndex == tmpCount2)
                        {
                            bool isElse = false;
                            for (int k = 0; k < digitIndex; k++)
                            {
                                if (calculate[MAX - digitIndex + k] > tmpresult[(divisorLen) - tmpCount2 + 1 + k])
                                {
                                    canSub = true;
                                    break;
                                }
                                else if (calculate[MAX - digitIndex + k] < tmpresult[(divisorLen) - tmpCount2 + 1 + k])
                                {
                                    isElse = true;
                                    break;
                                }
                            }
                            if (!isElse && !canSub)
                                equalSub = true;  //equalSub为true时，能被整除
                        }
                        //从大到小试探找到第一个可以整除的数choice
                        if (canSub || equalSub)    //可以整除
                        {
                            integer[i] = (char)(j + iZero);

                            if (equalSub)        //能被整除，余数为0
                            {
                                for (int k = 0; k < digitIndex; k++)
                                {
                                    calculate[255 - k] = '0';
                                }
                                digitIndex = 0;
                                break;
                            }
                            else
                            {
                                int xiaJin = 0;     //顺序减
                                for (int k = 0; k < tmpCount2; k++)
                                {
                                    int curDight = calculate[255 - k] - iZero;
                                    int tempDight = tmpresult[(divisorLen) - k] - iZero;
                                    int tempSubValue = curDight - tempDight - xiaJin;
                                    xiaJin = 0;
                                    if (tempSubValue < 0)
                                    {
                                        tempSubValue += 10;
                                        xiaJin = 1;
                                    }
                                    calculate[255 - k] = (char)(tempSubValue + iZero);
                                }
                                if (xiaJin > 0 && (calculate[MAX - digitIndex] - iZero - xiaJin) <= 0)
                                {
                                    digitIndex--;
                                }
                                break;
                            }

                        }
                    }
                }
                else if (isEqual)      //商为1,相等，余数为0   
                {
                    integer[i] = '1';
                    digitIndex = 0;
                }
                else                    //商0，余数不变
                {
                    integer[i] = '0';
                }
            }

            int tmpNotZeroCount = digitIndex;
            int shiftCount = 0;
            for (int i2 = 0; i2 < digitIndex; i2++)
            {
                if (tmpNotZeroCount == (digitIndex - i2) && calculate[MAX - digitIndex + i2] == '0')
                {
                    tmpNotZeroCount--;
                    shiftCount++;
                }
                calculate[MAX - digitIndex + i2 - 1] = calculate[MAX - digitIndex + i2];
            }
            digitIndex -= shiftCount;
        }
        // Fraction digits are produced only while a remainder is left; decimalCount records how
        // many were written, so the float sum reads only those.
        if (digitIndex > 0)
        {
            for (int im = 0; im < saveDecimalCount; im++)
            {
                if (digitIndex == 0)
                    break;
                decimalCount++;
                digitIndex++;    // dividend长度
                calculate[255] = '0';
                if (digitIndex < divisorLen)
                {
                    decimalnumber[im] = '0';  //充当补零操作
                }
                else
                {
                    // 表示dividendLen >= divisorLen
                    bool meTooBig = false;
                    bool isEqual = false;
                    if (digitIndex == divisorLen)   //直接比较大小
                    {
                        bool meHasExtraDight = false;
                        for (int m = 0; m < digitIndex; m++)
                        {
                            if (calculate[MAX - digitIndex + m] > divisor.bignum[m])
                            {
                                meTooBig = true;
                                break;
                            }
                            else if (calculate[MAX - digitIndex + m] < divisor.bignum[m])
                            {
                                meHasExtraDight = true;
                                break;
                            }
                        }
                        if (!meTooBig && !meHasExtraDight)
                            isEqual = true;
                    }
                    else
                    {
                        meTooBig = true;

                    }

                    if (meTooBig)
                    {
                        int tmpCount2 = divisorLen + 1;
                        for (int j = 9; j >= 0; j--)
                        {
                            int jinwei = 0;
                            tmpCount2 = divisorLen + 1;
                            for (int it = 0; it < (divisorLen); it++)
                            {
                                int tmpvalue = (divisor.bignum[(divisorLen) - 1 - it] - iZero) * j + jinwei;
                                jinwei = 0;
                                if (tmpvalue >= 10)
                                {
                                    int temp = tmpvalue;
                                    tmpvalue %= 10;
                                    jinwei = temp / 10;
                                }
                                tmpresult[tmpCount2 - 1 - it] = (char)(tmpvalue + iZero);
                            }
                            if (jinwei > 0)
                            {
                                tmpresult[0] = (char)(jinwei + iZero);
                            }
                            else
                            {
                                tmpCount2--;
                            }
                            bool canSub = false;
                            bool equalSub = false;

                            if (digitIndex > tmpCount2)
                            {
                                canSub = true;
                            }
                            else if (digitIndex == tmpCount2)
                            {
                                bool isElse = false;
                                for (int k = 0; k < digitIndex; k++)
                                {
                                    if (calculate[MAX - digitIndex + k] > tmpresult[(divisorLen) - tmpCount2 + 1 + k])
                                    {
                                        canSub = true;
                                        break;
                                    }
                                    else if (calculate[MAX - digitIndex + k] < tmpresult[(divisorLen) - tmpCount2 + 1 + k])
                                    {
                                        isElse = true;
                                        break;
                                    }
                                }
                                if (!isElse && !canSub)
                                    equalSub = true;  //equalSub为true时，能被整除
                            }
                            //从大到小试探找到第一个可以整除的数choice
                            if (canSub || equalSub)    //可以整除
                            {
                                decimalnumber[im] = (char)(j + iZero);

                                if (equalSub)        //能被整除，余数为0
                                {
                                    for (int k = 0; k < digitIndex; k++)
                                    {
                                        calculate[255 - k] = '0';
                                    }
                                    digitIndex = 0;
                                    break;
                                }
                                else
                                {
                                    int xiaJin = 0;     //顺序减
                                    for (int k = 0; k < tmpCount2; k++)
                                    {
                                        int curDight = calculate[255 - k] - iZero;
                                        int tempDight = tmpresult[(divisorLen) - k] - iZero;
                                        int tempSubValue = curDight - tempDight - xiaJin;
                                        xiaJin = 0;
                                        if (tempSubValue < 0)
                                        {
                                            tempSubValue += 10;
                                            xiaJin = 1;
                                        }
                                        calculate[255 - k] = (char)(tempSubValue + iZero);
                                    }
                                    if (xiaJin > 0 && (calculate[MAX - digitIndex] - iZero - xiaJin) <= 0)
                                    {
                                        digitIndex--;
                                    }
                                    break;
                                }

                            }
                        }
                    }
                    else if (isEqual)      //商为1,相等，余数为0   
                    {
                        decimalnumber[im] = '1';
                        digitIndex = 0;
                    }
                    else                    //商0，余数不变
                    {
                        decimalnumber[im] = '0';
                    }
                }
                int tmpNotZeroCount = digitIndex;
                int shiftCount = 0;
                for (int i2 = 0; i2 < digitIndex; i2++)
                {
                    if (tmpNotZeroCount == (digitIndex - i2) && calculate[MAX - digitIndex + i2] == '0')
                    {
                        tmpNotZeroCount--;
                        shiftCount++;
                    }
                    calculate[MAX - digitIndex + i2 - 1] = calculate[MAX - digitIndex + i2];
                }
                digitIndex -= shiftCount;
            }
        }
        // Leading '0' quotient digits are skipped. Integer digits are then summed with rising
        // powers of ten from the right and fraction digits with falling powers: "0" and "25" give
        // 0 + 2/10 + 5/100 = 0.25.
        int queY0Count = 0;
        for (int i = 0; i < longNum; i++)
        {
            if (integer[i] != '0')
                break;
            queY0Count++;
        }

        float Res = 0;
        int tmpPaw = 0;
        for (int i = longNum - 1; i >= queY0Count; i--)
        {
            Res += (integer[i] - iZero) * (float)Math.Pow(10, tmpPaw);
            tmpPaw++;
        }
        tmpPaw = 1;
        for (int i = 0; i < decimalCount; i++)
        {
            Res += (decimalnumber[i] - iZero) / (float)Math.Pow(10, tmpPaw);
            tmpPaw++;
        }
        if (!positive) Res *= -1;
        return Res;

    }

    public void DesTen(int n, int saveDecimalCount = 0)
    {
        // Divides by 10^n by moving the point n places left. saveDecimalCount <= 0 drops the n
        // lowest integer digits and any fraction, so 12345 gives 123. Otherwise the digits that
        // cross the point, padded with leading '0' when the integer part is shorter, go in front
        // of the old fraction, which is then cut to saveDecimalCount digits and stripped of
        // trailing zeros: 12345 with n = 2 gives 123.45, 5 with n = 3 gives 0.005.
        if (n == 0)
            return;
        if (decimalnum == null && MaxDigit <= 1 && bignum[0] == '0')
            return;
        if (n < 0)
        {
            MutTen(-n);
            return;
        }
        saveDecimalCount = Math.Min(saveDecimalCount, MAX_DECIMAL);
        if (saveDecimalCount <= 0)
        {
            MaxDigit -= n;
            if (MaxDigit <= 0)
            {
                bignum[0] = '0';
                MaxDigit = 1;
            }
            decimalnum = null;
            TrimZero();
            UpdateShortUnit();
            return;
        }
        // tmpresult receives the n crossing digits followed by the old fraction digits, and
        // reLength is their total count, so 1.5 with n = 1 gives "15" and the result 0.15.
        int reLength = n;
        for (int i = 0; i < n; i++)
        {
            if (MaxDigit > i)
                tmpresult[n - i - 1] = bignum[MaxDigit - i - 1];
            else
                tmpresult[n - i - 1] = '0';
        }
        if (decimalnum != null)
        {
            for (int i = 0; i < decimalnum.Length; i++)
            {
                tmpresult[n + i] = decimalnum[i];
            }
            reLength += decimalnum.Length;
        }
        // From the right, positions at or past saveDecimalCount are cut first and then trailing
        // '0's: 123.45 with saveDecimalCount 1 keeps "4".
        for (int i = reLength - 1; i >= 0; i--)
        {
            if (i >= saveDecimalCount)
            {
                reLength--;
                continue;
            }
            if (tmpresult[i] != '0')
                break;
            reLength--;
        }
        //完成小数位计算

        if (n >= MaxDigit)
        {
            bignum[0] = '0';
            MaxDigit = 1;
        }
        else
        {
            MaxDigit -= n;
        }

        if (reLength == 0)
        {
            decimalnum = null;
        }
        else
        {
            decimalnum = new char[reLength];
            for (int i = 0; i < reLength; i++)
            {
                decimalnum[i] = tmpresult[i];
            }
        }
        TrimZero();
        UpdateShortUnit();
    }


    public bool IsLessThanZero()
    {
        //大数为负数
        if (!bPositive)
            return true;
        //大数为0
        if (MaxDigit == 1 && bignum[0] == '0')
            return true;

        return false;
    }

    /// <summary>
    /// 返回 1 表示：本身大, -1 表示：本身小， 0 表示：相等
    /// </summary>
    /// <param name="other"></param>
    /// <returns></returns>
    public int CompareOther(string other)
    {
        // A leading '-' is removed and passed on as the sign. Only this number's integer digits
        // are compared, and the string needs no leading zeros for the length test to hold.
        if (other[0] == '-')
            return CompareOther(other.Substring(1).ToCharArray(), other.Length - 1, false);
        return CompareOther(other.ToCharArray(), other.Length, true);
    }

    /// <summary>
    /// 返回 1 表示：本身大, -1 表示：其他大， 0 表示：相等
    /// </summary>
    /// <param name="other"></param>
    /// <returns></returns>
    int CompareOther(char[] other, int lenth, bool otherPositive)
    {
        // Signs decide first. With equal signs, more digits means a larger magnitude, and after
        // that the first differing digit decides, since ASCII digits sort like their values. sign
        // = -1 reverses the magnitude result when both are negative, so -12 against -5 gives -1.
        // Fractions are not compared.
        int sign = 1;
        if (bPositive == otherPositive && !bPositive)
        {
            sign = -1;
        }
        if (bPositive && !otherPositive)
            return 1;
        if (!bPositive && otherPositive)
            return -1;
        if (MaxDigit > lenth)
            return sign;
        if (MaxDigit < lenth)
            return -1 * sign;

        for (int i = 0; i <= (MaxDigit - 1); i++)
        {
            if (bignum[i] > other[i])
            {
                return sign;
            }
            else if (bignum[i] < other[i])
            {
                return -1 * sign;
            }
        }
        return 0;
    }

    // 返回 1 表示：本身大, -1 表示：其他大， 0 表示：相等
    public int Compare(BigNumber other)
    {
        // Same rules as CompareOther, applied to another BigNumber: sign, then digit count, then
        // digits. Fractions are ignored, so 1.9 and 1.2 compare equal.
        int sign = 1;
        if (bPositive == other.bPositive && !bPositive)
        {
            sign = -1;
        }
        if (bPositive && !other.bPositive)
            return 1;
        if (!bPositive && other.bPositive)
            return -1;
        if (MaxDigit > other.Length)
            return sign;
        if (MaxDigit < other.Length)
            return -1 * sign;
        for (int i = 0; i <= (MaxDigit - 1); i++)
        {
            if (bignum[i] > other.bignum[i])
            {
                return sign;
            }
            else if (bignum[i] < other.bignum[i])
            {
                return -1 * sign;
            }
        }
        return 0;
    }

    /// <summary>
    /// 返回 1 表示：本身大, -1 表示：其他大， 0 表示：相等
    /// </summary>
    /// <param name="other"></param>
    /// <returns></returns>
    public int CompareShort(BigNumber other)
    {
        // Compares only what the short display holds: unit exponent, then the three leading-group
        // slots, then decimal_place. Lower digits do not count, so 1234567 and 1249999 compare
        // equal. A shorter group has '0' in its upper slots, so at the same unit 12 compares below
        // 123. The fields must be current from UpdateShortUnit.
        int sign = 1;
        if (bPositive == other.bPositive && !bPositive)
        {
            sign = -1;
        }
        if (bPositive && !other.bPositive)
            return 1;
        if (!bPositive && other.bPositive)
            return -1;
        if (Unit > other.Unit)
            return sign;
        if (Unit < other.Unit)
            return -1 * sign;
        if (HundredsPlace > other.HundredsPlace)
            return sign;
        if (HundredsPlace < other.HundredsPlace)
            return -1 * sign;
        if (TensPlace > other.TensPlace)
            return sign;
        if (TensPlace < other.TensPlace)
            return -1 * sign;
        if (OnesPlace > other.OnesPlace)
            return sign;
        if (OnesPlace < other.OnesPlace)
            return -1 * sign;
        if (DecimalPlace > other.DecimalPlace)
            return sign;
        if (DecimalPlace < other.DecimalPlace)
            return -1 * sign;

        return 0;
    }

    // 缩写展示法
    public string PrintString(int type = 1)
    {
        // Type 1 is the short form: the leading group without its empty upper slots, "." and the
        // decimal digit only when decimal_place is not '0', then the suffix for unit. E.g. 1234567
        // uses ones '1', decimal '2' and suffix "b"; 1050 shows ones '1' with suffix "a" and no
        // decimal part; 105 shows all three digits. The pieces are digit strings from
        // UtilTools.numberStr, joined by BetterString.Builder.
        if (type == 1)
        {
            string one = UtilTools.numberStr[ones_place];
            string unitStr = num2Unit[unit];

            // A '0' in hundreds_place or tens_place marks an empty upper slot of a shorter group,
            // so these branches print one or two digits.
            if (hundreds_place == '0')
            {
                if (tens_place == '0')
                {
                    if (decimal_place == '0')
                    {
                        if (!bPositive)
                            return BetterString.Builder("-", one, unitStr);
                        return BetterString.Builder(one, unitStr);
                    }
                    else
                    {
                        string decimalStr = UtilTools.numberStr[decimal_place];
                        if (!bPositive)
                            return BetterString.Builder("-", one, ".", decimalStr, unitStr);
                        return BetterString.Builder(one, ".", decimalStr, unitStr);
                    }
                }
                else
                {
                    string ten = UtilTools.numberStr[tens_place];
                    if (decimal_place == '0')
                    {
                        if (!bPositive)
                            return BetterString.Builder("-", ten, one, unitStr);
                        return BetterString.Builder(ten, one, unitStr);
                    }
                    else
                    {
                        string decimalStr = UtilTools.numberStr[decimal_place];
                        if (!bPositive)
                            return BetterString.Builder("-", ten, one, ".", decimalStr, unitStr);
                        return BetterString.Builder(ten, one, ".", decimalStr, unitStr);
                    }
                }
            }
            else
            {
                string hun = UtilTools.numberStr[hundreds_place];
                string ten = UtilTools.numberStr[tens_place];
                if (decimal_place == '0')
                {
                    if (!bPositive)
                        return BetterString.Builder("-", hun, ten, one, unitStr);
                    return BetterString.Builder(hun, ten, one, unitStr);
                }
                else
                {
                    string decimalStr = UtilTools.numberStr[decimal_place];
                    if (!bPositive)
                        return BetterString.Builder("-", hun, ten, one, ".", decimalStr, unitStr);
                    return BetterString.Builder(hun, ten, one, ".", decimalStr, unitStr);
                }
            }
        }
        else if (type == 2)
        {
            // Type 2 is the full value: sign, the first MaxDigit integer digits and, when present,
            // the point and fraction, e.g. -123.45; spare pooled capacity is not printed. Any
            // other type returns an empty string.
            string intStr = new string(bignum, 0, MaxDigit);
            string floatStr = "";
            string pointStr = "";
            if (decimalnum != null && decimalnum.Length > 0)
            {
                pointStr = ".";
                floatStr = new string(decimalnum);
            }
            if (!bPositive)
                return BetterString.Builder("-", intStr, pointStr, floatStr);
            return BetterString.Builder(intStr, pointStr, floatStr);
        }
        return "";
    }
}

/*
 * Formats dates as zero-padded year-month-day and times as hour-minute-second, joined with hyphens
 * so they can appear in file names.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;

public class SysUtil {
    public static string FormatDateAsFileNameString(DateTime dt) {
        return string.Format("{0:0000}-{1:00}-{2:00}",dt.Year, dt.Month, dt.Day);
    }

    public static string FormatTimeAsFileNameString(DateTime dt) {
        return string.Format("{0:00}-{1:00}-{2:00}", dt.Hour, dt.Minute, dt.Second);
    }
}

/*
 * Static helpers for 2D geometry in the XY plane, delayed actions run as coroutines, second counts
 * since 1970, and timing a call with a stopwatch.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public class MyFunction
{
    //-180 - 180
    public static float Angle180(Vector3 direction)
    {
        // Dropping z keeps the angle in the XY plane; Vector3.Angle alone gives 0 to 180, and the
        // sign of y picks the half, so (0,-1,0) returns -90.
        direction.z = 0;
        if (direction.y >= 0)
        {
            return Vector3.Angle(direction, Vector3.right);
        }
        else
        {
            return Vector3.Angle(direction, Vector3.right) * -1;
        }
    }
    //0 - 360
    public static float Angle360(Vector3 direction)
    {
        direction.z = 0;
        if (direction.y >= 0)
        {
            return Vector3.Angle(direction, Vector3.right);
        }
        else
        {
            // Below the x axis the angle is mirrored upward: (0,-1,0) gives 360 - 90 = 270.
            return 360 - Vector3.Angle(direction, Vector3.right);
        }
    }

    public static float Distance(Vector3 pos1, Vector3 pos2)
    {
        pos1.z = 0;
        pos2.z = 0;
        return (pos1 - pos2).magnitude;
    }
    /// <summary>
    /// 延时操作 ,
    /// 参数:延时操作,延时时间
    /// </summary>
    /// <param name="action"></param>
    /// <param name="DelayTime"></param>
    public static IEnumerator DelayDo(Action action, float DelayTime)
    {
        // Runs only when started with StartCoroutine; WaitForSeconds follows scaled time, so a
        // timeScale of 0 holds the action back.
        yield return new WaitForSeconds(DelayTime);
        action();
    }
    public static int ConvertDateTimeInt(System.DateTime time)
    {
        System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        return (int)(time - startTime).TotalSeconds;
    }
    public static void PrintActionTime(Action action)
    {
        System.Diagnostics.Stopwatch st = new System.Diagnostics.Stopwatch();
        st.Start();
        action();
        st.Stop();
        Debug.Log(st.Elapsed.TotalMilliseconds);
    }

}

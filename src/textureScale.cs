/*
 * Resizes a Texture2D in place with nearest-pixel or bilinear sampling. ThreadedScale stores the
 * source pixels and step ratios in static fields and splits the output rows into slices. It runs
 * all but the last slice on new threads and the last one itself, waits for every finishCounts
 * slot, then writes the pixels back.
 */
using System;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class TextureScale : MonoBehaviour
{
    
// static用于全局使用变脸
[NonSerialized]
private static Color32[] texColors;
[NonSerialized]
private static Color32[] newColors;
[NonSerialized]
private static int w;
[NonSerialized]
private static float ratioX;
[NonSerialized]
private static float ratioY;
[NonSerialized]
private static int w2;

/// <summary>
/// One completion flag per slice, indexed by ThreadData.Index.
/// </summary>
[NonSerialized]
private static int[] finishCounts; 



    //这个函数就是获取并设置图片的像素

    public static void Point(Texture2D tex, int newWidth, int newHeight)
    {
        ThreadedScale(tex, newWidth, newHeight, false);
    }

    public static void Bilinear(Texture2D tex, int newWidth, int newHeight)
    {
        ThreadedScale(tex, newWidth, newHeight, true);
    }

    private static void ThreadedScale(Texture2D tex, int newWidth, int newHeight, bool useBilinear)
    {
        
        texColors = tex.GetPixels32();
        newColors = new Color32[newWidth * newHeight];
        if (useBilinear)
        {
            // Bilinear maps the last output pixel near the last source pixel. Scaling 4 wide to 8
            // gives ratioX 0.375, so x = 7 samples 2.625 and blends source columns 2 and 3.
            ratioX = 1.0f / ((float)newWidth / (tex.width-1));
            ratioY = 1.0f / ((float)newHeight / (tex.height-1));
        }
        else {
            // Going from 4 to 8 wide gives 0.5, so output x = 5 reads source column 2.
            ratioX = ((float)tex.width) / newWidth;
            ratioY = ((float)tex.height) / newHeight;
        }
        w = tex.width;
        w2 = newWidth;
        // There are never more slices than rows. For example, newHeight 10 on 4 cores gives slice
        // 2.
        var cores = Mathf.Min(SystemInfo.processorCount, newHeight);
        var slice = newHeight / cores;

        // The slots are zeroed first so the wait loop cannot count flags left over from an earlier
        // call.
        if (finishCounts == null || finishCounts.Length != cores)
        {
            finishCounts = new int[cores];
        }
        else {
            for(var i = 0; i < finishCounts.Length; i++)
            {
                finishCounts[i] = 0;
            }
        }

        if (cores > 1)
        {
            int i = 0;
            ThreadData threadData;
            // With that example, the threads take rows 0-2, 2-4 and 4-6.
            for (i = 0; i < cores-1; i++)
            {
                threadData = new ThreadData(slice * i, slice * (i + 1), i);
                Thread thread = useBilinear ? new Thread(data => BilinearScale((ThreadData)data)) : new Thread(data => PointScale((ThreadData)data));
                thread.Start(threadData);
            }
            // The final slice runs to newHeight and absorbs the remainder, which is rows 6-10
            // here.
            threadData = new ThreadData(slice * i, newHeight, i);
            if (useBilinear)
            {
                BilinearScale(threadData);
            }
            else
            {
                PointScale(threadData);
            }
            // Spins until every slot reads 1, so the texture is not touched before all rows are
            // written.
            while (true)
            {
                int doneCount = 0;
                for (i = 0; i < cores; i++)
                {
                    doneCount += finishCounts[i];
                }
                if (doneCount == cores)
                    break;
            }
        }
        else {
            ThreadData threadData = new ThreadData(0, newHeight, 0);
            if (useBilinear)
            {
                BilinearScale(threadData);
            }
            else
            {
                PointScale(threadData);
            }
        }

        // Resize comes first so the texture's size matches newColors. Apply then uploads the
        // pixels.
        tex.Resize(newWidth, newHeight);
        tex.SetPixels32(newColors);
        tex.Apply();
       
    }

    private static void BilinearScale(ThreadData threadData)
    {
        for (var y = threadData.start; y < threadData.end; y++)
        {
            // y1 and y2 are the offsets in texColors of the source row above the sample point and
            // of the row after it.
            var yFloat = Mathf.Floor(y * ratioY);
            var y1 = yFloat * w;
            var y2 = (yFloat + 1) * w;
            var yw = y * w2;
            for (var x = 0; x < w2; x++)
            {
                var xFloat = Mathf.Floor(x * ratioX);
                var xLerp = x * ratioX - xFloat;
                newColors[yw + x] = ColorLerpUnclamped(ColorLerpUnclamped(texColors[(int)(y1 + xFloat)], texColors[(int)(y1 + xFloat + 1)], xLerp),
                    ColorLerpUnclamped(texColors[(int)(y2 + xFloat)], texColors[(int)(y2 + xFloat + 1)], xLerp),
                    y * ratioY - yFloat);
            }
        }
        finishCounts[threadData.Index]++;
    }
    //threadData就是一个用于传输目的的空间
    //定义ThreadScale里面的一些变量在这些函数上很有用，要用到
    private static void PointScale(ThreadData threadData)
    {
        for (var y = threadData.start; y < threadData.end; y++)
        {
            // The source row index is truncated. For example, ratioY 0.5 at y = 3 reads row 1.
            var thisY = (int)(ratioY * y) * w;
            var yw = y * w2;
            for (var x = 0; x < w2; x++)
            {
                newColors[yw + x] = texColors[(int)(thisY + ratioX * x)];
            }
        }
        finishCounts[threadData.Index]++;
    }

    /// <summary>
    /// Computes c1 + (c2 - c1) * value per channel and truncates to a byte. For example, r going
    /// from 100 to 200 at 0.25 gives 125.
    /// </summary>
    private static Color32 ColorLerpUnclamped(Color32 c1, Color32 c2, float value)
    {
        return new Color32((byte)(c1.r + (c2.r - c1.r) * value),
                            (byte)(c1.g + (c2.g - c1.g) * value),
                            (byte)(c1.b + (c2.b - c1.b) * value),
                            (byte)(c1.a + (c2.a - c1.a) * value));
    }


    //Main函数是主型函数，里面可以添加函数
    public virtual void Main()
    {

    }
}

using System;
using System.Threading;
using UnityEngine;

/// <summary>
/// Resizes a texture in place with bilinear filtering. The new rows are shared out as ThreadData
/// units of work, each on its own thread.
/// </summary>
public class TextureScale
{
    public static void Bilinear(Texture2D tex, int newWidth, int newHeight)
    {
        Color[] oldColors = tex.GetPixels();
        Color[] newColors = new Color[newWidth * newHeight];
        int oldWidth = tex.width;
        int oldHeight = tex.height;
        // The corner pixels stay where they are; the ones between are read between old pixels.
        float ratioX = newWidth > 1 ? (oldWidth - 1f) / (newWidth - 1) : 0;
        float ratioY = newHeight > 1 ? (oldHeight - 1f) / (newHeight - 1) : 0;
        int units = Math.Max(1, Math.Min(Environment.ProcessorCount, newHeight));
        Thread[] threads = new Thread[units];
        for (int i = 0; i < units; i++)
        {
            ThreadData data = new ThreadData(i * newHeight / units, (i + 1) * newHeight / units, i);
            threads[i] = new Thread(() =>
            {
                for (int y = data.start; y < data.end; y++)
                {
                    float v = y * ratioY;
                    int y0 = (int)v;
                    int y1 = Math.Min(y0 + 1, oldHeight - 1);
                    for (int x = 0; x < newWidth; x++)
                    {
                        float u = x * ratioX;
                        int x0 = (int)u;
                        int x1 = Math.Min(x0 + 1, oldWidth - 1);
                        Color bottom = Color.Lerp(oldColors[y0 * oldWidth + x0], oldColors[y0 * oldWidth + x1], u - x0);
                        Color top = Color.Lerp(oldColors[y1 * oldWidth + x0], oldColors[y1 * oldWidth + x1], u - x0);
                        newColors[y * newWidth + x] = Color.Lerp(bottom, top, v - y0);
                    }
                }
            });
            threads[data.i].Start();
        }
        foreach (Thread thread in threads)
        {
            thread.Join();
        }
        tex.Resize(newWidth, newHeight);
        tex.SetPixels(newColors);
        tex.Apply();
    }
}

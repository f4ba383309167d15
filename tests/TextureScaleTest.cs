/*
 * Resizes a 2x2 texture to 3x5 in place and checks its corners and in-between pixels.
 */
using UnityEngine;
using Xunit;

public class TextureScaleTest
{
    [Fact]
    public void BilinearResizesInPlaceAndInterpolates()
    {
        Texture2D texture = new Texture2D(2, 2);
        texture.SetPixels(new[] { new Color(0, 0, 0, 1), new Color(1, 0, 0, 1), new Color(0, 1, 0, 1), new Color(0, 0, 1, 1) });

        TextureScale.Bilinear(texture, 3, 5);

        Assert.Equal(3, texture.width);
        Assert.Equal(5, texture.height);
        Color[] pixels = texture.GetPixels();
        Assert.Equal(new Color(0, 0, 0, 1), pixels[0]);
        // Rows run from the bottom, so index 1 is halfway from black to red, index 7, the centre,
        // averages all four, and index 3 is a quarter up towards green.
        Assert.Equal(new Color(0.5f, 0, 0, 1), pixels[1]);
        Assert.Equal(new Color(0, 0, 1, 1), pixels[14]);
        Assert.Equal(new Color(0.25f, 0.25f, 0.25f, 1), pixels[7]);
        Assert.Equal(new Color(0, 0.25f, 0, 1), pixels[3]);
    }
}

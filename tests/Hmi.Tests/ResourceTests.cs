/*
 * Writes a small SVG with a green square in a named layer on a white ground, then draws it at 100
 * by 100 through the project's resource control with a red and blue fill setting. Each Draw call
 * resets the project instance and rewrites the same temporary file before drawing.
 */
using System.Drawing;
using System.IO;
using Hmi.Project;
using Hmi.Project.Control;
using Hmi.Project.Units.Resource;
using Xunit;

namespace Hmi.Tests
{
    /// <summary>
    /// SVG pictures drawn as the dialogs draw them: ProjectResourceControl.GetImage reads the layers
    /// and hands on to the resource service (HMIService.Reses) to fill and draw.
    /// </summary>
    public class ResourceTests
    {
        static Bitmap Draw(int fillStyle, int gradient)
        {
            string path = Path.Combine(Path.GetTempPath(), "ResourceTests.svg");
            // The 10 by 10 view box is drawn at 100 by 100, a scale of ten, so the layer's square
            // from 2 to 8 covers pixels 20 to 80.
            File.WriteAllText(path, "<svg xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 10 10\" width=\"10\" height=\"10\">" +
                "<rect width=\"10\" height=\"10\" fill=\"#FFFFFF\"/><g id=\"填充\"><rect x=\"2\" y=\"2\" width=\"6\" height=\"6\" fill=\"#00FF00\"/></g></svg>");
            ProjectControl.SetInstance(new HMIProject());
            var cfg = new ResImageConfig { FillLayer = new ResImageFillLayer { LayerName = "填充", IsFillUsed = true, FillStyle = fillStyle, Gradient = gradient, BeginColor = Color.Red, EndColor = Color.Blue } };
            return ProjectControl.Instance.ProjectResourceControl.GetImage(path, new Size(100, 100), cfg);
        }

        [Fact]
        public void LayerFilledWithOneColourIsDrawnAtItsPlaceOnly()
        {
            using (var bmp = Draw(0, 0))
            {
                Assert.Equal(new Size(100, 100), bmp.Size);
                // Pixel 50,50 lies inside the filled square, and 10,10 lies in the white ground
                // outside it.
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(50, 50).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(10, 10).ToArgb());
            }
        }

        [Fact]
        public void GradientRunsInTheDirectionItsCodeNames()
        {
            using (var leftToRight = Draw(1, 0))
            using (var topToBottom = Draw(1, 1))
            {
                // Pixels 22 and 77 sit just inside the square's edges at 20 and 80, so each reads
                // close to one end colour.
                Assert.True(leftToRight.GetPixel(22, 50).R > 200 && leftToRight.GetPixel(77, 50).B > 200);
                Assert.True(topToBottom.GetPixel(50, 22).R > 200 && topToBottom.GetPixel(50, 77).B > 200);
                Assert.True(topToBottom.GetPixel(22, 50).R == topToBottom.GetPixel(77, 50).R);
            }
        }
    }
}

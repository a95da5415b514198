/*
 * Starts one game through the test driver, which has run its first two frames, and checks the
 * START state, the 1280x720 back buffer and the red text drawn in it.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

public class ArranqueTests
{
    [Fact]
    public void Start_screen_shows_press_start_in_a_1280x720_window()
    {
        using (Juego juego = new Juego())
        {
            Assert.Equal("START", juego.Estado);
            PresentationParameters pantalla = juego.Game.GraphicsDevice.PresentationParameters;
            Assert.Equal(1280, pantalla.BackBufferWidth);
            Assert.Equal(720, pantalla.BackBufferHeight);
            // One color per pixel: 1280 × 720 = 921600 entries, read from the last frame the
            // device presented.
            Color[] pixeles = new Color[1280 * 720];
            juego.Game.GraphicsDevice.GetBackBufferData(pixeles);
            // "Press Start to begin..." is drawn in red.
            Assert.True(pixeles.Count(c => c.R > 200 && c.G < 60 && c.B < 60) > 500);
        }
    }
}

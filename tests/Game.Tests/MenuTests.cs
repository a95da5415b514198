/*
 * Tests the front-end menus through the test driver's controller and keyboard. They cover: Start
 * leading to the intro and then the lobby, moving the lobby highlight and opening each entry's
 * screen, the difficulty choice and loading screen that lead to level one, and the two ways of
 * ending the game. Menu state is read back through reflection on the game's private fields, such
 * as currentGameState and the mAlphaValue fields.
 */
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

public class MenuTests
{
    [Fact]
    public void Start_signs_in_opens_storage_and_plays_the_intro_then_the_lobby()
    {
        using (Juego juego = new Juego())
        {
            // After the three held frames and the two after release, the game must already be in
            // INTRO, signed in and playing the intro video.
            juego.Boton(Buttons.Start);
            Assert.Equal("INTRO", juego.Estado);
            Assert.NotNull(Gamer.SignedInGamers[Microsoft.Xna.Framework.PlayerIndex.One]);
            Assert.NotNull(juego.Campo("device"));
            Assert.Equal(MediaState.Playing, ((VideoPlayer)juego.Campo("videointroinstancia1")).State);

            // Waits up to the driver's default 30 seconds for the intro to end on its own.
            Assert.True(juego.Hasta(() => juego.Estado == "LOBBY"));
        }
    }

    /// <summary>
    /// Returns the number of the first lobby entry, 1 to 5, whose mAlphaValue field is exactly 255,
    /// taken as the highlighted one, or 0 when none is.
    /// </summary>
    static int Resaltado(Juego juego)
    {
        for (int i = 1; i <= 5; i++)
            if ((int)juego.Campo("mAlphaValue" + i) == 255)
                return i;
        return 0;
    }

    /// <summary>
    /// Holds the button 3 frames and then waits 20, so each call spans 23 frames, more than the
    /// lock below.
    /// </summary>
    static void Mover(Juego juego, Buttons boton)
    {
        // Each move locks the menu for about 17 frames.
        juego.Boton(boton, 20);
    }

    [Fact]
    public void Lobby_highlight_wraps_and_each_entry_opens_its_screen_and_B_comes_back()
    {
        using (Juego juego = new Juego())
        {
            juego.AlLobby();
            Assert.Equal(1, Resaltado(juego));
            // Up from entry 1 wraps to entry 5, and down from 5 wraps back to 1.
            Mover(juego, Buttons.DPadUp);
            Assert.Equal(5, Resaltado(juego));
            Mover(juego, Buttons.DPadDown);
            Assert.Equal(1, Resaltado(juego));

            juego.Boton(Buttons.A);
            Assert.Equal("OPCION1", juego.Estado);
            juego.Boton(Buttons.B);
            Assert.Equal("LOBBY", juego.Estado);

            // BUY NOW, in trial: no one is signed in to the online service, so a message box.
            Mover(juego, Buttons.DPadDown);
            // A on entry 2 stays in the lobby; the message box text is found in the console the
            // driver captures.
            juego.Boton(Buttons.A);
            Assert.Equal("LOBBY", juego.Estado);
            Assert.Contains("allowed to purchase content", juego.Consola.ToString());

            Mover(juego, Buttons.DPadDown);
            juego.Boton(Buttons.A);
            Assert.Equal("OPCION3", juego.Estado);
            juego.Boton(Buttons.B);
            Assert.Equal("LOBBY", juego.Estado);

            Mover(juego, Buttons.DPadUp);
            Mover(juego, Buttons.DPadUp);
            // The test expects entry 4, the high-score entry, after these two moves up.
            Assert.Equal(4, Resaltado(juego));
            juego.Boton(Buttons.A);
            Assert.Equal("HIGHSCORE", juego.Estado);
            juego.Boton(Buttons.B);
            Assert.Equal("LOBBY", juego.Estado);
        }
    }

    [Fact]
    public void Difficulty_sets_missile_damage_and_loading_leads_with_A_to_the_first_level()
    {
        using (Juego juego = new Juego())
        {
            juego.AlLobby();
            // A opens the difficulty choice; one move down and A pick the second entry, which the
            // test expects to set healthdamage to 3.
            juego.Boton(Buttons.A);
            Mover(juego, Buttons.DPadDown);
            juego.Boton(Buttons.A);
            Assert.Equal("LEVEL_CHANGE", juego.Estado);
            Assert.Equal(3, juego.Campo("healthdamage"));

            // A does nothing until the loading countdown is over.
            juego.Boton(Buttons.A);
            Assert.Equal("LEVEL_CHANGE", juego.Estado);
            // The countdown is waited out here, for up to 120 seconds, instead of being set to 0
            // as AlNivel1 does.
            Assert.True(juego.Hasta(() => (int)juego.Campo("cargavalor") <= 0, 120));
            juego.Boton(Buttons.A);
            Assert.Equal("GAME", juego.Estado);
            // A first leads to GAME, and the level's own state LEVEL08 follows within 30 seconds,
            // with level08 among the game's components.
            Assert.True(juego.Hasta(() => juego.Estado == "LEVEL08"));
            Assert.Contains(juego.Campo("level08"), juego.Game.Components);
        }
    }

    [Fact]
    public void Exit_in_the_lobby_and_escape_anywhere_end_the_game()
    {
        using (Juego juego = new Juego())
        {
            juego.AlLobby();
            // Up from entry 1 wraps to entry 5, whose A sets the exit flags that Salio reads.
            Mover(juego, Buttons.DPadUp);
            juego.Boton(Buttons.A);
            Assert.True(juego.Salio);
        }
        // A second game in the same test, with its storage wiped again, checks that Escape alone,
        // held 3 frames straight from the start screen, ends it.
        using (Juego juego = new Juego())
        {
            Assert.False(juego.Salio);
            juego.Tecla(Keys.Escape);
            Assert.True(juego.Salio);
        }
    }
}

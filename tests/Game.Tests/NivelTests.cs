/*
 * Tests level play from level one on, driving the game through the test driver and moving its
 * enemies and counters directly through reflection. It covers camera movement and bounds, an
 * octopus's attack on the player, a missile kill and its particles, death and lives, the pause
 * menu, the trial limits, and the run through all seven levels, which plays each level's music
 * track and saves the high score across a restart. Health, score and life bars are read and set
 * through Barra(n).Valor. Limpiarnivel clears a level by setting bar 2 to 0 and then skips the
 * loading countdown.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using The_War_of_the_end_of_the_days_II;
using Xunit;

public class NivelTests
{
    /// <summary>
    /// A point far outside the level where enemies are parked so they cannot reach the player.
    /// </summary>
    static readonly Vector3 Lejos = new Vector3(-50000, -5000, -25000);

    static Vector3 Posicion(Juego juego, string enemigo) => (Vector3)Juego.Campo(juego.Campo(enemigo), "Posicionbeatar");

    /// <summary>
    /// Posicionbeatar is looked up with the default binding flags, so it has to be a public
    /// instance field of the enemy's type.
    /// </summary>
    static void Colocar(Juego juego, string enemigo, Vector3 posicion)
    {
        object objeto = juego.Campo(enemigo);
        objeto.GetType().GetField("Posicionbeatar").SetValue(objeto, posicion);
    }

    /// <summary>Every enemy far away (the bats' missiles retire there), and nothing left to place.</summary>
    static void Despejar(Juego juego)
    {
        // The four octopuses and the two bats; anything not listed here stays where the game put
        // it.
        foreach (string enemigo in new[] { "octopus1", "octopus2", "octopus3", "octopus4", "bat1", "bat2" })
            Colocar(juego, enemigo, Lejos);
    }

    /// <summary>
    /// Reads the private activeParticleCount of the named particle-system field; 0 means all of its
    /// particles have expired.
    /// </summary>
    static int Particulas(Juego juego, string sistema) => (int)Juego.Campo(juego.Campo(sistema), "activeParticleCount");

    [Fact]
    public void Camera_walks_along_its_heading_turns_and_stays_inside_the_floor_and_still_while_locked()
    {
        using (Juego juego = new Juego())
        {
            juego.AlNivel1();
            FirstPersonCamera camara = juego.Camara;

            // A positive controleje keeps the camera still, so 30 frames with W held must leave
            // Position exactly unchanged.
            camara.controleje = 200;
            Vector3 inicio = camara.Position;
            juego.Mantener(Keys.W);
            juego.Frames(30);
            Assert.Equal(inicio, camara.Position);

            camara.controleje = 0;
            // Turns by the difference to 90 degrees of heading with no pitch change; a dot product
            // above 0.99 means the view's forward is within about 8 degrees of the world's left.
            camara.Rotate(90 - camara.HeadingDegrees, 0);
            Assert.True(Vector3.Dot(Matrix.Invert(camara.ViewMatrix).Forward, Vector3.Left) > 0.99f);
            // W is still held from above, so the camera walks for half a second of real time.
            juego.Segundos(0.5);
            juego.Soltar(Keys.W);
            Vector3 paso = camara.Position - inicio;
            // Heading 90 looks along -X; the walking sway turns it only a little.
            Assert.True(paso.X < -20, paso.ToString());
            // The sideways drift along Z must stay below a quarter of the distance walked along X.
            Assert.True(Math.Abs(paso.Z) < Math.Abs(paso.X) / 4, paso.ToString());
            Assert.Equal(inicio.Y, camara.Position.Y);

            juego.Segundos(0.5);
            // A point well outside the floor; the next frame is expected to pull X and Z in to 482
            // and -482 while Y stays as it was.
            camara.Position = new Vector3(1000, inicio.Y, -1000);
            juego.Frames(1);
            Assert.Equal(new Vector3(482, inicio.Y, -482), camara.Position);
        }
    }

    [Fact]
    public void An_octopus_comes_at_the_player_and_its_touch_costs_health_with_the_blood_overlay()
    {
        using (Juego juego = new Juego())
        {
            juego.AlNivel1();
            Despejar(juego);
            Vector3 camara = juego.Camara.Position;
            // Placed 800 units along +X from the camera, at height 50, with every other enemy
            // parked far away.
            Colocar(juego, "octopus1", new Vector3(camara.X + 800, 50, camara.Z));
            juego.Poner("controlpostank1", 30);

            juego.Frames(5);
            // After 5 frames the octopus must have moved toward the player, to an X below where it
            // was placed.
            Assert.True(Posicion(juego, "octopus1").X < camara.X + 800);
            Assert.True(juego.Hasta(() => juego.Barra(1).Valor < 1000));
            // The first drop in health must be exactly to 970, and the blood overlay's mAlphaValue
            // must be above 0.
            Assert.Equal(970, juego.Barra(1).Valor);
            Assert.True((int)juego.Campo("mAlphaValue") > 0);
            // Sent back to be placed again in the level's area.
            Assert.True((int)juego.Campo("controlpostank1") > 40);
        }
    }

    [Fact]
    public void A_missile_leaves_a_trail_and_a_kill_scores_and_explodes_until_its_particles_expire()
    {
        using (Juego juego = new Juego())
        {
            juego.AlNivel1();
            Despejar(juego);
            // Waits out any missile trail still active from earlier, so the count checked after
            // firing is new.
            Assert.True(juego.Hasta(() => Particulas(juego, "firemissileparticles") == 0));
            FirstPersonCamera camara = juego.Camara;
            // Turns Vector3.Forward by the camera's heading about the Y axis to get the horizontal
            // direction the camera faces.
            Vector3 delante = Vector3.Transform(Vector3.Forward, Matrix.CreateRotationY(MathHelper.ToRadians(camara.HeadingDegrees)));
            // 800 units ahead of the camera; subtracting (Position.Y - 50) from Position.Y leaves
            // the octopus at height 50, for example 120 - (120 - 50) = 50.
            Colocar(juego, "octopus1", camara.Position + delante * 800 - new Vector3(0, camara.Position.Y - 50, 0));
            juego.Poner("controlpostank1", 30);
            juego.Poner("Controlenergiaenemigo1", 1);
            int puntaje = (int)juego.Campo("score");

            // L, held 3 frames, fires the missile; its trail particles must be active right after.
            juego.Tecla(Keys.L);
            Assert.True(Particulas(juego, "firemissileparticles") > 0);
            // The kill must raise the score by at least 600 over the value read before firing.
            Assert.True(juego.Hasta(() => (int)juego.Campo("score") >= puntaje + 600));
            Assert.Equal(980, juego.Barra(2).Valor);
            Assert.True(juego.Hasta(() => Particulas(juego, "explosionParticles") > 0));

            // The explosion must appear and then fully expire, each within the default 30 seconds.
            Assert.True(juego.Hasta(() => Particulas(juego, "explosionParticles") == 0));
        }
    }

    [Fact]
    public void Death_leads_back_into_the_level_with_a_life_gone_and_without_lives_to_the_lobby()
    {
        using (Juego juego = new Juego())
        {
            juego.AlNivel1();
            // Empty health: after one frame the state is DEAD and the lives bar (bar 3) reads 933.
            juego.Barra(1).Valor = 0;
            juego.Frames(1);
            Assert.Equal("DEAD", juego.Estado);
            Assert.Equal(933, juego.Barra(3).Valor);
            Assert.True(juego.Hasta(() => juego.Estado == "LEVEL08"));
            // Back in the level, health is refilled to 1000.
            Assert.Equal(1000, juego.Barra(1).Valor);

            // With the lives bar also at 0, the same death leads to DEAD1 and then to the lobby
            // instead of the level.
            juego.Barra(3).Valor = 0;
            juego.Barra(1).Valor = 0;
            juego.Frames(1);
            Assert.Equal("DEAD1", juego.Estado);
            Assert.True(juego.Hasta(() => juego.Estado == "LOBBY"));
        }
    }

    [Fact]
    public void Pause_menu_resumes_sets_the_axis_and_leaves_for_the_lobby()
    {
        using (Juego juego = new Juego())
        {
            juego.AlNivel1();
            // Start opens the pause menu, which the test sees as controlpause9 at 200; A on the
            // first entry resumes with it back at 100.
            juego.Boton(Buttons.Start);
            Assert.Equal(200, juego.Campo("controlpause9"));
            juego.Boton(Buttons.A);
            Assert.Equal(100, juego.Campo("controlpause9"));
            Assert.Equal("LEVEL08", juego.Estado);
            // After resuming, only the first level's track, nivel00, is playing.
            Assert.Equal(new[] { "nivel00" }, Pistas(juego));

            juego.Boton(Buttons.Start);
            // Three moves down, each spanning 23 frames, reach the entry that sets the camera's
            // controlaxis to 100 and closes the menu.
            for (int i = 0; i < 3; i++)
                juego.Boton(Buttons.DPadDown, 20);
            juego.Boton(Buttons.A);
            Assert.Equal(100, juego.Camara.controlaxis);
            Assert.Equal(100, juego.Campo("controlpause9"));

            juego.Boton(Buttons.Start);
            // One move down reaches the entry that leaves for the lobby and removes level08 from
            // the game's components.
            juego.Boton(Buttons.DPadDown, 20);
            juego.Boton(Buttons.A);
            Assert.Equal("LOBBY", juego.Estado);
            Assert.DoesNotContain(juego.Campo("level08"), juego.Game.Components);
        }
    }

    static void Limpiarnivel(Juego juego)
    {
        // Bar 2 at 0 ends the level: one frame later the statistics screen shows, A leads to
        // loading, and cargavalor set to 0 skips its countdown before the final A.
        juego.Barra(2).Valor = 0;
        juego.Frames(1);
        Assert.Equal("ESTADISTICAS", juego.Estado);
        juego.Boton(Buttons.A);
        Assert.Equal("LEVEL_CHANGE", juego.Estado);
        juego.Poner("cargavalor", 0);
        juego.Boton(Buttons.A);
    }

    [Fact]
    public void Trial_ends_after_level_one_X_asks_to_buy_and_B_goes_to_the_lobby()
    {
        using (Juego juego = new Juego())
        {
            juego.AlNivel1();
            Limpiarnivel(juego);
            // The driver starts each game in trial mode, so clearing level one leads to the TRIAL
            // screen.
            Assert.Equal("TRIAL", juego.Estado);
            juego.Boton(Buttons.X);
            // X only writes the purchase message to the captured console; trial mode stays on.
            Assert.Contains("allowed to purchase content", juego.Consola.ToString());
            Assert.True(Guide.IsTrialMode);
            juego.Boton(Buttons.B);
            Assert.Equal("LOBBY", juego.Estado);
        }
    }

    [Fact]
    public void Trial_clock_running_low_in_level_one_shows_the_trial_screen()
    {
        using (Juego juego = new Juego())
        {
            juego.AlNivel1();
            // Sets the remaining trial time to 2 minutes 30 seconds; one frame later the TRIAL
            // screen must show.
            juego.Poner("timetrial", new TimeSpan(0, 2, 30));
            juego.Frames(1);
            Assert.Equal("TRIAL", juego.Estado);
        }
    }

    /// <summary>The level tracks (nivel00 to nivel07) that are playing.</summary>
    static string[] Pistas(Juego juego) => Enumerable.Range(0, 8).Select(n => "nivel0" + n)
        .Where(n => ((SoundEffectInstance)juego.Campo(n + "soundinstance")).State == SoundState.Playing).ToArray();

    [Fact]
    public void Clearing_levels_goes_through_the_seven_and_round_again_saving_the_high_score_shown_after_a_restart()
    {
        using (Juego juego = new Juego())
        {
            // With trial mode off, clearing level one goes on to the next level instead of the
            // TRIAL screen.
            Guide.SetTrialModeForTests(false);
            juego.AlNivel1();
            // Set once in level one; the second game below expects this value as the saved high
            // score.
            juego.Poner("score", 4321);
            Assert.Equal(new[] { "nivel00" }, Pistas(juego));
            // The states reached after each clear, in order; for example i = 0 gives LEVEL09,
            // which plays nivel01.
            string[] niveles = { "LEVEL09", "LEVEL00", "LEVEL01", "LEVEL04", "LEVEL05", "LEVEL06" };
            for (int i = 0; i < niveles.Length; i++)
            {
                Limpiarnivel(juego);
                Assert.Equal(niveles[i], juego.Estado);
                // The level left behind is no longer drawn.
                Assert.Single(juego.Game.Components.OfType<Nivel>());
                // Level n+1 plays its own track, nivel0n, alone, and again after a pause.
                string[] pista = { "nivel0" + (i + 1) };
                juego.Frames(2);
                Assert.Equal(pista, Pistas(juego));
                juego.Boton(Buttons.Start);
                // Start pauses every track, and A on the first pause entry resumes the level's own
                // track.
                Assert.Empty(Pistas(juego));
                juego.Boton(Buttons.A);
                Assert.Equal(pista, Pistas(juego));
            }
            // The last level's light shines along the view.
            FirstPersonCamera camara = juego.Camara;
            // Turns to heading 90 and removes all pitch, so the view is level before the light is
            // checked.
            camara.Rotate(90 - camara.HeadingDegrees, -camara.PitchDegrees);
            juego.Frames(1);
            // The first effect of the first mesh of level06's model; its light direction,
            // normalized, must lie within about 8 degrees of the view's forward.
            BasicEffect efecto = (BasicEffect)((Model)Juego.Campo(juego.Campo("level06"), "Modelo")).Meshes[0].Effects[0];
            Assert.True(Vector3.Dot(Vector3.Normalize(efecto.DirectionalLight0.Direction), Matrix.Invert(camara.ViewMatrix).Forward) > 0.99f);
            Limpiarnivel(juego);
            // Clearing the last level starts the round again at LEVEL09.
            Assert.Equal("LEVEL09", juego.Estado);
        }
        // A new game over the same storage: the score saved above must be read back.
        using (Juego juego = new Juego(almacenNuevo: false))
        {
            juego.AlLobby();
            // Three moves down from entry 1 reach entry 4, the high-score screen, which must show
            // 4321 and a level field of 8.
            for (int i = 0; i < 3; i++)
                juego.Boton(Buttons.DPadDown, 20);
            juego.Boton(Buttons.A);
            Assert.Equal("HIGHSCORE", juego.Estado);
            Assert.Equal(4321, juego.Campo("highScore"));
            Assert.Equal(8, juego.Campo("level"));
        }
    }
}

/*
 * Loads every font, texture, model and sound the game uses into Game1 fields, and builds the
 * missile object pools and the looping level-music instances. Update then runs once per frame. It
 * always handles menu and keyboard input, counts down the trial timer and animates the octopus and
 * bat limbs and bat positions with sine waves. The gameplay steps, the walking bob and sound, and
 * the reload bar run only while controlpause9 is 100, the Guide is hidden and arranquegame is
 * true. The weapon update runs after base.Update, and only while timedisparo is negative.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace The_War_of_the_end_of_the_days_II
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        protected override void LoadContent()
        {
            spritefontstart = Content.Load<SpriteFont>("Fonts\\Fontmenu");

            spriteloading = Content.Load<SpriteFont>("Fonts\\Fontloading");

            Estadisticas1 = Content.Load<SpriteFont>("Fonts\\Estadisticas1");
            Estadisticas2 = Content.Load<SpriteFont>("Fonts\\Estadisticas2");

            spritefonttrial = Content.Load<SpriteFont>("Fonts\\fonttrial");

            radarfondo = Content.Load<Texture2D>("Textures\\blackDotLarge");
            RadarImage = Content.Load<Texture2D>("Textures\\blackDotLarge");
            // Half the texture size gives its centre; a 64×64 texture would give (32, 32). It
            // reads RadarImage's dimensions, so it must come after that load.
            RadarImageCenter = new Vector2(RadarImage.Width * 0.5f, RadarImage.Height * 0.5f);
            Enemytankimage1 = Content.Load<Texture2D>("Textures\\redDotSmall");
            Enemytankimage2 = Content.Load<Texture2D>("Textures\\cafeDotSmall");

            // SpriteBatch is built from the GraphicsDevice, which is ready by the time LoadContent
            // runs.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            weapon = Content.Load<Model>(@"Models\weapon");

            spritefontmenu = Content.Load<SpriteFont>("Fonts\\Fontmenu");

            Puntaje = Content.Load<SpriteFont>("Fonts\\Puntaje");

            background = Content.Load<Texture2D>("Textures\\fotomenu");

            backgroundlobby = Content.Load<Texture2D>("Textures\\Background");

            backgroundhelp = Content.Load<Texture2D>("Textures\\gamepadcontroller");

            othergames = Content.Load<Texture2D>("Textures\\Promociongames");

            letrajuegos = Content.Load<SpriteFont>("Fonts\\Letrajuegos");

            // Each creature object loads its own assets through the same content manager.
            octopus1.Load(Content);
            octopus2.Load(Content);
            octopus3.Load(Content);
            octopus4.Load(Content);

            bat1.Load(Content);
            bat2.Load(Content);

            // Each pool slot gets its own GameObject sharing one model asset, because the
            // ContentManager caches loads by asset name. The pool is numMissiles1 long, so a count
            // of zero yields an empty array.
            enemymissiles1 = new GameObject[numMissiles1];
            for (int i = 0; i < numMissiles1; i++)
            {
                enemymissiles1[i] = new GameObject();
                enemymissiles1[i].model = Content.Load<Model>(@"Models\Missileenemy1");
                enemymissiles1[i].scale = 0.3f;
                enemymissiles1[i].rotation = new Vector3(0, 0, 0);
            }

            enemymissiles2 = new GameObject[numMissiles2];
            for (int i = 0; i < numMissiles2; i++)
            {
                enemymissiles2[i] = new GameObject();
                enemymissiles2[i].model = Content.Load<Model>(@"Models\Missileenemy1");
                enemymissiles2[i].scale = 0.3f;
                enemymissiles2[i].rotation = new Vector3(0, 0, 0);
            }

            // The player's pool holds a single missile at full scale, unlike the 0.3 scale of the
            // enemy missiles.
            missiles = new GameObject[1];
            for (int i = 0; i < 1; i++)
            {
                missiles[i] = new GameObject();
                missiles[i].model = Content.Load<Model>(@"Models\Bullet");
                missiles[i].scale = 1.0f;
                missiles[i].rotation = new Vector3(0, 0, 0);
            }

            sangre = Content.Load<Texture2D>("Textures\\Sangre1");

            tanquedead = Content.Load<Texture2D>("Textures\\Tanquedead");

            // Each effect is paired with one instance so looping, volume and playback can be
            // controlled later. menuintro and nivel07sound load the same asset.
            menuintro = Content.Load<SoundEffect>(@"Audio\RD_Record003"); menuintroinstance = menuintro.CreateInstance();
            nivel00sound = Content.Load<SoundEffect>(@"Audio\RD_Record001"); nivel00soundinstance = nivel00sound.CreateInstance();
            nivel01sound = Content.Load<SoundEffect>(@"Audio\RD_Record008"); nivel01soundinstance = nivel01sound.CreateInstance();
            nivel02sound = Content.Load<SoundEffect>(@"Audio\RD_Record004"); nivel02soundinstance = nivel02sound.CreateInstance();
            nivel03sound = Content.Load<SoundEffect>(@"Audio\RD_Record005"); nivel03soundinstance = nivel03sound.CreateInstance();
            nivel04sound = Content.Load<SoundEffect>(@"Audio\RD_Record006"); nivel04soundinstance = nivel04sound.CreateInstance();
            nivel05sound = Content.Load<SoundEffect>(@"Audio\RD_Record007"); nivel05soundinstance = nivel05sound.CreateInstance();
            nivel06sound = Content.Load<SoundEffect>(@"Audio\RD_Record002"); nivel06soundinstance = nivel06sound.CreateInstance();
            nivel07sound = Content.Load<SoundEffect>(@"Audio\RD_Record003"); nivel07soundinstance = nivel07sound.CreateInstance();

            // All eight level tracks loop. Level 00 plays at 0.04 volume, half the 0.08 used by
            // the other levels.
            nivel00soundinstance.IsLooped = true; nivel01soundinstance.IsLooped = true; nivel02soundinstance.IsLooped = true;
            nivel03soundinstance.IsLooped = true; nivel04soundinstance.IsLooped = true; nivel05soundinstance.IsLooped = true;
            nivel06soundinstance.IsLooped = true; nivel07soundinstance.IsLooped = true; nivel00soundinstance.Volume = 0.04f;

            nivel01soundinstance.Volume = 0.08f; nivel02soundinstance.Volume = 0.08f; nivel03soundinstance.Volume = 0.08f;
            nivel04soundinstance.Volume = 0.08f; nivel05soundinstance.Volume = 0.08f; nivel06soundinstance.Volume = 0.08f; 
            nivel07soundinstance.Volume = 0.08f;

            sounddisparos1 = Content.Load<SoundEffect>(@"Audio\Missile_Fly_Rocket_RProjector");
            sounddisparos1instance = sounddisparos1.CreateInstance();

            sounddisparos2 = Content.Load<SoundEffect>(@"Audio\Missile_Fly_Rocket_Ceptor");
            sounddisparos2instance = sounddisparos2.CreateInstance();

            soundambiente1 = Content.Load<SoundEffect>(@"Audio\music_effect_bells1");
            soundambiente1instance = soundambiente1.CreateInstance();

            soundambiente2 = Content.Load<SoundEffect>(@"Audio\music_effect_bells2");
            soundambiente2instance = soundambiente2.CreateInstance();

            soundmovimiento1 = Content.Load<SoundEffect>(@"Audio\Unit_Move_Scumer");
            soundmovimiento1instance = soundmovimiento1.CreateInstance();

            soundmovimiento2 = Content.Load<SoundEffect>(@"Audio\batsound");
            soundmovimiento2instance = soundmovimiento2.CreateInstance();

            soundwalk = Content.Load<SoundEffect>(@"Audio\swooch");
            soundwalkinstance = soundwalk.CreateInstance();
            // 1.0 is the highest volume an instance accepts.
            soundwalkinstance.Volume = 1.0f;

            soundrecarga = Content.Load<SoundEffect>(@"Audio\ant_nexus");
            soundrecargainstance = soundrecarga.CreateInstance();

            soundrespiracion = Content.Load<SoundEffect>(@"Audio\breath_injured_m");
            soundrespiracioninstance = soundrespiracion.CreateInstance();
        }

        protected override void UnloadContent()
        {

        }




        protected override void Update(GameTime gameTime)
        {
            // These three calls run every frame, whatever the game state or pause flag, so menu
            // input is still read while gameplay is halted.
            Updatemenuinput();
            ProcessKeyboard();
            Valoresincrementales();

            // The timer is reduced by real elapsed time each frame in every state. A TimeSpan can
            // go below zero, and then Minutes is zero or negative, which still passes the check
            // further down.
            timetrial -= gameTime.ElapsedGameTime;

            // sin(t*5) swings between -1 and 1 about every 1.26 s, and sin(t) about every 6.28 s.
            // The bats' sin(t*12) cycles in about 0.52 s.
            float timeactual = (float)gameTime.TotalGameTime.TotalSeconds;
            octopus1.rotacionextremidades1 = (float)Math.Sin(timeactual * 5);
            octopus1.rotacionextremidades2 = (float)Math.Sin(timeactual);

            octopus2.rotacionextremidades1 = (float)Math.Sin(timeactual * 5);
            octopus2.rotacionextremidades2 = (float)Math.Sin(timeactual);
            octopus3.rotacionextremidades1 = (float)Math.Sin(timeactual * 5);
            octopus3.rotacionextremidades2 = (float)Math.Sin(timeactual);
            octopus4.rotacionextremidades1 = (float)Math.Sin(timeactual * 5);
            octopus4.rotacionextremidades2 = (float)Math.Sin(timeactual);

            bat1.rotacionextremidades1 = (float)Math.Sin(timeactual * 12);
            bat2.rotacionextremidades1 = (float)Math.Sin(timeactual * 12);

            // The sine value is added to the bat's position rather than assigned, so the bat
            // drifts back and forth. At 60 updates per second, one half-cycle of sin(5t) lasts
            // about 38 frames, which moves it roughly 38 × 2/π ≈ 24 units before it turns back.
            bat1.Posicionbeatar.X = bat1.Posicionbeatar.X + (float)Math.Sin(timeactual * 5);
            bat1.Posicionbeatar.Y = bat1.Posicionbeatar.Y + (float)Math.Sin(timeactual * 2);
            bat1.Posicionbeatar.Z = bat1.Posicionbeatar.Z + (float)Math.Sin(timeactual * 5);

            bat2.Posicionbeatar.X = bat2.Posicionbeatar.X + (float)Math.Sin(timeactual * 5);
            bat2.Posicionbeatar.Y = bat2.Posicionbeatar.Y + (float)Math.Sin(timeactual * 2);
            bat2.Posicionbeatar.Z = bat2.Posicionbeatar.Z + (float)Math.Sin(timeactual * 5);

            // In trial mode, LEVEL08 switches to TRIAL once the timer's Minutes value is 2 or
            // less. Vibration stops, the tank moves to z = -25000 and bars 1 to 3 reset to 1000.
            // Clearing arranquegame also skips the gameplay block below in this same frame.
            if (currentGameState == GameState.LEVEL08 && timetrial.Minutes <= 2 && Guide.IsTrialMode)
            {
                GamePad.SetVibration(usuarioconectado, 0, 0);
                currentGameState = GameState.TRIAL; arranquegame = false; tankposition = new Vector3(0, 0, -25000);
                controllevel = 100; camera.controleje = 200; barra1.Valor = 1000; barra2.Valor = 1000; barra3.Valor = 1000;
            }

            if (controlpause9 == 100 && !Guide.IsVisible && arranquegame == true)
            {

                // These gameplay steps run in this fixed order once per unpaused frame.
                PerformCameraCollisionDetection();
                Updatemissilesenemigos();
                UpdateMissiles();
                Controlposicionesenemigos();
                Logicgame();
                Intelligentartificial();
                Cambiodenivel();

                // Both timers count in updates. While timedisparo is positive a reload is in
                // progress, and each update refills barra4 by 10.
                timewalk--; timedisparo--;
                if (timedisparo > 0) barra4.Valor += 10;

                // Each pass tests the same controller, usuarioconectado, so the index only limits
                // the retries. The first direction that matches breaks out, giving at most one
                // walking step per frame.
                for (PlayerIndex playerIndex = PlayerIndex.One; playerIndex <= PlayerIndex.Four; playerIndex++)
                {


                    // Forward walking comes from D-pad up, the left stick pushed up, or W.
                    if (GamePad.GetState(usuarioconectado).DPad.Up == ButtonState.Pressed ||
                    GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y > 0 ||
                    Keyboard.GetState().IsKeyDown(Keys.W))
                    {
                        playerIndex = usuarioconectado;
                        controlcameraback = true;
                        // Resetting timewalk to 40 limits the swoosh to at most one play every 40
                        // updates while walking.
                        if (timewalk <= 0) { soundwalkinstance.Play(); timewalk = 40; }

                        if (controlcameraback == true)
                        {
                            // The bob adds sin(6t)/8 and sin(10t)/8, each between -0.125 and
                            // 0.125, to the camera rotation.
                            camera.Rotate((float)Math.Sin(timeactual * 6) / 8, (float)Math.Sin(timeactual * 10) / 8);
                        }
                        break;
                    }

                    // Backward walking comes from D-pad down, the left stick pushed down, or S.
                    if (GamePad.GetState(usuarioconectado).DPad.Down == ButtonState.Pressed ||
                        GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y < 0 ||
                        Keyboard.GetState().IsKeyDown(Keys.S))
                    {
                        playerIndex = usuarioconectado;
                        if (timewalk <= 0) { soundwalkinstance.Play(); timewalk = 40; }

                        // This branch never sets controlcameraback, so backward steps bob only
                        // after a forward step has set it.
                        if (controlcameraback == true)
                        {
                            camera.Rotate((float)Math.Sin(timeactual * 6) / 8, (float)Math.Sin(timeactual * 10) / 8);
                        }

                        break;
                    }

                }

                // An empty bar starts a reload lasting 150 updates. On the next update the timer
                // is positive, so the check above adds 10 to the bar and this branch does not fire again.
                // The refill totals about 150 × 10 = 1500.
                if (barra4.Valor <= 0) { timedisparo = 150; soundrecargainstance.Play(); }

            }

            base.Update(gameTime);
            // This call sits outside the pause gate. While paused, timedisparo is not decremented,
            // so a negative value stays negative and the weapon keeps updating. During a reload
            // the timer is 0 or above, so the weapon is not updated.
            if (timedisparo < 0) { UpdateWeapon(); }
        }
    }
}

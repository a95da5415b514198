/*
 * Reads the gamepads and keyboard once per call and drives the game's screen state machine from
 * them: the owning controller on the START screen, lobby and difficulty choices, level changes,
 * the pause menu, firing, the trial purchase flow and the camera's input flag. Almost every block
 * is a loop over the four pad indexes that tests currentGameState, usuarioconectado and shared
 * flag fields, where the values 100 and 200 mean blocked or allowed, closed or open. A menu entry
 * counts as selected when its mAlphaValue field is 255 and as unselected at 180. Blocks run top to
 * bottom, so a state set early is seen by later blocks in the same call.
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
        /// <summary>
        /// Callback of Guide.BeginShowMessageBox: ends the message box.
        /// </summary>
        private void confirmwarning(IAsyncResult result)
        {
            // The button index returned by EndShowMessageBox is not read: the box has only one Ok
            // button, so the call only completes the asynchronous request begun by
            // BeginShowMessageBox.
            Guide.EndShowMessageBox(result);
        }

        /// <summary>
        /// Buttons and keys are read as their current state, never compared with a previous frame,
        /// so a held A, B or Start keeps satisfying its block on every call until the state or a
        /// flag field changes. No block returns early. Every loop and the keyboard tests at the end
        /// run on each call, so several transitions can chain in one call when each block's state
        /// test is met by the block before it.
        /// </summary>
        private void ProcessKeyboard()
        {
            // The literal 0 converts to PlayerIndex.One. The first loop overwrites player with the
            // pad that pressed Start, and that value is then used to look up the signed-in
            // profile.
            PlayerIndex player = 0;
            // Every pad is tested in order from One to Four. If two pads hold Start in the same
            // call, each one overwrites usuarioconectado, so the higher index wins: pads One and
            // Three together leave usuarioconectado at Three.
            for (PlayerIndex j = PlayerIndex.One; j <= PlayerIndex.Four; j++)
            {
                // Any of the four pads pressing Start on the START screen becomes the owning
                // controller. Every later check in this method reads usuarioconectado instead of
                // the loop index.
                if (currentGameState == GameState.START && GamePad.GetState(j).Buttons.Start == ButtonState.Pressed)
                {
                    player = j;
                    // usuarioconectado is a field, so the choice outlives this call. The lobby,
                    // pause, firing, level-change and camera blocks all read it.
                    usuarioconectado = j;

                    // The SignedInGamers indexer gives null when no profile is signed in on that
                    // pad, which sends control to the sign-in branch below.
                    SignedInGamer gamer = Gamer.SignedInGamers[player];

                    // A signed-in profile takes the storage path, and a missing one takes the
                    // sign-in path. Both act only while the Guide is closed.
                    if (gamer != null)
                    {
                        // The storage selector is only opened when the Guide is closed and there
                        // is no connected device, because the Guide accepts only one request at a
                        // time. When the selector opens, controlstorage becomes 200, and the lobby
                        // choices that require controlstorage == 100 stay blocked until it returns
                        // to 100.
                        if (!Guide.IsVisible && (device == null || !device.IsConnected))
                        {
                            // device is cleared before the selector opens. The outcome of the
                            // selection is handed to GetLoadingDevice as an IAsyncResult, and the
                            // IAsyncResult of the request is also kept in result.
                            device = null;
                            stateobj = "GetDevice for Player One";
                            // BeginShowSelector returns at once. While the Guide shows the
                            // selector, this method keeps running on later calls, and the storage
                            // test above fails while Guide.IsVisible is true.
                            result = Microsoft.Xna.Framework.Storage.StorageDevice.BeginShowSelector(usuarioconectado, GetLoadingDevice, null);
                            controlstorage = 200;
                            // Setting lobbyarranque to 500 here is the condition the Start pause
                            // menu below checks, so pausing only becomes possible after a profile
                            // has gone through this path.
                            lobbyarranque = 500;
                            // videointro is set back to a zero TimeSpan each time this path runs.
                            videointro = new TimeSpan(0, 0, 0);
                        }
                    }
                    else if (!Guide.IsVisible)
                    {
                        // Display the 'Guide UI' asking the user to sign in, unless it is already
                        // open: the Guide accepts only one request at a time.
                        Guide.ShowSignIn(1, false);
                        // ShowSignIn(1, false) asks for one profile pane and accepts local as well
                        // as Live profiles. Once a profile is signed in, pressing Start again
                        // takes the storage path above.
                        controlstorage = 200;
                    }
                }
            }

            // Most of the loops below never read their index. Each pass tests usuarioconectado, so
            // the body can run up to four times per call. A pass that changes currentGameState
            // makes the later passes fail their state test.
            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                // controlo de el menu lobby
                if (currentGameState == GameState.LOBBY && (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Enter)) && mAlphaValue1 == 255 && controlmenuopcion1 == 200 && controlstorage == 100)
                {
                    // The loop index is ignored. player takes the owning pad, and the pad's A or
                    // the keyboard's Enter both count.
                    player = usuarioconectado;
                    currentGameState = GameState.OPCION1;
                    // This highlights the first difficulty entry. The Easy check below also needs
                    // controlmenuopcion == 200, so a held A does not choose a difficulty only
                    // because of this highlight.
                    mAlphaValue6 = 255;
                    // controllevel 0 together with controlniveles.Cero makes the next LEVEL_CHANGE
                    // confirm start the intro video. The ESTADISTICAS mapping has no branch for 0.
                    controllevel = 0;
                    currentcontrolniveles = controlniveles.Cero;
                    // A fresh run starts with five lives, zero score, level counter 0, every bar
                    // full at 1000 and 30 bullets. These values are set before a difficulty is
                    // picked, so going back to the lobby with B keeps them reset.
                    lives = 5;
                    score = 0;
                    niveljugado = 0;
                    barra1.Valor = 1000;
                    barra2.Valor = 1000;
                    barra3.Valor = 1000;
                    barra4.Valor = 1000;
                    // bullets is only tested by the J key path at the end of this method.
                    bullets = 30;
                }
            }

            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                //Opcion 2 Market Place
                if ((GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Enter)) && currentGameState == GameState.LOBBY && mAlphaValue2 == 255 && controlstorage == 100 && !Guide.IsTrialMode)
                {
                    // Outside trial mode the marketplace entry only switches to the OTHER screen,
                    // which B or Escape leaves again.
                    player = usuarioconectado;
                    currentGameState = GameState.OTHER;
                }
            }

            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                //Opcion market place
                if ((GamePad.GetState(i).Buttons.A == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Enter)) && currentGameState == GameState.LOBBY && mAlphaValue2 == 255 && controlstorage == 100 && Guide.IsTrialMode)
                {
                    // This loop reads pad i, not usuarioconectado, so any pad's A counts. With the
                    // keyboard, Enter is true on the first pass, so the request is made for
                    // PlayerIndex.One.
                    player = i;

                    // The profile checked here belongs to the pad that pressed A, which may not be
                    // the owning controller.
                    SignedInGamer gamer = Gamer.SignedInGamers[i];

                    // The marketplace needs a profile signed in to Live. Otherwise a message box
                    // is shown, but only while the Guide is closed, since the Guide refuses a
                    // second request while it is visible.
                    if (gamer != null && gamer.IsSignedInToLive)
                    {
                        // Show the marketplace.
                        Guide.ShowMarketplace(i);
                    }
                    else
                    {
                        // While the Guide is visible, the request is skipped, not queued. A held A
                        // asks again on a later call once the Guide has closed.
                        if (!Guide.IsVisible)
                        {
                            string title = "The conquest of the planet earth";
                            string message = "You must sign In with a live profile that is allowed to purchase content";
                            string[] buttons = new string[1];
                            buttons[0] = "Ok";
                            // The 0 after buttons is the default button index, and confirmwarning
                            // is the callback that ends the request when the box is dismissed.
                            Guide.BeginShowMessageBox(
                            title,
                            message,
                            buttons,
                            0,
                            MessageBoxIcon.Alert,
                            confirmwarning,
                            null);
                        }
                    }
                    // The break keeps the remaining passes from making a second marketplace or
                    // message-box request in the same call.
                    break;
                }
            }


            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                //Opcion 3
                if ((GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Enter)) && currentGameState == GameState.LOBBY && mAlphaValue3 == 255 && controlstorage == 100)
                {
                    // OPCION3 has no action of its own in this method. B or Escape returns from it
                    // to the lobby.
                    player = usuarioconectado;
                    currentGameState = GameState.OPCION3;
                }
            }


            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                //Opcion Quit
                if ((GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Enter)) && currentGameState == GameState.LOBBY && mAlphaValue5 == 255 && controlstorage == 100)
                {
                    // Unlike the Escape test at the end of the method, this quit path needs the
                    // fifth entry highlighted and controlstorage == 100.
                    player = usuarioconectado;
                    Exit();
                }
            }


            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                //Opcion HighScore
                if ((GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Enter)) && currentGameState == GameState.LOBBY && mAlphaValue4 == 255)
                {
                    // This entry does not test controlstorage, so the high-score screen opens even
                    // while the storage selector or the sign-in request has left controlstorage at
                    // 200.
                    player = usuarioconectado;
                    currentGameState = GameState.HIGHSCORE;
                }
            }


            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                //Opcion 3
                if ((GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Enter)) && currentGameState == GameState.OPCION1 && mAlphaValue6 == 255 && controlmenuopcion == 200)
                {
                    // The Easy entry needs controlmenuopcion == 200 and sets it back to 100, so it
                    // acts once until controlmenuopcion is raised again. The Normal and Hard
                    // entries do not test this field.
                    player = usuarioconectado;
                    currentGameState = GameState.LEVEL_CHANGE;
                    currentdificultadjuego = Dificultadjuego.Easy;
                    controlmenuopcion = 100;
                    // healthdamage is 4 for Easy, 3 for Normal and 2 for Hard.
                    healthdamage = 4;
                }
            }

            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                //Opcion 3
                if ((GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Enter)) && currentGameState == GameState.OPCION1 && mAlphaValue7 == 255)
                {
                    // The difficulty blocks are tested in the order Easy, Normal, Hard. The first
                    // one that matches moves the state out of OPCION1, so if two entries were at
                    // 255, the earlier one is chosen.
                    player = usuarioconectado;
                    // Moving to LEVEL_CHANGE lets the level-change block further down run in the
                    // same call. A held gamepad A with cargavalor at or below zero starts the
                    // intro video at once, but Enter alone does not, because that block reads only
                    // the pad.
                    currentGameState = GameState.LEVEL_CHANGE;
                    currentdificultadjuego = Dificultadjuego.Normal;
                    healthdamage = 3;
                }
            }


            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                //Opcion 3
                if ((GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Enter)) && currentGameState == GameState.OPCION1 && mAlphaValue8 == 255)
                {
                    player = usuarioconectado;
                    // Hard takes the same path as Normal, through LEVEL_CHANGE with controlniveles
                    // still at Cero from the lobby entry.
                    currentGameState = GameState.LEVEL_CHANGE;
                    currentdificultadjuego = Dificultadjuego.Hard;
                    healthdamage = 2;
                }
            }

            // All the back-to-lobby paths restore the same highlight: the first entry at full
            // alpha 255 and every other entry at 180.
            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                //Salir Opciones
                if ((GamePad.GetState(usuarioconectado).Buttons.B == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Escape)) && currentGameState == GameState.OPCION1)
                {
                    // Backing out also resets controlmenuopcion to 100, which keeps the Easy entry
                    // blocked until controlmenuopcion is set to 200 again.
                    player = usuarioconectado;
                    currentGameState = GameState.LOBBY;
                    controlmenuopcion = 100;
                    mAlphaValue1 = 255;
                    mAlphaValue2 = 180;
                    mAlphaValue3 = 180;
                    mAlphaValue4 = 180;
                    mAlphaValue5 = 180;
                    mAlphaValue6 = 180;
                    mAlphaValue7 = 180;
                    mAlphaValue8 = 180;
                }
            }



            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                //Salir Opciones
                if ((GamePad.GetState(usuarioconectado).Buttons.B == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Escape)) && currentGameState == GameState.OPCION2)
                {
                    // This is the same reset as leaving OPCION1, applied to the OPCION2 screen.
                    player = usuarioconectado;
                    currentGameState = GameState.LOBBY;
                    controlmenuopcion = 100;
                    mAlphaValue1 = 255;
                    mAlphaValue2 = 180;
                    mAlphaValue3 = 180;
                    mAlphaValue4 = 180;
                    mAlphaValue5 = 180;
                    mAlphaValue6 = 180;
                    mAlphaValue7 = 180;
                    mAlphaValue8 = 180;
                }
            }


            // B or Escape leaves any of the plain lobby sub-screens, including TRIAL, and returns
            // to the lobby with the default highlight.
            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                //Salir Opcion1
                if ((GamePad.GetState(usuarioconectado).Buttons.B == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Escape)) && (currentGameState == GameState.OPCION3 || currentGameState == GameState.OTHER || currentGameState == GameState.HIGHSCORE || currentGameState == GameState.TRIAL))
                {
                    // On the keyboard, Escape also reaches the Exit at the end of this method in
                    // the same call. Only gamepad B returns to the lobby without also ending the
                    // program.
                    player = usuarioconectado;
                    currentGameState = GameState.LOBBY;
                    controlmenuopcion = 100;
                    mAlphaValue1 = 255;
                    mAlphaValue2 = 180;
                    mAlphaValue3 = 180;
                    mAlphaValue4 = 180;
                    mAlphaValue5 = 180;
                    mAlphaValue6 = 180;
                    mAlphaValue7 = 180;
                    mAlphaValue8 = 180;
                }
            }


            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                // B skips the intro video in GAME state. The video player is disposed before the
                // first level component is created and shown over the sky dome with the higher
                // DrawOrder.
                if (GamePad.GetState(usuarioconectado).Buttons.B == ButtonState.Pressed && currentGameState == GameState.GAME)
                {
                    // videointroinstancia2 must exist here. It is created when the Cero level
                    // change moves the state to GAME, and the state change below stops the later
                    // passes from disposing it again.
                    videointroinstancia2.Dispose();
                    // LEVEL08 is the first playable state. The Primero level change later disposes
                    // level08 and moves on to LEVEL09.
                    currentGameState = GameState.LEVEL08;
                    // The skydome is hidden and given DrawOrder 1, below the level's 2, so the
                    // level draws after it.
                    skydome.Visible = false;
                    skydome.DrawOrder = 1;
                    // Level08 receives the shared camera by reference. Adding it to Components
                    // puts it into the game's update and draw passes.
                    level08 = new Level08(this, ref camera);
                    Components.Add(level08);
                    level08.Visible = true;
                    level08.DrawOrder = 2;
                    // LEVEL08's music is nivel00soundinstance. The pause and resume blocks use the
                    // same pairing.
                    nivel00soundinstance.Play();
                    // arranquegame is raised at every level start. The quit-to-lobby path and the
                    // TRIAL exit lower it.
                    arranquegame = true;
                    controlpostank1 = 50;
                    controlpostank2 = 50;
                    controlpostank3 = 50;
                    controlpostank4 = 50;
                    controlpostank5 = 50;
                    controlpostank6 = 50;
                }
            }


            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                // B skips the opening video and starts the menu music.
                if (GamePad.GetState(usuarioconectado).Buttons.B == ButtonState.Pressed && currentGameState == GameState.INTRO)
                {
                    // Only gamepad B skips the opening video. Escape in this state reaches the
                    // Exit at the end of the method instead.
                    videointroinstancia1.Dispose();
                    currentGameState = GameState.LOBBY;
                    // menuintroinstance keeps playing through the lobby and menus until the Cero
                    // level change stops it.
                    menuintroinstance.Play();
                }
            }

            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                // The ESTADISTICAS screen maps controllevel to the next level step: 100 goes to
                // Primero, 200 to segundo, and so on up to 600 for sexto, while 700 goes back to
                // Cero. Any other value leaves the state unchanged.
                if (currentGameState == GameState.ESTADISTICAS && controllevel == 100 && GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed)
                {
                    // Each ESTADISTICAS branch also sets camera.controleje to 200, the same value
                    // that the TRIAL exit and every level start set.
                    currentGameState = GameState.LEVEL_CHANGE;
                    currentcontrolniveles = controlniveles.Primero;
                    camera.controleje = 200;
                }
                else if (currentGameState == GameState.ESTADISTICAS && controllevel == 200 && GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed)
                {
                    currentGameState = GameState.LEVEL_CHANGE;
                    currentcontrolniveles = controlniveles.segundo;
                    camera.controleje = 200;
                }
                else if (currentGameState == GameState.ESTADISTICAS && controllevel == 300 && GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed)
                {
                    currentGameState = GameState.LEVEL_CHANGE;
                    currentcontrolniveles = controlniveles.tercero;
                    camera.controleje = 200;
                }
                else if (currentGameState == GameState.ESTADISTICAS && controllevel == 400 && GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed)
                {
                    currentGameState = GameState.LEVEL_CHANGE;
                    currentcontrolniveles = controlniveles.cuarto;
                    camera.controleje = 200;
                }
                else if (currentGameState == GameState.ESTADISTICAS && controllevel == 500 && GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed)
                {
                    currentGameState = GameState.LEVEL_CHANGE;
                    currentcontrolniveles = controlniveles.quinto;
                    camera.controleje = 200;
                }
                else if (currentGameState == GameState.ESTADISTICAS && controllevel == 600 && GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed)
                {
                    currentGameState = GameState.LEVEL_CHANGE;
                    currentcontrolniveles = controlniveles.sexto;
                    camera.controleje = 200;
                }
                else if (currentGameState == GameState.ESTADISTICAS && controllevel == 700 && GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed)
                {
                    currentGameState = GameState.LEVEL_CHANGE;
                    // Because 700 maps to Cero, the next confirm takes the intro-video path again.
                    currentcontrolniveles = controlniveles.Cero;
                    camera.controleje = 200;
                }

                // This block also runs in the same call that just moved ESTADISTICAS to
                // LEVEL_CHANGE above, so a single held A can pick the next level at once if
                // cargavalor is already at or below zero. Every branch requires cargavalor <= 0,
                // so a level cannot be started again until cargavalor is brought back to zero or
                // below.
                if (currentGameState == GameState.LEVEL_CHANGE && GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed)
                {
                    // Only the pad's A is read here, so Enter does not confirm a level change.
                    player = usuarioconectado;
                    // The first run starts the intro video in GAME state. It sets cargavalor to
                    // 1000, so repeated presses are refused. It moves controllevel from 0 to 100,
                    // which is the value ESTADISTICAS later maps to controlniveles.Primero.
                    if (currentcontrolniveles == controlniveles.Cero && cargavalor <= 0)
                    {
                        // A new VideoPlayer is made each time this branch runs. The B skip in GAME
                        // disposes it.
                        videointroinstancia2 = new VideoPlayer();
                        // ContentManager caches loaded assets by name, so loading this video again
                        // returns the object already loaded.
                        videointro2 = Content.Load<Video>(@"Video\Videogame");
                        videointroinstancia2.Play(videointro2);
                        currentGameState = GameState.GAME;
                        // The camera is placed at the origin at eye height. Each later level start
                        // repeats this, except the cuarto branch.
                        camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0f);
                        cargavalor = 1000;
                        // The menu music stops here and only starts again when a quit or skip path
                        // returns to the lobby.
                        menuintroinstance.Stop();
                        controllevel = controllevel + 100;
                        camera.controleje = 200;
                        // niveljugado starts at 1. Each later branch adds one and copies it into
                        // level, so reaching sexto leaves both at 7.
                        niveljugado = 1;
                    }
                    else
                        if (currentcontrolniveles == controlniveles.Primero && cargavalor <= 0 && !Guide.IsTrialMode)
                        {
                            // By controlniveles, Primero leads to LEVEL09, segundo to LEVEL00,
                            // tercero to LEVEL01, cuarto to LEVEL04, quinto to LEVEL05 and sexto
                            // to LEVEL06. Each branch disposes the level component created by the
                            // branch before it.
                            currentGameState = GameState.LEVEL09;
                            // level08 must already exist, because it is disposed here before
                            // Level09 is added. It is created when the intro video is skipped with
                            // B.
                            level08.Dispose();
                            level09 = new Level09(this, ref camera);
                            // Adding to Components puts the new level into the update and draw
                            // passes. It is then made visible with DrawOrder 2.
                            Components.Add(level09);
                            level09.Visible = true;
                            level09.DrawOrder = 2;
                            // LEVEL09's track is nivel01soundinstance, matching the pause and
                            // resume blocks.
                            nivel01soundinstance.Play();
                            arranquegame = true;
                            controlpostank1 = 50;
                            controlpostank2 = 50;
                            controlpostank3 = 50;
                            controlpostank4 = 50;
                            controlpostank5 = 50;
                            controlpostank6 = 50;
                            // controllevel grows by 100 per level. For example, 100 becomes 200,
                            // which ESTADISTICAS maps to controlniveles.segundo on the next
                            // confirm.
                            controllevel = controllevel + 100;
                            arranquegame = true;
                            // Unlike the later branches, this one leaves the skydome's visibility
                            // and DrawOrder as they are.
                            camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0f);
                            niveljugado++;
                            level = niveljugado;
                            // The high score is only updated at a level change, and a tie also
                            // overwrites it. A save device selector is then opened with
                            // GetsavingDevice as the callback.
                            if (score >= highScore)
                            {
                                highScore = score;
                            }
                            // Only a connected device is dropped and replaced through a new
                            // selector. A device that is not connected leaves no save selector
                            // opened for this level change.
                            if (device.IsConnected)
                            {
                                device = null;
                                stateobj = "GetDevice for Player One";
                                // GetsavingDevice receives the outcome of this selector, where the
                                // START screen uses GetLoadingDevice.
                                result = Microsoft.Xna.Framework.Storage.StorageDevice.BeginShowSelector(usuarioconectado, GetsavingDevice, null);
                            }
                        }
                        else
                            if (currentcontrolniveles == controlniveles.Primero && cargavalor <= 0 && Guide.IsTrialMode)
                            {
                                // In trial mode, the Primero confirm does not build Level09. It
                                // stops the owning pad's vibration and switches to the TRIAL
                                // screen, where X opens the purchase flow.
                                GamePad.SetVibration(usuarioconectado, 0, 0);
                                currentGameState = GameState.TRIAL;
                                // The tank is moved to z = -25000 on entering TRIAL.
                                tankposition = new Vector3(0f, 0f, -25000f);
                                // controllevel is set to 100 instead of being increased, so it
                                // stays at 100 however often TRIAL is entered.
                                controllevel = 100;
                                camera.controleje = 200;
                                // barra1 to barra3 are refilled to 1000. barra4, which firing
                                // spends, keeps its value.
                                barra1.Valor = 1000;
                                barra2.Valor = 1000;
                                barra3.Valor = 1000;
                            }
                            else
                                if (currentcontrolniveles == controlniveles.segundo && cargavalor <= 0)
                                {
                                    // From this level on, each level start also hides the skydome
                                    // and gives it DrawOrder 1, below the level at 2.
                                    currentGameState = GameState.LEVEL00;
                                    skydome.Visible = false;
                                    skydome.DrawOrder = 1;
                                    // level09 must exist at this point, since the Primero branch
                                    // built it.
                                    level09.Dispose();
                                    level00 = new Level00(this, ref camera);
                                    Components.Add(level00);
                                    level00.Visible = true;
                                    level00.DrawOrder = 2;
                                    nivel02soundinstance.Play();
                                    arranquegame = true;
                                    controlpostank1 = 50;
                                    controlpostank2 = 50;
                                    controlpostank3 = 50;
                                    controlpostank4 = 50;
                                    controlpostank5 = 50;
                                    controlpostank6 = 50;
                                    // Example: controllevel goes from 200 to 300 here, which
                                    // ESTADISTICAS maps to tercero on the next confirm.
                                    controllevel = controllevel + 100;
                                    camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0f);
                                    arranquegame = true;
                                    niveljugado++;
                                    level = niveljugado;
                                    if (score >= highScore)
                                    {
                                        highScore = score;
                                    }
                                    if (device.IsConnected)
                                    {
                                        device = null;
                                        stateobj = "GetDevice for Player One";
                                        result = Microsoft.Xna.Framework.Storage.StorageDevice.BeginShowSelector(usuarioconectado, GetsavingDevice, null);
                                    }
                                }
                                else if (currentcontrolniveles == controlniveles.tercero && cargavalor <= 0)
                                {
                                    currentGameState = GameState.LEVEL01;
                                    skydome.Visible = false;
                                    skydome.DrawOrder = 1;
                                    // level00 was built by the segundo branch and is released
                                    // before Level01 is added.
                                    level00.Dispose();
                                    level01 = new Level01(this, ref camera);
                                    Components.Add(level01);
                                    level01.Visible = true;
                                    level01.DrawOrder = 2;
                                    nivel03soundinstance.Play();
                                    arranquegame = true;
                                    controlpostank1 = 50;
                                    controlpostank2 = 50;
                                    controlpostank3 = 50;
                                    controlpostank4 = 50;
                                    controlpostank5 = 50;
                                    controlpostank6 = 50;
                                    // Example: controllevel goes from 300 to 400 here, which
                                    // ESTADISTICAS maps to cuarto.
                                    controllevel = controllevel + 100;
                                    camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0f);
                                    arranquegame = true;
                                    niveljugado++;
                                    level = niveljugado;
                                    if (score >= highScore)
                                    {
                                        highScore = score;
                                    }
                                    if (device.IsConnected)
                                    {
                                        device = null;
                                        stateobj = "GetDevice for Player One";
                                        result = Microsoft.Xna.Framework.Storage.StorageDevice.BeginShowSelector(usuarioconectado, GetsavingDevice, null);
                                    }
                                }
                                else if (currentcontrolniveles == controlniveles.cuarto && cargavalor <= 0)
                                {
                                    currentGameState = GameState.LEVEL04;
                                    skydome.Visible = false;
                                    skydome.DrawOrder = 1;
                                    // level01 was built by the tercero branch and is released
                                    // before Level04 is added.
                                    level01.Dispose();
                                    level04 = new Level04(this, ref camera);
                                    Components.Add(level04);
                                    level04.Visible = true;
                                    level04.DrawOrder = 2;
                                    nivel04soundinstance.Play();
                                    arranquegame = true;
                                    controlpostank1 = 50;
                                    controlpostank2 = 50;
                                    controlpostank3 = 50;
                                    controlpostank4 = 50;
                                    controlpostank5 = 50;
                                    controlpostank6 = 50;
                                    // Example: controllevel goes from 400 to 500 here, which
                                    // ESTADISTICAS maps to quinto.
                                    controllevel = controllevel + 100;
                                    // This level places the camera at height 550 instead of
                                    // CAMERA_PLAYER_EYE_HEIGHT.
                                    camera.Position = new Vector3(0f, 550f, 0f);
                                    arranquegame = true;
                                    niveljugado++;
                                    level = niveljugado;
                                    if (score >= highScore)
                                    {
                                        highScore = score;
                                    }
                                    if (device.IsConnected)
                                    {
                                        device = null;
                                        stateobj = "GetDevice for Player One";
                                        result = Microsoft.Xna.Framework.Storage.StorageDevice.BeginShowSelector(usuarioconectado, GetsavingDevice, null);
                                    }
                                }
                                else if (currentcontrolniveles == controlniveles.quinto && cargavalor <= 0)
                                {
                                    currentGameState = GameState.LEVEL05;
                                    skydome.Visible = false;
                                    skydome.DrawOrder = 1;
                                    level04.Dispose();
                                    // level05 holds a Level03 instance. The state is still LEVEL05
                                    // and its music is nivel05soundinstance.
                                    level05 = new Level03(this, ref camera);
                                    Components.Add(level05);
                                    level05.Visible = true;
                                    level05.DrawOrder = 2;
                                    nivel05soundinstance.Play();
                                    arranquegame = true;
                                    controlpostank1 = 50;
                                    controlpostank2 = 50;
                                    controlpostank3 = 50;
                                    controlpostank4 = 50;
                                    controlpostank5 = 50;
                                    controlpostank6 = 50;
                                    // Example: controllevel goes from 500 to 600 here, which
                                    // ESTADISTICAS maps to sexto.
                                    controllevel = controllevel + 100;
                                    camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0f);
                                    arranquegame = true;
                                    niveljugado++;
                                    level = niveljugado;
                                    if (score >= highScore)
                                    {
                                        highScore = score;
                                    }
                                    if (device.IsConnected)
                                    {
                                        device = null;
                                        stateobj = "GetDevice for Player One";
                                        result = Microsoft.Xna.Framework.Storage.StorageDevice.BeginShowSelector(usuarioconectado, GetsavingDevice, null);
                                    }
                                }
                                else if (currentcontrolniveles == controlniveles.sexto && cargavalor <= 0)
                                {
                                    currentGameState = GameState.LEVEL06;
                                    skydome.Visible = false;
                                    skydome.DrawOrder = 1;
                                    level05.Dispose();
                                    // level06 holds a Level07 instance. Both pause quit paths
                                    // dispose it through level06 when the state is LEVEL06.
                                    level06 = new Level07(this, ref camera);
                                    Components.Add(level06);
                                    level06.Visible = true;
                                    level06.DrawOrder = 2;
                                    nivel06soundinstance.Play();
                                    arranquegame = true;
                                    camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0f);
                                    controlpostank1 = 50;
                                    controlpostank2 = 50;
                                    controlpostank3 = 50;
                                    controlpostank4 = 50;
                                    controlpostank5 = 50;
                                    controlpostank6 = 50;
                                    arranquegame = true;
                                    // After the last level, controllevel is set to 100 instead of
                                    // being increased. This restarts the ESTADISTICAS mapping at
                                    // controlniveles.Primero.
                                    controllevel = 100;
                                    // niveljugado keeps counting after controllevel is reset. On a
                                    // second cycle, the Primero branch raises it from 7 to 8.
                                    niveljugado++;
                                    level = niveljugado;
                                    if (score >= highScore)
                                    {
                                        highScore = score;
                                    }
                                    if (device.IsConnected)
                                    {
                                        device = null;
                                        stateobj = "GetDevice for Player One";
                                        result = Microsoft.Xna.Framework.Storage.StorageDevice.BeginShowSelector(usuarioconectado, GetsavingDevice, null);
                                    }
                                }
                }

                // When the resume entry is chosen, pause and Guide-pause flags are cleared and the
                // current level's music, stopped by the pause, starts again (Resume plays a stopped
                // instance), paired as in the resume loop further down.
                if (mAlphaValue22 == 255 && controlpause9 == 200 && GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed)
                {
                    // Resume the game.  
                    controlpause9 = 100;
                    // controlpause9 goes back to 100 first. That also stops the pause-menu loop
                    // further down from acting on the same press in this call.
                    paused = false;
                    pausedForGuide = false;
                    menupause = false;
                    // controlpause8 and arranquegame are set on this resume path only, not by the
                    // resume branch of the later pause loop.
                    controlpause8 = 100;
                    arranquegame = true;
                    // currentGameState holds one value, so at most one of these tests matches.
                    // LEVEL02 and LEVEL03 reuse the nivel02 and nivel03 tracks of LEVEL00 and
                    // LEVEL01.
                    if (currentGameState == GameState.LEVEL08)
                        nivel00soundinstance.Resume();
                    if (currentGameState == GameState.LEVEL09)
                        nivel01soundinstance.Resume();
                    if (currentGameState == GameState.LEVEL00)
                        nivel02soundinstance.Resume();
                    if (currentGameState == GameState.LEVEL01)
                        nivel03soundinstance.Resume();
                    if (currentGameState == GameState.LEVEL02)
                        nivel02soundinstance.Resume();
                    if (currentGameState == GameState.LEVEL03)
                        nivel03soundinstance.Resume();
                    if (currentGameState == GameState.LEVEL04)
                        nivel04soundinstance.Resume();
                    if (currentGameState == GameState.LEVEL05)
                        nivel05soundinstance.Resume();
                    if (currentGameState == GameState.LEVEL06)
                        nivel06soundinstance.Resume();
                    if (currentGameState == GameState.LEVEL07)
                        nivel07soundinstance.Resume();
                }

                // When the quit-to-lobby entry is chosen, the active level component is disposed
                // before the state changes, so it does not stay in Components. All level music is
                // stopped and the menu music restarts.
                if ((mAlphaValue23 == 255 && controlpause9 == 200) && (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed))
                {
                    // Each state names the field that holds its level. The component is disposed
                    // while currentGameState still shows which one is active.
                    if (currentGameState == GameState.LEVEL00)
                        level00.Dispose();
                    if (currentGameState == GameState.LEVEL01)
                        level01.Dispose();
                    if (currentGameState == GameState.LEVEL08)
                        level08.Dispose();
                    if (currentGameState == GameState.LEVEL09)
                        level09.Dispose();
                    if (currentGameState == GameState.LEVEL04)
                        level04.Dispose();
                    if (currentGameState == GameState.LEVEL05)
                        level05.Dispose();
                    if (currentGameState == GameState.LEVEL06)
                        level06.Dispose();
                    currentGameState = GameState.LOBBY;
                    // The menu music restarts with Play on the instance that the Cero level change
                    // stopped.
                    menuintroinstance.Play();
                    // controlmenuopcion1 = 100 keeps the lobby's first entry from starting a new
                    // game until the field is set to 200 again.
                    controlmenuopcion1 = 100;
                    controlmenuopcion = 100;
                    arranquegame = false;
                    // mAlphaValue23 drops to 180 and controlpause9 to 100, so the pause loop's own
                    // quit branch later in this call does not dispose the level a second time.
                    mAlphaValue23 = 180;
                    controlpause9 = 100;
                    paused = false;
                    pausedForGuide = false;
                    menupause = false;
                    // Every level track is stopped, whichever level was active, because the state
                    // has already been changed to LOBBY and can no longer tell them apart.
                    nivel00soundinstance.Stop();
                    nivel01soundinstance.Stop();
                    nivel02soundinstance.Stop();
                    nivel03soundinstance.Stop();
                    nivel06soundinstance.Stop();
                    nivel05soundinstance.Stop();
                    nivel04soundinstance.Stop();
                }
            }

            // start del pausemenu de la Opcion del mando de XBox 360

            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                // Start opens the pause menu only during play. Menus, level change, statistics,
                // death, the trial screen, intro and the intro video are all excluded. lobbyarranque == 500 is
                // required, which is set when the storage selector was opened.
                if (lobbyarranque == 500 && currentGameState != GameState.LOBBY && currentGameState != GameState.OPCION1 && currentGameState != GameState.START && currentGameState != GameState.OPCION2 && currentGameState != GameState.LEVEL_CHANGE && currentGameState != GameState.ESTADISTICAS && currentGameState != GameState.LOBBY && currentGameState != GameState.DEAD && currentGameState != GameState.INTRO && currentGameState != GameState.GAME && currentGameState != GameState.DEAD1 && currentGameState != GameState.HIGHSCORE && currentGameState != GameState.OPCION3 && currentGameState != GameState.OTHER && currentGameState != GameState.TRIAL && GamePad.GetState(usuarioconectado).Buttons.Start == ButtonState.Pressed)
                {
                    // The pause menu always opens with the resume entry highlighted and the quit
                    // and camera-axis entries at 180. A held Start reapplies this highlight on
                    // each call.
                    player = usuarioconectado;
                    mAlphaValue22 = 255;
                    mAlphaValue23 = 180;
                    mAlphaValue27 = 180;
                    mAlphaValue28 = 180;
                    // Vibration is turned off so it does not continue while paused. The music is
                    // stopped instead of paused, so a later Play starts the track from the
                    // beginning.
                    GamePad.SetVibration(usuarioconectado, 0, 0);
                    // paused, pausedForGuide and menupause are raised together here. Each way out
                    // of the menu in this method lowers paused.
                    paused = true;
                    pausedForGuide = true;
                    menupause = true;
                    // controlpause9 == 200 marks the pause menu as open. Firing below requires
                    // controlpause9 == 100, so no shots fire while it is open.
                    controlpause9 = 200;
                    nivel00soundinstance.Stop();
                    nivel01soundinstance.Stop();
                    nivel02soundinstance.Stop();
                    nivel03soundinstance.Stop();
                    nivel04soundinstance.Stop();
                    nivel05soundinstance.Stop();
                    nivel06soundinstance.Stop();
                    // controlvibration is set to 0 along with the vibration call above.
                    controlvibration = 0;
                }
            }

            // While the pause menu is open, A acts on whichever entry has alpha 255. The four
            // entries each reset controlpause9 to 100, so only one action applies per open menu.
            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                if (GamePad.GetState(usuarioconectado).Buttons.A == ButtonState.Pressed && controlpause9 == 200)
                {
                    player = usuarioconectado;
                    // The resume and quit blocks inside the level-change loop above test the same
                    // alpha and controlpause9 values. They run earlier in each call and set
                    // controlpause9 to 100 when they act.
                    if (mAlphaValue22 == 255)
                    {
                        controlpause9 = 100;
                        paused = false;
                        // Each level has its own music instance. LEVEL08 uses nivel00, LEVEL09
                        // uses nivel01, LEVEL00 uses nivel02, and so on through LEVEL06 with
                        // nivel06.
                        if (currentGameState == GameState.LEVEL08)
                            nivel00soundinstance.Play();
                        else if (currentGameState == GameState.LEVEL09)
                            nivel01soundinstance.Play();
                        else if (currentGameState == GameState.LEVEL00)
                            nivel02soundinstance.Play();
                        else if (currentGameState == GameState.LEVEL01)
                            nivel03soundinstance.Play();
                        else if (currentGameState == GameState.LEVEL04)
                            nivel04soundinstance.Play();
                        else if (currentGameState == GameState.LEVEL05)
                            nivel05soundinstance.Play();
                        else if (currentGameState == GameState.LEVEL06)
                            nivel06soundinstance.Play();
                    }
                    if (mAlphaValue23 == 255)
                    {
                        // This list also includes LEVEL07, which the quit block above does not.
                        if (currentGameState == GameState.LEVEL00)
                            level00.Dispose();
                        if (currentGameState == GameState.LEVEL01)
                            level01.Dispose();
                        if (currentGameState == GameState.LEVEL04)
                            level04.Dispose();
                        if (currentGameState == GameState.LEVEL05)
                            level05.Dispose();
                        if (currentGameState == GameState.LEVEL06)
                            level06.Dispose();
                        if (currentGameState == GameState.LEVEL07)
                            level07.Dispose();
                        if (currentGameState == GameState.LEVEL08)
                            level08.Dispose();
                        if (currentGameState == GameState.LEVEL09)
                            level09.Dispose();
                        currentGameState = GameState.LOBBY;
                        // Returning through this entry leaves every lobby entry at alpha 180, so
                        // none of them is highlighted.
                        mAlphaValue1 = 180;
                        mAlphaValue2 = 180;
                        mAlphaValue3 = 180;
                        mAlphaValue4 = 180;
                        mAlphaValue5 = 180;
                        mAlphaValue6 = 180;
                        mAlphaValue7 = 180;
                        mAlphaValue8 = 180;
                        // controlpause9 = 100 closes the menu, and the firing test below needs
                        // that value.
                        controlpause9 = 100;
                        paused = false;
                    }
                    // These two entries only switch camera.controlaxis between 200 and 100 and
                    // then close the menu.
                    if (mAlphaValue27 == 255)
                    {
                        // Entry 27 sets camera.controlaxis to 200 and entry 28 sets it to 100. The
                        // music stopped when the menu opened is not started by these entries.
                        camera.controlaxis = 200;
                        controlpause9 = 100;
                        paused = false;
                    }
                    if (mAlphaValue28 == 255)
                    {
                        camera.controlaxis = 100;
                        controlpause9 = 100;
                        paused = false;
                    }
                }
            }

            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                // The right trigger or L fires only during play, with the pause menu closed,
                // timedisparo below zero and barra4 above zero. Each shot costs 2 from barra4, so
                // a full bar of 1000 allows 500 shots. The break limits this to one shot per call.
                if ((GamePad.GetState(usuarioconectado).Triggers.Right > 0  || Keyboard.GetState().IsKeyDown(Keys.L))
                   && currentGameState != GameState.START && currentGameState != GameState.LOBBY && currentGameState != GameState.OPCION1 && currentGameState != GameState.OPCION2 && currentGameState != GameState.LOBBY && currentGameState != GameState.LEVEL_CHANGE && currentGameState != GameState.INTRO && currentGameState != GameState.GAME && currentGameState != GameState.DEAD && currentGameState != GameState.DEAD1 && currentGameState != GameState.ESTADISTICAS && currentGameState != GameState.HIGHSCORE && currentGameState != GameState.OPCION3 && currentGameState != GameState.OTHER && currentGameState != GameState.TRIAL && controlpause9 == 100 && timedisparo < 0 && barra4.Valor > 0)
                {
                    // The state test excludes every menu, video, result and trial screen, so only
                    // level states pass. The loop index plays no part in the test, so the break
                    // leaves at most one shot per call.
                    player = usuarioconectado;
                    FireMissile();
                    // The volume is set to 0.8 before each shot on the shared sound instance.
                    sounddisparos1instance.Volume = 0.8f;
                    sounddisparos1instance.Play();
                    // Example: barra4 at 10 allows shots at 10, 8, 6, 4 and 2. After the fifth
                    // shot it is 0, and barra4.Valor > 0 blocks firing.
                    barra4.Valor -= 2;
                    break;
                }

            }


            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                // The X button on the TRIAL screen opens the purchase flow for the pad that
                // pressed it. A profile not signed in to Live gets a message box instead.
                if (GamePad.GetState(i).Buttons.X == ButtonState.Pressed
                   && currentGameState == GameState.TRIAL && Guide.IsTrialMode)
                {
                    // This reads pad i, so X from any pad counts, not only from the owning
                    // controller, and the purchase is offered to that pad.
                    player = i;
                    SignedInGamer gamer = Gamer.SignedInGamers[i];

                    if (gamer != null && gamer.IsSignedInToLive)
                    {
                        // Show the marketplace
                        Guide.ShowMarketplace(i);
                    }
                    else
                    {
                        if (!Guide.IsVisible)
                        {
                            string title = "The conquest of the planet earth";
                            string message = "You must sign In with a live profile that is allowed to purchase content";
                            string[] buttons = new string[1];
                            buttons[0] = "Ok";
                            Guide.BeginShowMessageBox(
                            title,
                            message,
                            buttons,
                            0,
                            MessageBoxIcon.Alert,
                            confirmwarning,
                            null);
                        }
                    }
                    // As with the lobby marketplace entry, the break stops a second request in the
                    // same call.
                    break;
                }

            }

            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                // Once the game is no longer in trial mode, the TRIAL screen is left for
                // ESTADISTICAS. Because controllevel was set to 100 on entering TRIAL, the next
                // confirm maps to controlniveles.Primero.
                if (currentGameState == GameState.TRIAL && Guide.IsTrialMode == false)
                {
                    // Leaving TRIAL after a purchase stops the owning pad's vibration.
                    GamePad.SetVibration(usuarioconectado, 0, 0);
                    if (currentGameState == GameState.LEVEL08)
                        nivel00soundinstance.Stop();


                    else if (currentGameState == GameState.LEVEL09)
                        nivel01soundinstance.Stop();


                    else if (currentGameState == GameState.LEVEL00)
                        nivel02soundinstance.Stop();


                    else if (currentGameState == GameState.LEVEL01)
                        nivel03soundinstance.Stop();

                    else if (currentGameState == GameState.LEVEL04)
                        nivel04soundinstance.Stop();

                    else if (currentGameState == GameState.LEVEL05)
                        nivel05soundinstance.Stop();

                    else if (currentGameState == GameState.LEVEL06)
                        nivel06soundinstance.Stop();

                    // With controllevel at 100 from entering TRIAL, the next A on ESTADISTICAS
                    // becomes a LEVEL_CHANGE toward Primero.
                    currentGameState = GameState.ESTADISTICAS;
                    camera.controleje = 200;

                    // Only barra2 is refilled here.
                    barra2.Valor = 1000;
                    // cargavalor is set to 1000 so the level change does not start until it is
                    // brought back to zero or below.
                    cargavalor = 1000;
                    // arranquegame false and a hidden skydome match the statistics screen rather
                    // than play.
                    arranquegame = false;
                    skydome.Visible = false;

                    // The state is no longer TRIAL, so later passes would not match even without
                    // the break.
                    break;
                }
            }

            // movimientos del raton bajo


            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                // Each of the eight stick and D-pad loops finds the lowest-numbered pad pushing
                // that way and sets camera.controlgamepad to 200 if it is the owner, else 100. The
                // loops run in order and later ones overwrite earlier ones. Example: the owner on
                // pad One pushes the right stick right while pad Two pushes the left stick left;
                // the right-X loop sets 200, then the left-X loop sets 100. With no input, the
                // value from the previous call stays.
                if (GamePad.GetState(i).ThumbSticks.Right.X < 0)
                {
                    player = i;

                    if (i == usuarioconectado)
                        camera.controlgamepad = 200;
                    else
                        camera.controlgamepad = 100;
                    // break stops at the first matching pad, so a lower index beats a higher one
                    // pushing the same way.
                    break;
                }
            }

            // movimientos del raton bajo
            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                // The tests use a strict sign, so a stick at exactly 0 on this axis does not
                // match.
                if (GamePad.GetState(i).ThumbSticks.Right.X > 0)
                {
                    player = i;
                    if (i == usuarioconectado)
                        camera.controlgamepad = 200;
                    else
                        camera.controlgamepad = 100;
                    break;
                }
            }
            // movimientos del raton bajo


            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                // None of these camera loops test currentGameState, so they also run on menu
                // screens.
                if (GamePad.GetState(i).ThumbSticks.Right.Y > 0)
                {
                    player = i;
                    if (i == usuarioconectado)
                        camera.controlgamepad = 200;
                    else
                        camera.controlgamepad = 100;
                    break;
                }
            }

            // movimientos del raton bajo
            // Camara raton 

            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                // A pad can match at most one of the two Y loops, but the X and Y loops can each
                // match the same pad in one call.
                if (GamePad.GetState(i).ThumbSticks.Right.Y < 0)
                {
                    player = i;
                    if (i == usuarioconectado)
                        camera.controlgamepad = 200;
                    else
                        camera.controlgamepad = 100;
                    break;
                }
            }


            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                // The D-pad and the left stick share each of these loops, so either one pushed in
                // the same direction counts.
                if ((GamePad.GetState(i).DPad.Up == ButtonState.Pressed) || (GamePad.GetState(i).ThumbSticks.Left.Y > 0))
                {
                    player = i;
                    if (i == usuarioconectado)
                        camera.controlgamepad = 200;
                    else
                        camera.controlgamepad = 100;
                    break;
                }
            }

            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                // For a pad pushing down, this loop's result replaces whatever the right-stick
                // loops set earlier.
                if ((GamePad.GetState(i).DPad.Down == ButtonState.Pressed) || (GamePad.GetState(i).ThumbSticks.Left.Y < 0))
                {
                    player = i;
                    if (i == usuarioconectado)
                        camera.controlgamepad = 200;
                    else
                        camera.controlgamepad = 100;

                    break;
                }
            }

            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                if ((GamePad.GetState(i).DPad.Right == ButtonState.Pressed) || (GamePad.GetState(i).ThumbSticks.Left.X > 0))
                {
                    player = i;
                    if (i == usuarioconectado)
                        camera.controlgamepad = 200;
                    else
                        camera.controlgamepad = 100;
                    break;
                }
            }

            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                // This loop runs last, so when it finds a pad, its result decides
                // camera.controlgamepad for the call.
                if ((GamePad.GetState(i).DPad.Left == ButtonState.Pressed) || (GamePad.GetState(i).ThumbSticks.Left.X < 0))
                {
                    player = i;
                    if (i == usuarioconectado)
                        camera.controlgamepad = 200;
                    else
                        camera.controlgamepad = 100;
                    break;
                }

            }
            // Caja de explosivos
            if (Keyboard.GetState().IsKeyDown(Keys.I))
            {
                controlpostank1 = 50;
                controlpostank2 = 50;
                controlpostank3 = 50;
                controlpostank4 = 50;
                controlpostank5 = 50;
                controlpostank6 = 50;
            }

            // Caja de municion
            if (Keyboard.GetState().IsKeyDown(Keys.J) && timedisparo < 0 && bullets >= 1)
            {
                // The J key fires without the state and pause tests of the trigger path and
                // without its sound. It needs timedisparo below zero and bullets of at least 1.
                FireMissile();
                // Each J shot costs 5 from barra4, where a trigger shot costs 2.
                barra4.Valor -= 5;
            }

            // Escape ends the program in every state. In a menu it is also read earlier in this
            // call as the back key, so both actions run in the same call.
            if (Keyboard.GetState().IsKeyDown(Keys.Escape))
            {
                // Escape is read here without any state test.
                Exit();
            }
        }
    }
}

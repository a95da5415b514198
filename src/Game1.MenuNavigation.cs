/*
 * Moves one highlighted entry up or down through one of three vertical menus, chosen by
 * currentGameState, by rewriting alpha fields. A value of 255 marks the highlighted entry and 180
 * a dim one, so drawing code that reads these fields shows the selection. Down and Up each have
 * their own countdown field. A press is accepted only when its countdown equals exactly 50, and an
 * accepted press sets it to 100, so holding a direction steps at a fixed rate counted in calls.
 * Both countdowns are advanced at the top of every call, before any input is read, and each move
 * in the OPCION1 and in-game menus also clears key_Down_press or key_Up_press.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace The_War_of_the_end_of_the_days_II
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Only reads input and rewrites fields, returning nothing. The repeat delay is counted in
        /// calls to this method, so how often the caller runs it sets the real repeat rate.
        /// </summary>
        private void Updatemenuinput()
        {
            // Countdown for Down: above 50 it drops by 3 per call, and once it reaches 50 or below
            // it is pinned at 50, the only value that lets a Down press through. From 100 the
            // calls give 97, 94 … 52, then 49 on the seventeenth call, which still blocks, and 50
            // on the eighteenth, so a held button repeats every 18 calls.
            if (PRESIONABAJO >= 51)
            {
                PRESIONABAJO = PRESIONABAJO - 3;
            }
            else
            {
                if (PRESIONABAJO <= 50)
                {
                    PRESIONABAJO = 50;
                }
            }
            // Same countdown for Up, kept apart from Down, so a Down step and an Up step can both
            // happen in the same call.
            if (PRESIONARRIBA >= 51)
            {
                PRESIONARRIBA = PRESIONARRIBA - 3;
            }
            else
            {
                if (PRESIONARRIBA <= 50)
                {
                    PRESIONARRIBA = 50;
                }
            }

            // Lobby menu, Down, with five entries held in mAlphaValue1 to mAlphaValue5.
            for (PlayerIndex i = 0; i <= PlayerIndex.Three; i++)
            {
                // Pad i's D-pad, usuarioconectado's left stick pushed below zero, or the keyboard
                // Down arrow each count. The stick and keyboard do not depend on i, so holding
                // either already matches on the first iteration.
                if ((currentGameState == GameState.LOBBY && PRESIONABAJO == 50) && ((GamePad.GetState(i).DPad.Down == ButtonState.Pressed || GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y < 0) || Keyboard.GetState().IsKeyDown(Keys.Down)))
                {
                    // With no entry highlighted, Down selects the first entry. Otherwise the
                    // else-if chain moves the highlight one entry down. Only one branch runs, so
                    // the highlight never skips an entry.
                    if ((mAlphaValue1 == 180 && mAlphaValue2 == 180 && mAlphaValue3 == 180 && mAlphaValue4 == 180) && (mAlphaValue5 == 180))
                    {
                        mAlphaValue1 = 255;
                        // Restarting the countdown at 100 blocks further Down moves for the next
                        // 17 calls.
                        PRESIONABAJO = 100;

                    }
                    else
                        if (mAlphaValue1 == 255)
                        {
                            mAlphaValue2 = 255;
                            mAlphaValue1 = 180;
                            PRESIONABAJO = 100;
                        }
                        else
                            if (mAlphaValue2 == 255)
                            {
                                mAlphaValue3 = 255;
                                mAlphaValue2 = 180;
                                PRESIONABAJO = 100;
                            }
                            else
                                if (mAlphaValue3 == 255)
                                {
                                    mAlphaValue4 = 255;
                                    mAlphaValue3 = 180;
                                    PRESIONABAJO = 100;
                                }
                                else
                                    if (mAlphaValue4 == 255)
                                    {
                                        mAlphaValue5 = 255;
                                        mAlphaValue4 = 180;
                                        PRESIONABAJO = 100;
                                    }
                                    else
                                        if (mAlphaValue5 == 255)
                                        {
                                            // Wrap-around: the fifth entry goes back to the first.
                                            mAlphaValue1 = 255;
                                            mAlphaValue5 = 180;
                                            PRESIONABAJO = 100;
                                        }
                    // Ends the loop after the first matching pad, whether or not an entry moved,
                    // so several pads held together still give one step.
                    break;
                }
            }
            // Lobby menu, Up, with the same inputs and break as Down. The chain walks upward from
            // the fifth entry. If nothing is highlighted no branch matches, so Up changes nothing
            // and its countdown stays at 50.
            for (PlayerIndex i = 0; i <= PlayerIndex.Three; i++)
            {
                if ((currentGameState == GameState.LOBBY && PRESIONARRIBA == 50) && ((GamePad.GetState(i).DPad.Up == ButtonState.Pressed || GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y > 0) || Keyboard.GetState().IsKeyDown(Keys.Up)))
                {
                    if (mAlphaValue5 == 255)
                    {
                        mAlphaValue4 = 255;
                        mAlphaValue5 = 180;
                        PRESIONARRIBA = 100;
                    }
                    else
                        if (mAlphaValue4 == 255)
                        {
                            mAlphaValue3 = 255;
                            mAlphaValue4 = 180;
                            PRESIONARRIBA = 100;
                        }
                        else
                            if (mAlphaValue3 == 255)
                            {
                                mAlphaValue2 = 255;
                                mAlphaValue3 = 180;
                                PRESIONARRIBA = 100;
                            }
                            else
                                if (mAlphaValue2 == 255)
                                {
                                    mAlphaValue1 = 255;
                                    mAlphaValue2 = 180;
                                    PRESIONARRIBA = 100;
                                }
                                else
                                    if (mAlphaValue1 == 255)
                                    {
                                        // Wrap-around: the first entry goes to the fifth.
                                        mAlphaValue5 = 255;
                                        mAlphaValue1 = 180;
                                        PRESIONARRIBA = 100;
                                    }
                    break;
                }
            }


            // OPCION1 menu, Down, with three entries 6, 7 and 8. When none is highlighted, 6 is
            // selected. Otherwise the highlight moves 6 to 7, 7 to 8, and 8 back to 6.
            for (PlayerIndex i = 0; i <= PlayerIndex.Three; i++)
            {
                if ((currentGameState == GameState.OPCION1 && PRESIONABAJO == 50) && ((GamePad.GetState(i).DPad.Down == ButtonState.Pressed || GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y < 0) || Keyboard.GetState().IsKeyDown(Keys.Down)))
                {
                    // All three must be dim for this branch, so a menu entered with every entry at
                    // 180 starts at entry 6 on the first Down.
                    if ((mAlphaValue6 == 180 && mAlphaValue7 == 180) && (mAlphaValue8 == 180))
                    {
                        mAlphaValue6 = 255;
                        key_Down_press = false;
                        PRESIONABAJO = 100;
                    }
                    else
                        if (mAlphaValue6 == 255)
                        {
                            mAlphaValue7 = 255;
                            mAlphaValue6 = 180;
                            key_Down_press = false;
                            PRESIONABAJO = 100;
                        }
                        else
                            if (mAlphaValue7 == 255)
                            {
                                mAlphaValue8 = 255;
                                mAlphaValue7 = 180;
                                key_Down_press = false;
                                PRESIONABAJO = 100;
                            }
                            else
                                if (mAlphaValue8 == 255)
                                {
                                    mAlphaValue6 = 255;
                                    mAlphaValue8 = 180;
                                    key_Down_press = false;
                                    PRESIONABAJO = 100;
                                }
                    break;
                }
            }
            // OPCION1 menu, Up: the highlight moves 8 to 7, 7 to 6, and 6 wraps to 8, each move
            // clearing key_Up_press. With none highlighted, nothing moves.
            for (PlayerIndex i = 0; i <= PlayerIndex.Three; i++)
            {
                if ((currentGameState == GameState.OPCION1 && PRESIONARRIBA == 50) && ((GamePad.GetState(i).DPad.Up == ButtonState.Pressed || GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y > 0) || Keyboard.GetState().IsKeyDown(Keys.Up)))
                {
                    if (mAlphaValue8 == 255)
                    {
                        mAlphaValue7 = 255;
                        mAlphaValue8 = 180;
                        key_Up_press = false;
                        PRESIONARRIBA = 100;
                    }
                    else
                        if (mAlphaValue7 == 255)
                        {
                            mAlphaValue6 = 255;
                            mAlphaValue7 = 180;
                            key_Up_press = false;
                            PRESIONARRIBA = 100;
                        }
                        else
                            if (mAlphaValue6 == 255)
                            {
                                mAlphaValue8 = 255;
                                mAlphaValue6 = 180;
                                key_Up_press = false;
                                PRESIONARRIBA = 100;
                            }
                    break;
                }
            }
            // In-game menu: applies in every state except LOBBY, OPCION1, INTRO and
            // OPCION2. Only usuarioconectado's pad is read, with no keyboard, so the loop index is
            // unused.
            for (PlayerIndex i = 0; i <= PlayerIndex.Three; i++)
            {
                // Keyboard Down is not read here, unlike the lobby and OPCION1 menus. There is no
                // break, and the countdown is tested inside each branch instead of in this
                // condition. The first accepted move sets PRESIONABAJO to 100, so the remaining
                // iterations fail every branch and only one step happens per call.
                if ((GamePad.GetState(usuarioconectado).DPad.Down == ButtonState.Pressed || GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y < 0) && (currentGameState != GameState.LOBBY && currentGameState != GameState.OPCION1 && currentGameState != GameState.INTRO && currentGameState != GameState.OPCION2))
                {
                    // Entries are 22, 23, 27 and 28, in that order. When none is highlighted, 22
                    // is selected. Otherwise each Down moves to the next entry, and 28 wraps to
                    // 22.
                    if ((mAlphaValue22 == 180 && mAlphaValue23 == 180 && mAlphaValue27 == 180 && mAlphaValue28 == 180) && (PRESIONABAJO == 50))
                    {
                        mAlphaValue22 = 255;
                        key_Down_press = false;
                        PRESIONABAJO = 100;
                    }
                    else
                        if (mAlphaValue22 == 255 && (PRESIONABAJO == 50))
                        {
                            mAlphaValue23 = 255;
                            mAlphaValue22 = 180;
                            key_Down_press = false;
                            PRESIONABAJO = 100;
                        }
                        else
                            if (mAlphaValue23 == 255 && (PRESIONABAJO == 50))
                            {
                                mAlphaValue27 = 255;
                                mAlphaValue23 = 180;
                                key_Down_press = false;
                                PRESIONABAJO = 100;
                            }
                            else
                                if (mAlphaValue27 == 255 && (PRESIONABAJO == 50))
                                {
                                    mAlphaValue28 = 255;
                                    mAlphaValue27 = 180;
                                    key_Down_press = false;
                                    PRESIONABAJO = 100;
                                }
                                else
                                    if (mAlphaValue28 == 255 && (PRESIONABAJO == 50))
                                    {
                                        // Wrap-around: 28 goes back to 22.
                                        mAlphaValue22 = 255;
                                        mAlphaValue28 = 180;
                                        key_Down_press = false;
                                        PRESIONABAJO = 100;
                                    }
                }
            }
            for (PlayerIndex i = 0; i <= PlayerIndex.Three; i++)
            {
                // In-game Up reads the same pad and stick as in-game Down, with the same
                // per-branch countdown test instead of a break.
                if ((GamePad.GetState(usuarioconectado).DPad.Up == ButtonState.Pressed || GamePad.GetState(usuarioconectado).ThumbSticks.Left.Y > 0) && (currentGameState != GameState.LOBBY && currentGameState != GameState.OPCION1 && currentGameState != GameState.INTRO && currentGameState != GameState.OPCION2))
                {
                    // Reverse order: 22 wraps to 28, then 23 to 22, 27 to 23, and 28 to 27. With
                    // no entry highlighted, nothing moves and the countdown stays at 50.
                    if (mAlphaValue22 == 255 && (PRESIONARRIBA == 50))
                    {
                        mAlphaValue28 = 255;
                        mAlphaValue22 = 180;
                        key_Up_press = false;
                        PRESIONARRIBA = 100;
                    }
                    else
                        if (mAlphaValue23 == 255 && (PRESIONARRIBA == 50))
                        {
                            mAlphaValue22 = 255;
                            mAlphaValue23 = 180;
                            key_Up_press = false;
                            PRESIONARRIBA = 100;
                        }
                        else
                            if (mAlphaValue27 == 255 && (PRESIONARRIBA == 50))
                            {
                                mAlphaValue23 = 255;
                                mAlphaValue27 = 180;
                                key_Up_press = false;
                                PRESIONARRIBA = 100;
                            }
                            else
                                if (mAlphaValue28 == 255 && (PRESIONARRIBA == 50))
                                {
                                    // Restarting PRESIONARRIBA at 100 here, as in every branch,
                                    // makes the later loop iterations fail their checks until 18
                                    // calls have passed.
                                    mAlphaValue27 = 255;
                                    mAlphaValue28 = 180;
                                    key_Up_press = false;
                                    PRESIONARRIBA = 100;
                                }
                }
            }
        }
    }
}

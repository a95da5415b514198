/*
 * Advances per-frame counters shared across the partial Game1 class: menu and pause values rise by
 * 3 and cap at 200, while the loading, alpha, death and vibration counters count down. It also
 * starts the intro video when the start-screen conditions hold, and computes angles from the
 * camera toward six objects. The other two methods keep the camera inside the floor bounds and
 * refresh the weapon's bone transforms and world matrix from the camera.
 */
#region Using Statements

using System;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;


#endregion

namespace The_War_of_the_end_of_the_days_II
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        private void Valoresincrementales()
        {

            if (currentGameState == GameState.OPCION1)
            { controlmenuopcion = controlmenuopcion + 3; }

            // The cap runs in every state, so a value of 198 becomes 201 and is then pulled back
            // to 200.
            if (controlmenuopcion >= 200)
            { controlmenuopcion = 200; }

            if (currentGameState == GameState.LOBBY)
            { controlmenuopcion1 = controlmenuopcion1 + 3; }

            if (controlmenuopcion1 >= 200)
            { controlmenuopcion1 = 200; }

            //logo storage
            if (!Guide.IsVisible && currentGameState == GameState.LOBBY && device == null)
            { controlstorage = 200; }
            else
            { controlstorage = 100; }

            //logo cargando
            if (currentGameState == GameState.LEVEL_CHANGE)
            {
                // A value of 0 still passes the check and drops to -1, so the counter settles at
                // -1.
                if (cargavalor >= 0)
                {
                    cargavalor--;
                }
            }

            controlpause7 = controlpause7 + 3;

            if (controlpause7 >= 200)
            { controlpause7 = 200; }

            controlpause8 = controlpause8 + 3;

            if (controlpause8 >= 200)
            { controlpause8 = 200; }

            // Together with the decrement near the end of the method, mAlphaValue falls by 2 per
            // call.
            mAlphaValue--;

            camera.controleje--;

            // lobbyarranque must equal exactly 500, and a storage device must already be chosen.
            if (currentGameState == GameState.START
                && !Guide.IsVisible 
                && lobbyarranque == 500
                && device != null)
            {
                //arrancar juego
                currentGameState = GameState.INTRO;
                //play videointo
                videointroinstancia1 = new VideoPlayer();
                // Content is loaded and a new player is created only on this one transition,
                // because the game state leaves START straight away.
                videointro1 = Content.Load<Video>(@"Video\Videointro");
                videointroinstancia1.Play(videointro1);

                controlpause9 = 100;
            }

            controlvibration--;
            // The counter is decremented before the test, so setting it to 20 gives vibration on 9
            // calls (19 down to 11).
            if(controlvibration > 10)
            GamePad.SetVibration(usuarioconectado, 60f, 60f);
            else
                GamePad.SetVibration(usuarioconectado, 0.0f, 0.0f);

                




                // Atan2 of the Z and X differences gives the direction from camera to object in
                // the XZ plane. For an object straight along +X, Atan2 returns 0, so angulo1
                // becomes Pi - 55 ≈ -51.86.
                angulo1 =  (float)Math.Atan2(octopus1.Posicionbeatar.Z - camera.Position.Z, octopus1.Posicionbeatar.X - camera.Position.X);
                angulo1 = MathHelper.Pi - angulo1 - 55.0f;

                angulo2 = (float)Math.Atan2(octopus2.Posicionbeatar.Z - camera.Position.Z, octopus2.Posicionbeatar.X - camera.Position.X);
                angulo2 = MathHelper.Pi - angulo2 - 55.0f;

                angulo3 = (float)Math.Atan2(octopus3.Posicionbeatar.Z - camera.Position.Z, octopus3.Posicionbeatar.X - camera.Position.X);
                angulo3 = MathHelper.Pi - angulo3 - 55.0f;

                angulo4 = (float)Math.Atan2(octopus4.Posicionbeatar.Z - camera.Position.Z, octopus4.Posicionbeatar.X - camera.Position.X);
                angulo4 = MathHelper.Pi - angulo4 - 55.0f;


                // The two bat angles subtract 35 instead of the 55 used for the octopus angles.
                angulo5 = (float)Math.Atan2(bat1.Posicionbeatar.Z - camera.Position.Z, bat1.Posicionbeatar.X - camera.Position.X);
                angulo5 = MathHelper.Pi - angulo5 - 35.0f;

                angulo6 = (float)Math.Atan2(bat2.Posicionbeatar.Z - camera.Position.Z, bat2.Posicionbeatar.X - camera.Position.X);
                angulo6 = MathHelper.Pi - angulo6 - 35.0f;



            mAlphaValue--;
            // controldead falls by 5 per call and has no lower limit here.
            controldead = controldead - 5;
        }

        /// <summary>
        /// Keeps the player inside the floor's clip bounds on X and Z.
        /// </summary>
        private void PerformCameraCollisionDetection()
        {
            // Clamping X and Z leaves Y free. A position at 1.5 times FLOOR_CLIP_BOUNDS is pulled
            // back to the bound, and the modified copy is written back in one set.
            Vector3 posicion = camera.Position;
            posicion.X = MathHelper.Clamp(posicion.X, -FLOOR_CLIP_BOUNDS, FLOOR_CLIP_BOUNDS);
            posicion.Z = MathHelper.Clamp(posicion.Z, -FLOOR_CLIP_BOUNDS, FLOOR_CLIP_BOUNDS);
            camera.Position = posicion;
        }

        private void UpdateWeapon()
        {
            // weaponTransforms must hold an entry for each bone of the weapon model.
            weapon.CopyAbsoluteBoneTransformsTo(weaponTransforms);
            weaponWorldMatrix = camera.WeaponWorldMatrix(WEAPON_X_OFFSET, WEAPON_Y_OFFSET, WEAPON_Z_OFFSET, WEAPON_SCALE);
        }

    }
}

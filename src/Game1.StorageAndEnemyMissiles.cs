/*
 * Loads and saves the high score and level through an XNA storage container, draws a model at a
 * game object's pose, and runs the enemy missiles fired from two launch points toward the camera.
 * The selector callbacks keep the chosen device and hand it to the load or save routine, which
 * both open the same container and read or write two Int32 values in the same order. Each update,
 * the missile routine respawns at most one dead missile per list, aimed by a velocity helper, then
 * moves live missiles, retires far ones, and applies hits to barra1.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Media;

namespace The_War_of_the_end_of_the_days_II
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Completes the device selector for loading; if no device comes back or it is no longer
        /// connected, nothing is read and the current values stay.
        /// </summary>
        private void GetLoadingDevice(IAsyncResult result)
        {
            device = StorageDevice.EndShowSelector(result);
            if ((device != null) && (device.IsConnected))
            {
                GetSavedData(device);
            }
        }

        /// <summary>
        /// Same as the loading callback, but writes the current high score and level to the chosen
        /// device.
        /// </summary>
        private void GetsavingDevice(IAsyncResult result)
        {
            device = StorageDevice.EndShowSelector(result);
            if ((device != null) && (device.IsConnected))
            {
                SaveGameData(device);
            }
        }

        /// <summary>
        /// The high score and its level are kept in one file of the game's container.
        /// </summary>
        const string ARCHIVO_PUNTAJE = "highscore.dat";

        private StorageContainer Abrircontenedor(StorageDevice device)
        {
            IAsyncResult resultado = device.BeginOpenContainer("The War of the End of the Days", null, null);
            // Blocks until the container is open, so callers get a usable container synchronously.
            resultado.AsyncWaitHandle.WaitOne();
            StorageContainer container = device.EndOpenContainer(resultado);
            resultado.AsyncWaitHandle.Close();
            return container;
        }

        private void GetSavedData(StorageDevice device)
        {
            using (StorageContainer container = Abrircontenedor(device))
            {
                // No file yet means nothing was saved: the defaults stay.
                if (!container.FileExists(ARCHIVO_PUNTAJE))
                    return;
                // Reads highScore then level, matching the order SaveGameData writes them.
                using (BinaryReader lector = new BinaryReader(container.OpenFile(ARCHIVO_PUNTAJE, FileMode.Open)))
                {
                    highScore = lector.ReadInt32();
                    level = lector.ReadInt32();
                }
            }
        }

        private void SaveGameData(StorageDevice device)
        {
            using (StorageContainer container = Abrircontenedor(device))
            using (BinaryWriter escritor = new BinaryWriter(container.CreateFile(ARCHIVO_PUNTAJE)))
            {
                escritor.Write(highScore);
                escritor.Write(level);
            }
        }

        private void DrawGameObject(GameObject gameobject)
        {
            foreach (ModelMesh mesh in gameobject.model.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.EnableDefaultLighting();
                    effect.PreferPerPixelLighting = true;
                    // The world matrix applies rotation first, then scale, then translation.
                    // rotation.X is used as yaw, Y as pitch and Z as roll.
                    effect.World = Matrix.CreateFromYawPitchRoll(gameobject.rotation.X, gameobject.rotation.Y, gameobject.rotation.Z) * Matrix.CreateScale(gameobject.scale) * Matrix.CreateTranslation(gameobject.position);
                    effect.Projection = camera.ProjectionMatrix;
                    effect.View = camera.ViewMatrix;
                }
                mesh.Draw();
            }
        }

        private void Updatemissilesenemigos()
        {
            /// AUTOMATISM PROPELLER MISSILES

            foreach (GameObject item in enemymissiles1)
            {
                if (item.alive == false)
                {
                    // The velocity must be computed before the rotation below, because
                    // GetMissileMuzzleVelocityA sets angulodisparo1, which that rotation reads.
                    item.velocity = GetMissileMuzzleVelocityA();
                    // missilePower2 serves as the launch height here and, below, as the hit
                    // distance.
                    item.position = new Vector3(bat1.Posicionbeatar.X, missilePower2, bat1.Posicionbeatar.Z);
                    item.rotation = new Vector3(this.angulodisparo1 + MathHelper.Pi, 0f, 0f);
                    item.alive = true;
                    // The break leaves the loop after one respawn, so later missiles in the list
                    // skip this pass's launcher check and particles this frame.
                    break;

                }
                if (item.alive == true)
                {
                    // This tests the launcher's distance to the camera, not the missile's: any
                    // live missile met in this pass is retired while the launcher is beyond 6000
                    // units.
                    if (Vector3.Distance(camera.Position, bat1.Posicionbeatar) > 6000.0f)
                    {
                        item.alive = false;
                        item.position = new Vector3(0, -100, 0);
                    }
                    if (item.alive == true)
                        firemissileparticles.AddParticle(item.position, Vector3.Zero);

                }
            }

            // The second pass moves every live missile, including one respawned earlier in this
            // same call.
            foreach (GameObject item in enemymissiles1)
            {
                if (item.alive == true)
                {

                    item.position += item.velocity;

                    // Missiles are also cleared once barra1.Valor is zero or below, so none travel
                    // after the bar is empty.
                    if ((Vector3.Distance(camera.Position, item.position) > 6000.0f) || barra1.Valor <= 0)
                    {

                        item.alive = false;
                        item.position = new Vector3(0, -100, 0);
                    }
                    else
                    {
                        // A hit is any missile within missilePower2 of the camera. Each hit costs
                        // 30, so a bar of 100 reaches zero after four hits.
                        if (Vector3.Distance(camera.Position, item.position) <= missilePower2)
                        {
                            barra1.Valor -= 30;
                            item.alive = false;
                            // Set the alpha value, which will cause fading.
                            mAlphaValue = 30;
                            soundrespiracioninstance.Play();
                            controlvibration = 100;

                        }
                    }
                }

            }

            // The second launcher repeats the same two passes with bat2 and enemymissiles2, and
            // its hits come off the same barra1.
            foreach (GameObject item in enemymissiles2)
            {
                if (item.alive == false)
                {
                    item.velocity = GetMissileMuzzleVelocityB();
                    item.position = new Vector3(bat2.Posicionbeatar.X, missilePower2, bat2.Posicionbeatar.Z);
                    item.rotation = new Vector3(this.angulodisparo1 + MathHelper.Pi, 0f, 0f);
                    item.alive = true;
                    break;

                }
                if (item.alive == true)
                {
                    if (Vector3.Distance(camera.Position, bat2.Posicionbeatar) > 6000.0f)
                    {
                        item.alive = false;
                        item.position = new Vector3(0, -100, 0);
                    }
                    if (item.alive == true)
                        firemissileparticles.AddParticle(item.position, Vector3.Zero);

                }
            }
            foreach (GameObject item in enemymissiles2)
            {
                if (item.alive == true)
                {
                    item.position += item.velocity;

                    if ((Vector3.Distance(camera.Position, item.position) > 6000.0f) || barra1.Valor <= 0)

                    {

                        item.alive = false;
                        item.position = new Vector3(0, -100, 0);
                    }
                    else
                    {
                        if (Vector3.Distance(camera.Position, item.position) <= missilePower2)
                        {
                            barra1.Valor -= 30;
                            item.alive = false;
                            // Set the alpha value, which will cause fading.
                            mAlphaValue = 30;
                            soundrespiracioninstance.Play();
                            controlvibration = 100;

                        }
                    }
                }

            }


        }
        Vector3 GetMissileMuzzleVelocityA()
        {
            // Atan2 of the X and Z offsets gives the yaw from the launcher to the camera.
            // Vector3.Backward rotated by that yaw points along the horizontal offset: a camera
            // 100 units along +X gives yaw π/2 and direction (1,0,0). The velocity has no Y part,
            // so the missile keeps its launch height.
            this.angulodisparo1 = (float)Math.Atan2(this.camera.Position.X - this.bat1.Posicionbeatar.X, this.camera.Position.Z - this.bat1.Posicionbeatar.Z);
            Matrix yawPitchRoll = Matrix.CreateFromYawPitchRoll(angulodisparo1, 0f, 0f);
            return Vector3.Normalize(Vector3.Transform(Vector3.Backward, yawPitchRoll)) * this.missilePower1;

        }
        Vector3 GetMissileMuzzleVelocityB()
        {
            // Same as the A version but measured from bat2. It writes the same angulodisparo1
            // field, so the rotation set after each respawn uses the angle from whichever helper
            // ran last.
            this.angulodisparo1 = (float)Math.Atan2(this.camera.Position.X - this.bat2.Posicionbeatar.X, this.camera.Position.Z - this.bat2.Posicionbeatar.Z);
            Matrix yawPitchRoll = Matrix.CreateFromYawPitchRoll(angulodisparo1, 0f, 0f);
            return Vector3.Normalize(Vector3.Transform(Vector3.Backward, yawPitchRoll)) * this.missilePower1;

        }
    }
}

/*
 * Runs the player's missiles and the per-frame game rules. FireMissile takes an idle missile from
 * the pool and launches it along the camera's heading. UpdateMissiles moves live missiles, draws
 * their trails and applies hits to six enemies. Each kill lowers barra2 by 20 and sets per-enemy
 * explosion and timer counters, which Logicgame then plays out and counts down. Logicgame also
 * handles proximity sounds, level music, death and game over, and Cambiodenivel ends the level
 * once barra2 is used up. All four methods share the enemy energy fields, the counters, the score
 * and the bars.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;

namespace The_War_of_the_end_of_the_days_II
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Reuses the missiles pool instead of creating objects: the first missile whose alive flag
        /// is false is launched. If every missile is already alive, nothing happens and bullets
        /// stays unchanged.
        /// </summary>
        private void FireMissile()
        {
            foreach (GameObject gameObject in missiles)
            {
                if (!gameObject.alive)
                {

                    // Speed and direction come from the current camera heading and pitch, so a
                    // shot always follows where the camera looks at the moment of firing.
                    gameObject.velocity = GetMissileMuzzleVelocity();
                    // The spawn point is shifted 20 units along world -Z, not along the heading,
                    // so the offset stays the same whatever the camera's direction.
                    gameObject.position = new Vector3(camera.Position.X, camera.Position.Y, camera.Position.Z-20);
                    // The stored rotation holds yaw in X and pitch in Y, converted from degrees to
                    // radians; for example, a heading of 180 degrees becomes 180 * pi / 180 = pi.
                    gameObject.rotation = new Vector3(camera.HeadingDegrees * MathHelper.Pi / 180,
                                  camera.PitchDegrees * MathHelper.Pi / 180, 0.0f);
                    gameObject.alive = true;
                    // Only one round is spent per successful launch, because the break right after
                    // it stops the search at the first free missile.
                    bullets--;
                    break;
                }
            }
        }
        /// <summary>
        /// Builds a rotation from the camera angles and turns the unit forward vector (0, 0, -1)
        /// with it. The result is scaled so its length equals missilePower2, which is the distance
        /// a missile travels on each UpdateMissiles call. With heading and pitch both 0, the
        /// velocity is (0, 0, -missilePower2).
        /// </summary>
        Vector3 GetMissileMuzzleVelocity()
        {
            Matrix rotationMatrix = Matrix.CreateFromYawPitchRoll(
                camera.HeadingDegrees * MathHelper.Pi / 180,
                camera.PitchDegrees * MathHelper.Pi / 180, 0.0f);

            // The rotated forward vector already has length 1; normalizing only guards against
            // rounding before the scale by missilePower2.
            return Vector3.Normalize(
                Vector3.Transform(Vector3.Forward, rotationMatrix))
                * missilePower2;
        }
        /// <summary>
        /// Called once per update, this method advances every live missile and then tests it
        /// against each enemy. The enemy-death checks sit inside the per-missile loop, so an enemy
        /// whose energy is at or below zero is only handled while at least one missile is alive.
        /// </summary>
        void UpdateMissiles()
        {
            foreach (GameObject gameObject in missiles)
            {
                if (gameObject.alive)
                {
                    // Motion is a fixed step per call with no frame-time factor, so missile speed
                    // depends on how often this method runs.
                    gameObject.position += gameObject.velocity;


                    // A missile more than 5000 units from the camera is returned to the pool. The
                    // rest of this iteration still runs for it, so it can still leave a trail and
                    // score a hit in this same call.
                    if (Vector3.Distance(camera.Position, gameObject.position) > 5000f)
                    {
                        gameObject.alive = false;
                    }
                    // No trail particles are emitted within 200 units of the camera, so a fresh
                    // shot leaves no smoke until it has travelled that far.
                    if (Vector3.Distance(camera.Position, gameObject.position) >= 200f)
                    {
                        firemissileparticles.AddParticle(gameObject.position, Vector3.Zero);
                    }
                    // For the first three octopuses, the hit radius equals missilePower2, the same
                    // as the missile's step length. A hit takes healthdamage from that enemy's
                    // energy, removes the missile and adds 250 to the score.
                    if (Vector3.Distance(gameObject.position, octopus1.Posicionbeatar) < missilePower2)
                    {
                        Controlenergiaenemigo1 -= healthdamage;
                        gameObject.alive = false;
                        score += 250;

                    }
                    // An enemy dies when its energy is at or below zero. The kill adds a 350 bonus
                    // and lowers barra2 by 20. It also resets the energy to 100, records where to
                    // explode, and starts a 40-step explosion counter and a 50-step counter that
                    // Logicgame counts down. After the reset, the number of hits needed is 100 /
                    // healthdamage rounded up; a healthdamage of 30 needs four hits.
                    if (Controlenergiaenemigo1 <= 0)
                    {
                        score += 350;
                        barra2.Valor -= 20;
                        Controlenergiaenemigo1 = 100;
                        controlposicionexplosion1 = octopus1.Posicionbeatar;
                        controlexplosion1 = 40;
                        controlpostank1 = 50;
                        
                        gameObject.alive = false;

                    }
                    if (Vector3.Distance(gameObject.position, octopus2.Posicionbeatar) < missilePower2)
                    {
                        Controlenergiaenemigo2 -= healthdamage;
                        gameObject.alive = false;
                        score += 250;

                    }
                    if (Controlenergiaenemigo2 <= 0)
                    {
                        score += 350;
                        barra2.Valor -= 20;
                        Controlenergiaenemigo2 = 100;
                        gameObject.alive = false;
                        controlposicionexplosion2 = octopus2.Posicionbeatar;
                        controlexplosion2 = 40;
                        controlpostank2 = 50;


                    }
                    if (Vector3.Distance(gameObject.position, octopus3.Posicionbeatar) < missilePower2)
                    {
                        Controlenergiaenemigo3 -= healthdamage;
                        gameObject.alive = false;
                        score += 250;

                    }
                    if (Controlenergiaenemigo3 <= 0)
                    {
                        score += 350;
                        barra2.Valor -= 20;
                        Controlenergiaenemigo3 = 100;
                        gameObject.alive = false;
                        controlposicionexplosion3 = octopus3.Posicionbeatar;
                        controlexplosion3 = 40;
                        controlpostank3 = 50;


                    }
                    // The fourth octopus and both bats use a fixed 200-unit hit radius instead of
                    // missilePower2.
                    if (Vector3.Distance(gameObject.position, octopus4.Posicionbeatar) < 200f)
                    {
                        Controlenergiaenemigo4 -= healthdamage;
                        gameObject.alive = false;
                        score += 250;

                    }
                    if (Controlenergiaenemigo4 <= 0)
                    {
                        score += 350;
                        barra2.Valor -= 20;
                        Controlenergiaenemigo4 = 100;
                        gameObject.alive = false;
                        controlposicionexplosion4 = octopus4.Posicionbeatar;
                        controlexplosion4 = 40;
                        controlpostank4 = 50;


                    }
                    // Bat hits are worth 400 points instead of 250, and their kill bonus and
                    // barra2 cost follow the same rules as the octopuses.
                    if (Vector3.Distance(gameObject.position, bat1.Posicionbeatar) < 200f)
                    {
                        Controlenergiaenemigo5 -= healthdamage;
                        gameObject.alive = false;
                        score += 400;

                    }
                    if (Controlenergiaenemigo5 <= 0)
                    {
                        score += 350;
                        barra2.Valor -= 20;
                        Controlenergiaenemigo5 = 100;
                        gameObject.alive = false;
                        controlposicionexplosion5 = bat1.Posicionbeatar;
                        controlexplosion5 = 40;
                        controlpostank5 = 50;


                    }
                    if (Vector3.Distance(gameObject.position, bat2.Posicionbeatar) < 200f)
                    {
                        Controlenergiaenemigo6 -= healthdamage;
                        gameObject.alive = false;
                        score += 400;

                    }
                    if (Controlenergiaenemigo6 <= 0)
                    {
                        score += 350;
                        barra2.Valor -= 20;
                        Controlenergiaenemigo6 = 100;
                        gameObject.alive = false;
                        controlposicionexplosion6 = bat2.Posicionbeatar;
                        controlexplosion6 = 40;
                        controlpostank6 = 50;

                    }

                }

            }
        }
        /// <summary>
        /// Called once per update. It plays out explosions and counts down the per-enemy timers,
        /// and it keeps only the current level's music track running. It plays positional sounds
        /// when the camera is within set distance bands of enemies, and it handles losing a life or
        /// the whole game when barra1 runs out.
        /// </summary>
        private void Logicgame()
        {
            // Each explosion counter is set to 40 on a kill, and a particle is added while the
            // counter is zero or more. That gives 41 consecutive calls of particles. The particles
            // always appear at height 100, whatever the enemy's own Y position.
            if (controlexplosion1 >= 0) explosionParticles.AddParticle(new Vector3(controlposicionexplosion1.X, 100, controlposicionexplosion1.Z), Vector3.Zero);
            if (controlexplosion2 >= 0) explosionParticles.AddParticle(new Vector3(controlposicionexplosion2.X, 100, controlposicionexplosion2.Z), Vector3.Zero);
            if (controlexplosion3 >= 0) explosionParticles.AddParticle(new Vector3(controlposicionexplosion3.X, 100, controlposicionexplosion3.Z), Vector3.Zero);
            if (controlexplosion4 >= 0) explosionParticles.AddParticle(new Vector3(controlposicionexplosion4.X, 100, controlposicionexplosion4.Z), Vector3.Zero);
            if (controlexplosion5 >= 0) explosionParticles.AddParticle(new Vector3(controlposicionexplosion5.X, 100, controlposicionexplosion5.Z), Vector3.Zero);
            if (controlexplosion6 >= 0) explosionParticles.AddParticle(new Vector3(controlposicionexplosion6.X, 100, controlposicionexplosion6.Z), Vector3.Zero);
            // These counters are decremented on every call and never clamped, so they keep falling
            // below zero until a kill sets them back to 50.
            controlpostank1--;
            controlpostank2--;
            controlpostank3--;
            controlpostank4--;
            controlpostank5--;
            controlpostank6--;
            // The explosion counters drop after the particle checks above, so a value of 40 set
            // this frame still produces a particle first.
            controlexplosion1--; controlexplosion2--; controlexplosion3--; controlexplosion4--; controlexplosion5--; controlexplosion6--;
            // Each level state has its own track: LEVEL08 uses nivel00, LEVEL09 uses nivel01,
            // LEVEL00 uses nivel02, LEVEL01 uses nivel03, and LEVEL04 to LEVEL06 use the tracks
            // with matching numbers. Every other track is stopped on each call.
            if (currentGameState != GameState.LEVEL08)
            {
                nivel00soundinstance.Stop();
            }
            if (currentGameState != GameState.LEVEL09)
            {
                nivel01soundinstance.Stop();
            }
            if (currentGameState != GameState.LEVEL00)
            {
                nivel02soundinstance.Stop();
            }
            if (currentGameState != GameState.LEVEL01)
            {
                nivel03soundinstance.Stop();
            }
            if (currentGameState != GameState.LEVEL04)
            {
                nivel04soundinstance.Stop();
            }
            if (currentGameState != GameState.LEVEL05)
            {
                nivel05soundinstance.Stop();
            }
            if (currentGameState != GameState.LEVEL06)
            {
                nivel06soundinstance.Stop();
            }
            // Proximity sounds play only in the seven playable level states, and only while the
            // camera's distance to the enemy lies strictly inside a band. For octopus1, the band
            // runs from missilePower to 800 units.
            if (Vector3.Distance(camera.Position, octopus1.Posicionbeatar) > missilePower && Vector3.Distance(camera.Position, octopus1.Posicionbeatar) < 800 && (currentGameState == GameState.LEVEL08 || currentGameState == GameState.LEVEL09 || currentGameState == GameState.LEVEL00 || currentGameState == GameState.LEVEL01 || currentGameState == GameState.LEVEL04 || currentGameState == GameState.LEVEL05 || currentGameState == GameState.LEVEL06))
            {

                soundmovimiento1instance.Play();
            }
            if (Vector3.Distance(camera.Position, octopus2.Posicionbeatar) > missilePower2 && Vector3.Distance(camera.Position, octopus2.Posicionbeatar) < 300 && (currentGameState == GameState.LEVEL08 || currentGameState == GameState.LEVEL09 || currentGameState == GameState.LEVEL00 || currentGameState == GameState.LEVEL01 || currentGameState == GameState.LEVEL04 || currentGameState == GameState.LEVEL05 || currentGameState == GameState.LEVEL06))
            {

                soundmovimiento1instance.Play();
            }
            // The remaining bands are fixed distances, for example 400 to 600 units for octopus3.
            // Both bats also trigger the ambient sound in separate, wider bands.
            if (Vector3.Distance(camera.Position, octopus3.Posicionbeatar) > 400 && Vector3.Distance(camera.Position, octopus3.Posicionbeatar) < 600 && (currentGameState == GameState.LEVEL08 || currentGameState == GameState.LEVEL09 || currentGameState == GameState.LEVEL00 || currentGameState == GameState.LEVEL01 || currentGameState == GameState.LEVEL04 || currentGameState == GameState.LEVEL05 || currentGameState == GameState.LEVEL06))
            {

                soundmovimiento1instance.Play();
            }
            if (Vector3.Distance(camera.Position, octopus4.Posicionbeatar) > 1000 && Vector3.Distance(camera.Position, octopus4.Posicionbeatar) < 1300 && (currentGameState == GameState.LEVEL08 || currentGameState == GameState.LEVEL09 || currentGameState == GameState.LEVEL00 || currentGameState == GameState.LEVEL01 || currentGameState == GameState.LEVEL04 || currentGameState == GameState.LEVEL05 || currentGameState == GameState.LEVEL06))
            {

                soundmovimiento1instance.Play();
            }
            if (Vector3.Distance(camera.Position, bat1.Posicionbeatar) > 1000 && Vector3.Distance(camera.Position, bat1.Posicionbeatar) < 1300 && (currentGameState == GameState.LEVEL08 || currentGameState == GameState.LEVEL09 || currentGameState == GameState.LEVEL00 || currentGameState == GameState.LEVEL01 || currentGameState == GameState.LEVEL04 || currentGameState == GameState.LEVEL05 || currentGameState == GameState.LEVEL06))
            {

                soundmovimiento2instance.Play();
            }
            if (Vector3.Distance(camera.Position, bat2.Posicionbeatar) > 700 && Vector3.Distance(camera.Position, bat2.Posicionbeatar) < 1000 && (currentGameState == GameState.LEVEL08 || currentGameState == GameState.LEVEL09 || currentGameState == GameState.LEVEL00 || currentGameState == GameState.LEVEL01 || currentGameState == GameState.LEVEL04 || currentGameState == GameState.LEVEL05 || currentGameState == GameState.LEVEL06))
            {

                soundmovimiento2instance.Play();
            }
            if (Vector3.Distance(camera.Position, bat1.Posicionbeatar) > 1500 && Vector3.Distance(camera.Position, bat1.Posicionbeatar) < 1800 && (currentGameState == GameState.LEVEL08 || currentGameState == GameState.LEVEL09 || currentGameState == GameState.LEVEL00 || currentGameState == GameState.LEVEL01 || currentGameState == GameState.LEVEL04 || currentGameState == GameState.LEVEL05 || currentGameState == GameState.LEVEL06))
            {

                soundambiente1instance.Play();
            }
            if (Vector3.Distance(camera.Position, bat2.Posicionbeatar) > 300 && Vector3.Distance(camera.Position, bat2.Posicionbeatar) < 800 && (currentGameState == GameState.LEVEL08 || currentGameState == GameState.LEVEL09 || currentGameState == GameState.LEVEL00 || currentGameState == GameState.LEVEL01 || currentGameState == GameState.LEVEL04 || currentGameState == GameState.LEVEL05 || currentGameState == GameState.LEVEL06))
            {

                soundambiente1instance.Play();
            }
            // Losing a life happens when barra1, the health bar, reaches zero while barra3 is
            // still positive. Health refills to 1000, the state becomes DEAD and rumble is
            // switched off.
            if ((currentGameState == GameState.LEVEL08 || currentGameState == GameState.LEVEL09 || currentGameState == GameState.LEVEL00 || currentGameState == GameState.LEVEL01 || currentGameState == GameState.LEVEL04 || currentGameState == GameState.LEVEL05 || currentGameState == GameState.LEVEL06) && barra1.Valor <= 0 && barra3.Valor > 0)
            {
                currentGameState = GameState.DEAD;
                arranquegame = false;
                // Each death costs 67 from barra3. Starting at 1000, barra3 is still 62 after 14
                // deaths and drops to -5 on the 15th.
                barra3.Valor = barra3.Valor - 67;
                barra1.Valor = 1000;
                camera.controleje = 200;
                controldead = 1000;
                controlvibration = 0;
                GamePad.SetVibration(usuarioconectado, 0f, 0f);
            }
            // Game over needs barra1 at zero while barra3 is already at or below zero. The block
            // above changes the state to DEAD, so this block cannot fire in the same call. Game
            // over comes on the next time health runs out after barra3 is exhausted.
            if ((currentGameState == GameState.LEVEL08 || currentGameState == GameState.LEVEL09 || currentGameState == GameState.LEVEL00 || currentGameState == GameState.LEVEL01 || currentGameState == GameState.LEVEL04 || currentGameState == GameState.LEVEL05 || currentGameState == GameState.LEVEL06) && barra1.Valor <= 0 && barra3.Valor <= 0)
            {
                if (currentGameState != GameState.LEVEL08)
                {
                    nivel00soundinstance.Stop();
                }
                if (currentGameState != GameState.LEVEL09)
                {
                    nivel01soundinstance.Stop();
                }
                if (currentGameState != GameState.LEVEL00)
                {
                    nivel02soundinstance.Stop();
                }
                if (currentGameState != GameState.LEVEL01)
                {
                    nivel03soundinstance.Stop();
                }
                if (currentGameState == GameState.LEVEL04)
                {
                    nivel04soundinstance.Stop();
                }
                if (currentGameState == GameState.LEVEL05)
                {
                    nivel05soundinstance.Stop();
                }
                if (currentGameState == GameState.LEVEL06)
                {
                    nivel06soundinstance.Stop();
                }
                // The content of the level being left is disposed, based on the state before it is
                // replaced with DEAD1 below.
                if (currentGameState == GameState.LEVEL00)
                {
                    level00.Dispose();
                }
                if (currentGameState == GameState.LEVEL01)
                {
                    level01.Dispose();
                }
                if (currentGameState == GameState.LEVEL04)
                {
                    level04.Dispose();
                }
                if (currentGameState == GameState.LEVEL05)
                {
                    level05.Dispose();
                }
                if (currentGameState == GameState.LEVEL06)
                {
                    level06.Dispose();
                }
                if (currentGameState == GameState.LEVEL07)
                {
                    level07.Dispose();
                }
                if (currentGameState == GameState.LEVEL08)
                {
                    level08.Dispose();
                }
                if (currentGameState == GameState.LEVEL09)
                {
                    level09.Dispose();
                }
                // On game over, lives and all three bars are restored to their starting values, so
                // the next run begins fresh.
                currentGameState = GameState.DEAD1;
                lives = 5;
                camera.controleje = 200;
                barra1.Valor = 1000;
                barra3.Valor = 1000;
                controldead = 1000;
                arranquegame = false;
                controlvibration = 0;
                GamePad.SetVibration(usuarioconectado, 0f, 0f);
            }
        }
        /// <summary>
        /// Ends the current level once barra2 reaches zero or below. Every kill in UpdateMissiles
        /// lowers barra2 by 20, and it is reset to 1000 here, so a level takes 1000 / 20 = 50
        /// kills.
        /// </summary>
        private void Cambiodenivel()
        {
            // The level check makes the transition happen only from a playable level. Once the
            // state is set to ESTADISTICAS, this block does not repeat on later calls.
            if ((currentGameState == GameState.LEVEL00 || currentGameState == GameState.LEVEL01 || currentGameState == GameState.LEVEL04 || currentGameState == GameState.LEVEL05 || currentGameState == GameState.LEVEL06 || currentGameState == GameState.LEVEL09 || currentGameState == GameState.LEVEL08) && barra2.Valor <= 0)
            {


                GamePad.SetVibration(usuarioconectado, 0f, 0f);
                if (currentGameState == GameState.LEVEL08)
                {
                    nivel00soundinstance.Stop();
                }
                if (currentGameState == GameState.LEVEL09)
                {
                    nivel01soundinstance.Stop();
                }
                if (currentGameState == GameState.LEVEL00)
                {
                    nivel02soundinstance.Stop();
                }
                if (currentGameState == GameState.LEVEL01)
                {
                    nivel03soundinstance.Stop();
                }
                if (currentGameState == GameState.LEVEL04)
                {
                    nivel04soundinstance.Stop();
                }
                if (currentGameState == GameState.LEVEL05)
                {
                    nivel05soundinstance.Stop();
                }
                if (currentGameState == GameState.LEVEL06)
                {
                    nivel06soundinstance.Stop();
                }
                currentGameState = GameState.ESTADISTICAS;
                camera.controleje = 200;

                // Resetting barra2 and cargavalor to 1000 makes the kill count start over for the
                // next level. Hiding the skydome takes it out of view on the statistics screen.
                barra2.Valor = 1000;
                cargavalor = 1000;
                arranquegame = false;
                skydome.Visible = false;
            }
        }




    }
}

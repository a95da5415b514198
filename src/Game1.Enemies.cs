/*
 * Places and steers the enemies of several levels: four octopuses and two bats.
 * Controlposicionesenemigos reads each enemy's own counter (controlpostank1 to controlpostank6).
 * Once a counter passes its threshold, the enemy goes either to a random X/Z point inside a
 * rectangle picked by currentGameState or, while barra2.Valor is below 10, to a fixed far point.
 * Intelligentartificial then gives every enemy a velocity aimed at camera.Position through
 * Velocidadhaciajugador and checks each octopus with Tocajugador. A touch costs barra1 30 points
 * and sets that octopus's counter to 50, which is above every threshold, so the next run of
 * Controlposicionesenemigos places it again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace The_War_of_the_end_of_the_days_II
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {




        #region CONTROLADOR DE ENEMIGO
        /// <summary>
        /// Changes nothing unless currentGameState is one of LEVEL00, LEVEL01, LEVEL04, LEVEL05,
        /// LEVEL06, LEVEL08 or LEVEL09; in any other state every enemy keeps its Posicionbeatar. At
        /// most one level block matches per call, since they all test the same field for different
        /// values. The counters are only read here, never changed, so an enemy whose counter stays
        /// above its threshold gets a new spot on every call.
        /// </summary>
        void Controlposicionesenemigos()
        {
            // LEVEL00 rectangle: X runs from -166 to 3100 and Z from -7350 to -13500. Lerp does
            // not need min below max, so a Z range that goes down works the same way: t = 0.25
            // gives -7350 + (-6150 × 0.25) = -8887.5.
            if (currentGameState == GameState.LEVEL00)
            {
                // The two tests for each enemy are exact opposites on barra2.Valor (>= 10 and <
                // 10), so once the counter is above the threshold exactly one of them runs. At 40
                // or below neither runs and the enemy stays where it is. octopus1 uses 40, the
                // lowest of the octopus thresholds.
                if (controlpostank1 > 40 && barra2.Valor >= 10)
                {

                    // octopusposicionmin and octopusposicionmax are shared fields that every
                    // octopus reuses. Each branch writes them again right before reading them, so
                    // the order of the branches does not matter. The Y value stored here is never
                    // read back, since the Lerp below uses only X and Z and the height is taken
                    // straight from missilePower.
                    octopusposicionmin = new Vector3(-166, missilePower, -7350);
                    octopusposicionmax = new Vector3(3100, missilePower, -13500);
                    // X and Z each take their own r.NextDouble() draw, so the point can land
                    // anywhere in the rectangle rather than only along its diagonal. With
                    // NextDouble() = 0.5 for X: -166 + (3100 - (-166)) × 0.5 = 1467. NextDouble()
                    // stays below 1, so the max edge itself is never quite reached.
                    octopus1.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                }
                // With barra2.Valor under 10 the octopus is moved to (-50000, -5000, -25000), the
                // same point used for every enemy in every level. Nothing in this method lowers
                // the counter, so the point is written again on every call until something else
                // does.
                if (controlpostank1 > 40 && barra2.Valor < 10)
                {
                    
                    octopus1.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                // octopus2 waits for its own counter to pass 42. The four octopus thresholds (40,
                // 42, 44, 46) differ, but each is compared only with that octopus's own counter,
                // and Tocajugador's value of 50 passes all of them.
                if (controlpostank2 > 42 && barra2.Valor >= 10)
                {

                    octopusposicionmin = new Vector3(-166, missilePower, -7350);
                    octopusposicionmax = new Vector3(3100, missilePower, -13500);
                   
                    // Same rectangle as octopus1, but with two fresh NextDouble() calls, so two
                    // octopuses placed in the same call almost never share a spot.
                    octopus2.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                }
                if (controlpostank2 > 42 && barra2.Valor < 10)
                {
                    
                    octopus2.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                // octopus3 needs its counter above 44; a counter of exactly 44 leaves it where it
                // is.
                if (controlpostank3 > 44 && barra2.Valor >= 10)
                {
                   
                    octopusposicionmin = new Vector3(-166, missilePower, -7350);
                    octopusposicionmax = new Vector3(3100, missilePower, -13500);
                  
                    // The bounds are written again even when octopus2's branch has just set the
                    // same values, so this branch stays correct on its own when the branches
                    // before it did not run.
                    octopus3.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                }
                if (controlpostank3 > 44 && barra2.Valor < 10)
                {
                    
                    octopus3.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                // octopus4 has the highest threshold, 46. A counter set to 50 by
                // Intelligentartificial still passes it, with 4 to spare.
                if (controlpostank4 > 46 && barra2.Valor >= 10)
                {
                    
                    octopusposicionmin = new Vector3(-166, missilePower, -7350);
                    octopusposicionmax = new Vector3(3100, missilePower, -13500);
                   
                    octopus4.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                }
                if (controlpostank4 > 46 && barra2.Valor < 10)
                {
                   
                    // Same far point as the other octopuses; it is reached only while barra2.Valor
                    // is below 10 and the counter is above 46.
                    octopus4.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                // The bats use their own batposicionmin and batposicionmax fields, but the
                // rectangle is the same as the octopuses' in this level. If you change one pair of
                // bounds, change the other pair too, or the bats will appear in a different area.
                if (controlpostank5 > 40 && barra2.Valor >= 10)
                {
                    
                    // These bounds are read only by the next line. The missilePower stored in
                    // their Y is not used, because the new position takes its height straight from
                    // missilePower.
                    batposicionmin = new Vector3(-166, missilePower, -7350);
                    batposicionmax = new Vector3(3100, missilePower, -13500);
                   
                    // bat1 is placed exactly like an octopus and at the same height.
                    // Intelligentartificial does not set controlpostank5 or controlpostank6, so a
                    // bat is not placed again through a touch the way an octopus is.
                    bat1.Posicionbeatar = new Vector3(MathHelper.Lerp(batposicionmin.X, batposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(batposicionmin.Z, batposicionmax.Z, (float)r.NextDouble()));
                }
                if (controlpostank5 > 40 && barra2.Valor < 10)
                {
                    
                    // bat1 goes to the same far point as the octopuses when barra2.Valor is under
                    // 10.
                    bat1.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                // bat2 uses controlpostank6 with the same threshold of 40 as bat1, so the two bats
                // differ only in their counters and their random draws.
                if (controlpostank6 > 40 && barra2.Valor >= 10)
                {
                   
                    batposicionmin = new Vector3(-166, missilePower, -7350);
                    batposicionmax = new Vector3(3100, missilePower, -13500);
                   
                    bat2.Posicionbeatar = new Vector3(MathHelper.Lerp(batposicionmin.X, batposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(batposicionmin.Z, batposicionmax.Z, (float)r.NextDouble()));
                }
                if (controlpostank6 > 40 && barra2.Valor < 10)
                {
                    
                    bat2.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
            }//LEVEL0

            // LEVEL01 rectangle: X 1627 to 7300, Z -341 to -3864. With t = 0.2 for X: 1627 + 5673
            // × 0.2 = 2761.6. The thresholds and the far point are the same as in LEVEL00; only
            // the bounds change.
            if (currentGameState == GameState.LEVEL01)
            {
                if (controlpostank1 > 40 && barra2.Valor >= 10)
                {

                    octopusposicionmin = new Vector3(1627, missilePower, -341);
                    octopusposicionmax = new Vector3(7300, missilePower, -3864);
                    // Z example with t = 0.5: -341 + (-3864 - (-341)) × 0.5 = -2102.5.
                    octopus1.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                }
                // The far point does not depend on the level or its rectangle, so it is the same
                // here as in LEVEL00.
                if (controlpostank1 > 40 && barra2.Valor < 10)
                {
                    
                    octopus1.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank2 > 42 && barra2.Valor >= 10)
                {

                    octopusposicionmin = new Vector3(1627, missilePower, -341);
                    octopusposicionmax = new Vector3(7300, missilePower, -3864);
                    octopus2.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                }
                if (controlpostank2 > 42 && barra2.Valor < 10)
                {
                    
                    octopus2.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank3 > 44 && barra2.Valor >= 10)
                {

                    octopusposicionmin = new Vector3(1627, missilePower, -341);
                    octopusposicionmax = new Vector3(7300, missilePower, -3864);
                    octopus3.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                }
                if (controlpostank3 > 44 && barra2.Valor < 10)
                {
                    
                    octopus3.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank4 > 46 && barra2.Valor >= 10)
                {

                    octopusposicionmin = new Vector3(1627, missilePower, -341);
                    octopusposicionmax = new Vector3(7300, missilePower, -3864);
                    octopus4.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                }
                if (controlpostank4 > 46 && barra2.Valor < 10)
                {
                   
                    octopus4.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                // In LEVEL01 the bats again share the octopus rectangle.
                if (controlpostank5 > 40 && barra2.Valor >= 10)
                {

                    batposicionmin = new Vector3(1627, missilePower, -341);
                    batposicionmax = new Vector3(7300, missilePower, -3864);
                    bat1.Posicionbeatar = new Vector3(MathHelper.Lerp(batposicionmin.X, batposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(batposicionmin.Z, batposicionmax.Z, (float)r.NextDouble()));

                }
                if (controlpostank5 > 40 && barra2.Valor < 10)
                {
                   
                    bat1.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank6 > 40 && barra2.Valor >= 10)
                {

                    batposicionmin = new Vector3(1627, missilePower, -341);
                    batposicionmax = new Vector3(7300, missilePower, -3864);
                    bat2.Posicionbeatar = new Vector3(MathHelper.Lerp(batposicionmin.X, batposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(batposicionmin.Z, batposicionmax.Z, (float)r.NextDouble()));
                }
                if (controlpostank6 > 40 && barra2.Valor < 10)
                {
                    
                    bat2.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
            }//LEVEL1
            // LEVEL04 rectangle: X -840 to 4600, Z -916 to -4393. With t = 0.9 for X: -840 + 5440
            // × 0.9 = 4056.
            if (currentGameState == GameState.LEVEL04)
            {

                 if (controlpostank1 > 40 && barra2.Valor >= 10)
                    {

                        octopusposicionmin = new Vector3(-840, missilePower, -916);
                        octopusposicionmax = new Vector3(4600, missilePower, -4393);
                        // Z example with t = 0.1: -916 + (-3477 × 0.1) = -1263.7.
                        octopus1.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                    }
                    if (controlpostank1 > 40 && barra2.Valor < 10)
                    {
                    
                        octopus1.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                    }
                    if (controlpostank2 > 42 && barra2.Valor >= 10)
                    {

                        octopusposicionmin = new Vector3(-840, missilePower, -916);
                        octopusposicionmax = new Vector3(4600, missilePower, -4393);
                        octopus2.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                    }
                    if (controlpostank2 > 42 && barra2.Valor < 10)
                    {
                    
                        octopus2.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                    }
                    if (controlpostank3 > 44 && barra2.Valor >= 10)
                    {

                        octopusposicionmin = new Vector3(-840, missilePower, -916);
                        octopusposicionmax = new Vector3(4600, missilePower, -4393);
                        octopus3.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                    }
                    if (controlpostank3 > 44 && barra2.Valor < 10)
                    {
                    
                        octopus3.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                    }
                    if (controlpostank4 > 46 && barra2.Valor >= 10)
                    {

                        octopusposicionmin = new Vector3(-840, missilePower, -916);
                        octopusposicionmax = new Vector3(4600, missilePower, -4393);
                        octopus4.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                    }
                    if (controlpostank4 > 46 && barra2.Valor < 10)
                    {
                    
                        octopus4.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                    }
                    // The bat bounds match the octopus bounds in this level as well.
                    if (controlpostank5 > 40 && barra2.Valor >= 10)
                    {

                        batposicionmin = new Vector3(-840, missilePower, -916);
                        batposicionmax = new Vector3(4600, missilePower, -4393);
                        bat1.Posicionbeatar = new Vector3(MathHelper.Lerp(batposicionmin.X, batposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(batposicionmin.Z, batposicionmax.Z, (float)r.NextDouble()));

                    }
                    if (controlpostank5 > 40 && barra2.Valor < 10)
                    {

                        bat1.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                    }
                    if (controlpostank6 > 40 && barra2.Valor >= 10)
                    {
                    
                        batposicionmin = new Vector3(-840, missilePower, -916);
                        batposicionmax = new Vector3(4600, missilePower, -4393);
                        bat2.Posicionbeatar = new Vector3(MathHelper.Lerp(batposicionmin.X, batposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(batposicionmin.Z, batposicionmax.Z, (float)r.NextDouble()));
                    }
                    if (controlpostank6 > 40 && barra2.Valor < 10)
                    {

                        bat2.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                    }
            }//LEVEL4
            // LEVEL05 rectangle: X -5300 to 600, Z -273 to -4095. With t = 0.5 for X: -5300 + 5900
            // × 0.5 = -2350.
            if (currentGameState == GameState.LEVEL05)
            {
                if (controlpostank1 > 40 && barra2.Valor >= 10)
                {

                    octopusposicionmin = new Vector3(-5300, missilePower, -273);
                    octopusposicionmax = new Vector3(600, missilePower, -4095);
                    // Z example with t = 0.5: -273 + (-3822 × 0.5) = -2184.
                    octopus1.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                }
                if (controlpostank1 > 40 && barra2.Valor < 10)
                {
                    
                    octopus1.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank2 > 42 && barra2.Valor >= 10)
                {

                    octopusposicionmin = new Vector3(-5300, missilePower, -273);
                    octopusposicionmax = new Vector3(600, missilePower, -4095);
                    octopus2.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                }
                if (controlpostank2 > 42 && barra2.Valor < 10)
                {
                    
                    octopus2.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank3 > 44 && barra2.Valor >= 10)
                {

                    octopusposicionmin = new Vector3(-5300, missilePower, -273);
                    octopusposicionmax = new Vector3(600, missilePower, -4095);
                    octopus3.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                }
                if (controlpostank3 > 44 && barra2.Valor < 10)
                {
                    
                    octopus3.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank4 > 46 && barra2.Valor >= 10)
                {

                    octopusposicionmin = new Vector3(-5300, missilePower, -273);
                    octopusposicionmax = new Vector3(600, missilePower, -4095);
                    octopus4.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                }
                if (controlpostank4 > 46 && barra2.Valor < 10)
                {
                    
                    octopus4.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank5 > 40 && barra2.Valor >= 10)
                {

                    batposicionmin = new Vector3(-5300, missilePower, -273);
                    batposicionmax = new Vector3(600, missilePower, -4095);
                    bat1.Posicionbeatar = new Vector3(MathHelper.Lerp(batposicionmin.X, batposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(batposicionmin.Z, batposicionmax.Z, (float)r.NextDouble()));

                }
                if (controlpostank5 > 40 && barra2.Valor < 10)
                {
                    
                    bat1.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank6 > 40 && barra2.Valor >= 10)
                {
                   
                    batposicionmin = new Vector3(-5300, missilePower, -273);
                    batposicionmax = new Vector3(600, missilePower, -4095);
                    bat2.Posicionbeatar = new Vector3(MathHelper.Lerp(batposicionmin.X, batposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(batposicionmin.Z, batposicionmax.Z, (float)r.NextDouble()));
                }
                if (controlpostank6 > 40 && barra2.Valor < 10)
                {
                    
                    bat2.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
            }//LEVEL5
            // LEVEL06 has the smallest rectangle: for the octopuses, X runs from -1428 to 350
            // (1778 wide) and Z from -418 to -2566 (2148 deep).
            if (currentGameState == GameState.LEVEL06)
            {
                if (controlpostank1 > 40 && barra2.Valor >= 10)
                {

                    octopusposicionmin = new Vector3(-1428, missilePower, -418);
                    octopusposicionmax = new Vector3(350, missilePower, -2566);
                    // X example with t = 0.25: -1428 + 1778 × 0.25 = -983.5.
                    octopus1.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                }
                if (controlpostank1 > 40 && barra2.Valor < 10)
                {
                    
                    octopus1.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank2 > 42 && barra2.Valor >= 10)
                {

                    octopusposicionmin = new Vector3(-1428, missilePower, -418);
                    octopusposicionmax = new Vector3(350, missilePower, -2566);

                    octopus2.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                }
                if (controlpostank2 > 42 && barra2.Valor < 10)
                {
                    
                    octopus2.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank3 > 44 && barra2.Valor >= 10)
                {

                    octopusposicionmin = new Vector3(-1428, missilePower, -418);
                    octopusposicionmax = new Vector3(350, missilePower, -2566);
                   
                    octopus3.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                }
                if (controlpostank3 > 44 && barra2.Valor < 10)
                {
                    
                    octopus3.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank4 > 46 && barra2.Valor >= 10)
                {

                    octopusposicionmin = new Vector3(-1428, missilePower, -418);
                    octopusposicionmax = new Vector3(350, missilePower, -2566);
                   
                    octopus4.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                }
                if (controlpostank4 > 46 && barra2.Valor < 10)
                {
                    
                    octopus4.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                // In LEVEL06 the bat rectangle's first Z edge is -448, not the octopuses' -418, so
                // bats land between Z -448 and -2566. Keep both pairs in view when changing either
                // one.
                if (controlpostank5 > 40 && barra2.Valor >= 10)
                {

                    batposicionmin = new Vector3(-1428, missilePower, -448);
                    batposicionmax = new Vector3(350, missilePower, -2566);

                    bat1.Posicionbeatar = new Vector3(MathHelper.Lerp(batposicionmin.X, batposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(batposicionmin.Z, batposicionmax.Z, (float)r.NextDouble()));

                }
                if (controlpostank5 > 40 && barra2.Valor < 10)
                {
                    
                    bat1.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank6 > 40 && barra2.Valor >= 10)
                {
                  
                    batposicionmin = new Vector3(-1428, missilePower, -448);
                    batposicionmax = new Vector3(350, missilePower, -2566);
                    bat2.Posicionbeatar = new Vector3(MathHelper.Lerp(batposicionmin.X, batposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(batposicionmin.Z, batposicionmax.Z, (float)r.NextDouble()));
                }
                if (controlpostank6 > 40 && barra2.Valor < 10)
                {
                    
                    bat2.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
            }//LEVEL6
            // LEVEL08 rectangle: X -890 to 660, Z -2361 to -6880. With t = 0.3 for Z: -2361 +
            // (-4519 × 0.3) = -3716.7.
            if (currentGameState == GameState.LEVEL08)
            {
              

                if (controlpostank1 > 40 && barra2.Valor >= 10)
                {

                    octopusposicionmin = new Vector3(-890, missilePower, -2361);
                    octopusposicionmax = new Vector3(660, missilePower, -6880);
                    // X example with t = 0.6: -890 + 1550 × 0.6 = 40.
                    octopus1.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));

                }
                if (controlpostank1 > 40 && barra2.Valor < 10)
                {
                    
                    octopus1.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank2 > 42 && barra2.Valor >= 10)
                {

                    octopusposicionmin = new Vector3(-890, missilePower, -2361);
                    octopusposicionmax = new Vector3(660, missilePower, -6880);
                    octopus2.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                }
                if (controlpostank2 > 42 && barra2.Valor < 10)
                {
                    
                    octopus2.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank3 > 44 && barra2.Valor >= 10)
                {

                    octopusposicionmin = new Vector3(-890, missilePower, -2361);
                    octopusposicionmax = new Vector3(660, missilePower, -6880);
                    octopus3.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));

                }
                if (controlpostank3 > 44 && barra2.Valor < 10)
                {
                    
                    octopus3.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank4 > 46 && barra2.Valor >= 10)
                {

                    octopusposicionmin = new Vector3(-890, missilePower, -2361);
                    octopusposicionmax = new Vector3(660, missilePower, -6880);
                    octopus4.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));

                }
                if (controlpostank4 > 46 && barra2.Valor < 10)
                {
                    
                    octopus4.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank5 > 40 && barra2.Valor >= 10)
                {

                    batposicionmin = new Vector3(-890, missilePower, -2361);
                    batposicionmax = new Vector3(660, missilePower, -6880);
                    // The bats share the octopus rectangle here too.
                    bat1.Posicionbeatar = new Vector3(MathHelper.Lerp(batposicionmin.X, batposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(batposicionmin.Z, batposicionmax.Z, (float)r.NextDouble()));

                }
                if (controlpostank5 > 40 && barra2.Valor < 10)
                {
                    
                    bat1.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank6 > 40 && barra2.Valor >= 10)
                {

                    batposicionmin = new Vector3(-890, missilePower, -2361);
                    batposicionmax = new Vector3(660, missilePower, -6880);
                    bat2.Posicionbeatar = new Vector3(MathHelper.Lerp(batposicionmin.X, batposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(batposicionmin.Z, batposicionmax.Z, (float)r.NextDouble()));

                }
                if (controlpostank6 > 40 && barra2.Valor < 10)
                {

                    bat2.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
            }//LEVEL8
            // LEVEL09 uses the same bounds as LEVEL08, written out a second time; a change to one
            // of these blocks does not carry over to the other.
            if (currentGameState == GameState.LEVEL09)
            {

                if (controlpostank1 > 40 && barra2.Valor >= 10)
                {

                    octopusposicionmin = new Vector3(-890, missilePower, -2361);
                    octopusposicionmax = new Vector3(660, missilePower, -6880);
                    octopus1.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));

                }
                if (controlpostank1 > 40 && barra2.Valor < 10)
                {

                    octopus1.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank2 > 42 && barra2.Valor >= 10)
                {

                    octopusposicionmin = new Vector3(-890, missilePower, -2361);
                    octopusposicionmax = new Vector3(660, missilePower, -6880);
                    octopus2.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));
                }
                if (controlpostank2 > 42 && barra2.Valor < 10)
                {

                    octopus2.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank3 > 44 && barra2.Valor >= 10)
                {

                    octopusposicionmin = new Vector3(-890, missilePower, -2361);
                    octopusposicionmax = new Vector3(660, missilePower, -6880);
                    octopus3.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));

                }
                if (controlpostank3 > 44 && barra2.Valor < 10)
                {

                    octopus3.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank4 > 46 && barra2.Valor >= 10)
                {

                    octopusposicionmin = new Vector3(-890, missilePower, -2361);
                    octopusposicionmax = new Vector3(660, missilePower, -6880);
                    octopus4.Posicionbeatar = new Vector3(MathHelper.Lerp(octopusposicionmin.X, octopusposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(octopusposicionmin.Z, octopusposicionmax.Z, (float)r.NextDouble()));

                }
                if (controlpostank4 > 46 && barra2.Valor < 10)
                {

                    octopus4.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank5 > 40 && barra2.Valor >= 10)
                {

                    batposicionmin = new Vector3(-890, missilePower, -2361);
                    batposicionmax = new Vector3(660, missilePower, -6880);
                    bat1.Posicionbeatar = new Vector3(MathHelper.Lerp(batposicionmin.X, batposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(batposicionmin.Z, batposicionmax.Z, (float)r.NextDouble()));

                }
                if (controlpostank5 > 40 && barra2.Valor < 10)
                {

                    bat1.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
                if (controlpostank6 > 40 && barra2.Valor >= 10)
                {

                    batposicionmin = new Vector3(-890, missilePower, -2361);
                    batposicionmax = new Vector3(660, missilePower, -6880);
                    bat2.Posicionbeatar = new Vector3(MathHelper.Lerp(batposicionmin.X, batposicionmax.X, (float)r.NextDouble()), missilePower, MathHelper.Lerp(batposicionmin.Z, batposicionmax.Z, (float)r.NextDouble()));

                }
                if (controlpostank6 > 40 && barra2.Valor < 10)
                {

                    bat2.Posicionbeatar = new Vector3(-50000, -5000, -25000);
                }
            }//LEVEL9




        }

        /// <summary>
        /// The bats keep this far from the player on the ground plane and attack with their
        /// missiles.
        /// </summary>
        const float DISTANCIA_MURCIELAGOS = 1000.0f;

        /// <summary>
        /// Each update every enemy gets a velocity toward the player on the ground plane; Draw adds
        /// it to Posicionbeatar. Out of sight (beyond CAMERA_ZFAR) they come slowly at
        /// velocidadoctopusvigilia, in sight at velocidadoctopusataque. An octopus that reaches the
        /// player hurts like an enemy missile and is placed again.
        /// </summary>
        void Intelligentartificial()
        {
            // Octopuses pass their own velocityoctopus1 to velocityoctopus4 as the scale and 0 as
            // the stop distance, so they keep coming until their X/Z matches the camera's. With a
            // scale of 2 and a velocidadoctopusataque of 3, an octopus in range gets a velocity of
            // length 6.
            octopus1.velocity = Velocidadhaciajugador(octopus1.Posicionbeatar, velocityoctopus1, 0);
            octopus2.velocity = Velocidadhaciajugador(octopus2.Posicionbeatar, velocityoctopus2, 0);
            octopus3.velocity = Velocidadhaciajugador(octopus3.Posicionbeatar, velocityoctopus3, 0);
            octopus4.velocity = Velocidadhaciajugador(octopus4.Posicionbeatar, velocityoctopus4, 0);
            // Bats use a scale of 1 and DISTANCIA_MURCIELAGOS as the stop distance. A bat 800
            // units away on the ground plane gets Vector3.Zero, while one 1200 away keeps
            // approaching. Bats are not passed to Tocajugador, so contact with the camera has no
            // effect in this method.
            bat1.velocity = Velocidadhaciajugador(bat1.Posicionbeatar, 1, DISTANCIA_MURCIELAGOS);
            bat2.velocity = Velocidadhaciajugador(bat2.Posicionbeatar, 1, DISTANCIA_MURCIELAGOS);

            // The velocities above are computed before the touch checks and from the same
            // positions, so a touching octopus still gets a velocity in this call. Setting the
            // counter to 50 only marks the octopus; the actual move happens in
            // Controlposicionesenemigos.
            if (Tocajugador(octopus1.Posicionbeatar)) controlpostank1 = 50;
            if (Tocajugador(octopus2.Posicionbeatar)) controlpostank2 = 50;
            if (Tocajugador(octopus3.Posicionbeatar)) controlpostank3 = 50;
            if (Tocajugador(octopus4.Posicionbeatar)) controlpostank4 = 50;
        }

        /// <summary>
        /// Returns a velocity on the X/Z plane that points from posicion to camera.Position and has
        /// length velocidad × escala, or zero once within distanciaminima. Example: enemy at (0,
        /// 40, 0) and camera at (300, 90, 400) give direction (300, 0, 400) and distance 500. If
        /// CAMERA_ZFAR is at least 500 the speed is velocidadoctopusataque, and the result is (0.6,
        /// 0, 0.8) × velocidadoctopusataque × escala.
        /// </summary>
        Vector3 Velocidadhaciajugador(Vector3 posicion, float escala, float distanciaminima)
        {
            Vector3 direccion = camera.Position - posicion;
            // Zeroing Y before the length is taken keeps the height gap out of both the distance
            // and the direction. Enemies therefore never climb or sink, and their ground speed is
            // not reduced by a vertical part.
            direccion.Y = 0;
            float distancia = direccion.Length();
            // With distanciaminima 0 this fires only when the X/Z points coincide. There, dividing
            // by a distancia of 0 below would give NaN components; the <= covers that case.
            if (distancia <= distanciaminima)
                return Vector3.Zero;
            // The test is strict: at exactly CAMERA_ZFAR the enemy already uses
            // velocidadoctopusataque.
            float velocidad = distancia > CAMERA_ZFAR ? velocidadoctopusvigilia : velocidadoctopusataque;
            // Dividing by distancia gives a unit vector, so the result's length depends only on
            // velocidad and escala, not on how far away the enemy is.
            return direccion / distancia * velocidad * escala;
        }

        /// <summary>
        /// Same harm as an enemy missile in Updatemissilesenemigos.
        /// </summary>
        bool Tocajugador(Vector3 posicion)
        {
            // Only X and Z count, matching Velocidadhaciajugador. A distance exactly equal to
            // missilePower2 is not a touch.
            if (Vector2.Distance(new Vector2(posicion.X, posicion.Z), new Vector2(camera.Position.X, camera.Position.Z)) >= missilePower2)
                return false;
            // Every touching call takes 30 from barra1.Valor, so an octopus that is still in range
            // at the next call takes another 30.
            barra1.Valor -= 30;
            // mAlphaValue and controlvibration are set to fixed values, not added to, so two
            // touches in the same call still leave them at 30 and 100.
            mAlphaValue = 30;
            soundrespiracioninstance.Play();
            controlvibration = 100;
            // This true result is what lets Intelligentartificial mark the octopus to be placed
            // again.
            return true;
        }
        #endregion
    }
}

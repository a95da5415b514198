#region Using Statements
using System;
using Microsoft.Xna.Framework;
#endregion


namespace The_War_of_the_end_of_the_days_II
{
    /// <summary>
    /// Settings of one particle system, filled in by each preset's InitializeSettings.
    /// </summary>
    public class ParticleSettings
    {
        // Name of the texture used by this particle system.
        public string TextureName = null;

        // Maximum number of particles that can be live at the same time.
        public int MaxParticles = 100;

        // How long each particle lasts.
        public TimeSpan Duration = TimeSpan.FromSeconds(1);

        // Each particle's life is stretched by up to this factor (0 = all last Duration).
        public float DurationRandomness = 0;

        // Range of the random horizontal velocity added to each particle.
        public float MinHorizontalVelocity = 0;
        public float MaxHorizontalVelocity = 0;

        // Range of the random vertical velocity added to each particle.
        public float MinVerticalVelocity = 0;
        public float MaxVerticalVelocity = 0;

        // Gravity acting on the particles (units per second squared).
        public Vector3 Gravity = Vector3.Zero;

        // Range of the particle colors.
        public Color MinColor = Color.White;
        public Color MaxColor = Color.White;

        // Range of the particle sizes when they are created.
        public float MinStartSize = 100;
        public float MaxStartSize = 100;

        // Range of the particle sizes when they retire.
        public float MinEndSize = 100;
        public float MaxEndSize = 100;
    }
}

/*
 * Five presets of the particle system, each a subclass that only fills in a ParticleSettings. The
 * base constructor calls InitializeSettings before it sizes its buffers, and LoadContent later
 * loads TextureName. So each value here decides how many particles fit, how long they last, and
 * how they move, grow and tint when the base class draws them.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
#endregion


namespace The_War_of_the_end_of_the_days_II
{
    /// <summary>
    /// Explosion preset: a burst of fast particles that grow and fade.
    /// </summary>
    class ExplosionParticleSystem : ParticleSystem
    {
        /// <summary>
        /// The body is empty because the base constructor has already called InitializeSettings,
        /// which runs before any subclass field is set, so settings must not read instance state.
        /// </summary>
        public ExplosionParticleSystem(Game game, ContentManager content) : base(game, content)
        {
        }

        protected override void InitializeSettings(ParticleSettings settings)
        {
            settings.TextureName = "explosion";
            settings.MaxParticles = 250;
            settings.Duration = TimeSpan.FromSeconds(2);
            // Life is Duration × (1 + R/255 × this factor), so explosion particles last from 2 s
            // (R = 0) to 4 s (R = 255).
            settings.DurationRandomness = 1;

            // Each particle gets a speed between 40 and 60 in a random direction on the XZ plane,
            // added to the velocity passed to AddParticle.
            settings.MinHorizontalVelocity = 40;
            settings.MaxHorizontalVelocity = 60;

            settings.MinVerticalVelocity = -40;
            settings.MaxVerticalVelocity = 40;

            settings.Gravity = Vector3.Zero;

            settings.MinColor = Color.DarkGray;
            settings.MaxColor = Color.WhiteSmoke;

            settings.MinStartSize = 10;
            settings.MaxStartSize = 10;

            settings.MinEndSize = 100;
            // The drawn size is lerped from start to end size by normalized age, so a particle
            // with A = 255 grows from 10 to 200.
            settings.MaxEndSize = 200;
        }
    }

    /// <summary>
    /// Smoke left behind by an explosion.
    /// </summary>
    class ExplosionSmokeParticleSystem : ParticleSystem
    {
        public ExplosionSmokeParticleSystem(Game game, ContentManager content) : base(game, content)
        {
        }

        protected override void InitializeSettings(ParticleSettings settings)
        {
            settings.TextureName = "smoke";
            settings.MaxParticles = 200;
            // DurationRandomness keeps its default of 0 here, so every smoke particle lasts
            // exactly 4 s.
            settings.Duration = TimeSpan.FromSeconds(4);

            settings.MinHorizontalVelocity = 0;
            settings.MaxHorizontalVelocity = 30;

            settings.MinVerticalVelocity = 10;
            settings.MaxVerticalVelocity = 30;

            settings.MinColor = Color.Gray;
            settings.MaxColor = Color.LightGray;

            settings.MinStartSize = 10;
            settings.MaxStartSize = 10;

            settings.MinEndSize = 100;
            settings.MaxEndSize = 200;
        }
    }

    /// <summary>
    /// Small smoke puffs left behind a projectile.
    /// </summary>
    class ProjectileTrailParticleSystem : ParticleSystem
    {
        public ProjectileTrailParticleSystem(Game game, ContentManager content) : base(game, content)
        {
        }

        protected override void InitializeSettings(ParticleSettings settings)
        {
            settings.TextureName = "smoke";
            // AddParticle drops new particles while all 1000 slots are live, so this cap bounds
            // how dense a trail can get.
            settings.MaxParticles = 1000;
            settings.Duration = TimeSpan.FromSeconds(3);
            // Lives run from 3 s up to 3 × (1 + 1.5) = 7.5 s.
            settings.DurationRandomness = 1.5f;

            settings.MinHorizontalVelocity = 0;
            settings.MaxHorizontalVelocity = 1;

            settings.MinVerticalVelocity = -1;
            settings.MaxVerticalVelocity = 1;

            settings.MinColor = Color.LightGray;
            settings.MaxColor = Color.White;

            settings.MinStartSize = 5;
            settings.MaxStartSize = 10;

            settings.MinEndSize = 20;
            settings.MaxEndSize = 40;
        }
    }

    /// <summary>
    /// A column of smoke rising slowly.
    /// </summary>
    class SmokePlumeParticleSystem : ParticleSystem
    {
        public SmokePlumeParticleSystem(Game game, ContentManager content) : base(game, content)
        {
        }

        protected override void InitializeSettings(ParticleSettings settings)
        {
            settings.TextureName = "smoke";
            settings.MaxParticles = 600;
            // Position adds Gravity × age² / 2, so by the end of its 10 s life a plume particle
            // has drifted 2 × 100 / 2 = 100 units toward negative X.
            settings.Duration = TimeSpan.FromSeconds(10);

            settings.MinHorizontalVelocity = 0;
            settings.MaxHorizontalVelocity = 15;

            settings.MinVerticalVelocity = 10;
            settings.MaxVerticalVelocity = 20;

            // A slight wind pushes the plume sideways.
            settings.Gravity = new Vector3(-2, 0, 0);

            settings.MinColor = Color.Gray;
            settings.MaxColor = Color.LightGray;

            settings.MinStartSize = 5;
            settings.MaxStartSize = 10;

            settings.MinEndSize = 50;
            settings.MaxEndSize = 200;
        }
    }

    /// <summary>
    /// Rising flames.
    /// </summary>
    class FireParticleSystem : ParticleSystem
    {
        public FireParticleSystem(Game game, ContentManager content) : base(game, content)
        {
        }

        protected override void InitializeSettings(ParticleSettings settings)
        {
            settings.TextureName = "Fire";
            settings.MaxParticles = 2400;
            settings.Duration = TimeSpan.FromSeconds(2);
            settings.DurationRandomness = 1;

            settings.MinHorizontalVelocity = 0;
            settings.MaxHorizontalVelocity = 15;

            // With the upward gravity of 30, a particle 2 s old has risen 30 × 4 / 2 = 60 units
            // beyond what its velocity gives.
            settings.MinVerticalVelocity = -10;
            settings.MaxVerticalVelocity = 10;

            // Gravity upside down, so the flames 'fall' upward.
            settings.Gravity = new Vector3(0, 30, 0);

            // Each tint is lerped between these two colors by the particle's G byte. Alpha then
            // follows age × (1 − age) × 4 and is full only at mid-life.
            settings.MinColor = new Color(255, 64, 0);
            settings.MaxColor = new Color(255, 220, 64);

            settings.MinStartSize = 20;
            settings.MaxStartSize = 40;

            settings.MinEndSize = 50;
            settings.MaxEndSize = 100;
        }
    }
}

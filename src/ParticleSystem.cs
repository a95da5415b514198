#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
#endregion


namespace The_War_of_the_end_of_the_days_II
{
    /// <summary>
    /// Base particle system: keeps the live particles in a circular buffer and draws them as
    /// camera-facing quads built on the CPU with one BasicEffect.
    /// </summary>
    public abstract class ParticleSystem : DrawableGameComponent
    {
        ContentManager content;
        ParticleSettings settings = new ParticleSettings();
        Texture2D texture;
        BasicEffect effect;

        // Live particles run from firstActiveParticle for activeParticleCount elements,
        // wrapping round the end of the array.
        ParticleVertex[] particles;
        int firstActiveParticle;
        int activeParticleCount;

        // Six vertices (two triangles) for each particle.
        VertexPositionColorTexture[] vertices;

        // The system's own clock in seconds.
        float currentTime;

        Matrix view = Matrix.Identity;
        Matrix projection = Matrix.Identity;

        static Random random = new Random();

        protected ParticleSystem(Game game, ContentManager content)
            : base(game)
        {
            this.content = content;
            InitializeSettings(settings);
            particles = new ParticleVertex[settings.MaxParticles];
            vertices = new VertexPositionColorTexture[settings.MaxParticles * 6];
        }

        /// <summary>
        /// Each preset fills in its settings here.
        /// </summary>
        protected abstract void InitializeSettings(ParticleSettings settings);

        protected override void LoadContent()
        {
            texture = content.Load<Texture2D>(settings.TextureName);
            effect = new BasicEffect(GraphicsDevice);
            effect.VertexColorEnabled = true;
            effect.TextureEnabled = true;
            effect.Texture = texture;
            effect.World = Matrix.Identity;
            base.LoadContent();
        }

        public override void Update(GameTime gameTime)
        {
            currentTime += (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Retire the oldest particles once their life is over.
            while (activeParticleCount > 0 && NormalizedAge(ref particles[firstActiveParticle]) >= 1)
            {
                firstActiveParticle = (firstActiveParticle + 1) % particles.Length;
                activeParticleCount--;
            }

            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            if (activeParticleCount > 0)
            {
                // Camera right and up vectors, to make the quads face the camera.
                Matrix cameraWorld = Matrix.Invert(view);
                Vector3 right = cameraWorld.Right;
                Vector3 up = cameraWorld.Up;
                int vertexCount = 0;

                for (int i = 0; i < activeParticleCount; i++)
                {
                    ParticleVertex p = particles[(firstActiveParticle + i) % particles.Length];
                    float normalizedAge = NormalizedAge(ref p);

                    // Particles behind an older, longer-lived one can be over before they retire.
                    if (normalizedAge >= 1)
                        continue;

                    float age = currentTime - p.Time;
                    Vector3 position = p.Position + p.Velocity * age + settings.Gravity * age * age / 2;

                    float startSize = MathHelper.Lerp(settings.MinStartSize, settings.MaxStartSize, p.Random.B / 255f);
                    float endSize = MathHelper.Lerp(settings.MinEndSize, settings.MaxEndSize, p.Random.A / 255f);
                    float halfSize = MathHelper.Lerp(startSize, endSize, normalizedAge) / 2;

                    // Fade in and out over the particle's life.
                    Color color = Color.Lerp(settings.MinColor, settings.MaxColor, p.Random.G / 255f);
                    color.A = (byte)(color.A * normalizedAge * (1 - normalizedAge) * 4);

                    Vector3 x = right * halfSize;
                    Vector3 y = up * halfSize;
                    VertexPositionColorTexture topLeft = new VertexPositionColorTexture(position - x + y, color, new Vector2(0, 0));
                    VertexPositionColorTexture topRight = new VertexPositionColorTexture(position + x + y, color, new Vector2(1, 0));
                    VertexPositionColorTexture bottomLeft = new VertexPositionColorTexture(position - x - y, color, new Vector2(0, 1));
                    VertexPositionColorTexture bottomRight = new VertexPositionColorTexture(position + x - y, color, new Vector2(1, 1));

                    vertices[vertexCount++] = topLeft;
                    vertices[vertexCount++] = topRight;
                    vertices[vertexCount++] = bottomLeft;
                    vertices[vertexCount++] = bottomLeft;
                    vertices[vertexCount++] = topRight;
                    vertices[vertexCount++] = bottomRight;
                }

                if (vertexCount > 0)
                {
                    GraphicsDevice.BlendState = BlendState.Additive;
                    GraphicsDevice.DepthStencilState = DepthStencilState.DepthRead;
                    GraphicsDevice.RasterizerState = RasterizerState.CullNone;

                    effect.View = view;
                    effect.Projection = projection;
                    foreach (EffectPass pass in effect.CurrentTechnique.Passes)
                    {
                        pass.Apply();
                        GraphicsDevice.DrawUserPrimitives(PrimitiveType.TriangleList, vertices, 0, vertexCount / 3);
                    }

                    GraphicsDevice.BlendState = BlendState.Opaque;
                    GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                    GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                }
            }

            base.Draw(gameTime);
        }

        /// <summary>
        /// Adds a new particle; when the buffer is full the particle is dropped.
        /// </summary>
        public void AddParticle(Vector3 position, Vector3 velocity)
        {
            if (activeParticleCount == particles.Length)
                return;

            // Random horizontal velocity in a random direction on the XZ plane.
            float horizontalVelocity = MathHelper.Lerp(settings.MinHorizontalVelocity, settings.MaxHorizontalVelocity, (float)random.NextDouble());
            double horizontalAngle = random.NextDouble() * MathHelper.TwoPi;
            velocity.X += horizontalVelocity * (float)Math.Cos(horizontalAngle);
            velocity.Z += horizontalVelocity * (float)Math.Sin(horizontalAngle);
            velocity.Y += MathHelper.Lerp(settings.MinVerticalVelocity, settings.MaxVerticalVelocity, (float)random.NextDouble());

            int index = (firstActiveParticle + activeParticleCount) % particles.Length;
            particles[index].Position = position;
            particles[index].Velocity = velocity;
            particles[index].Random = new Color((byte)random.Next(256), (byte)random.Next(256), (byte)random.Next(256), (byte)random.Next(256));
            particles[index].Time = currentTime;
            activeParticleCount++;
        }

        /// <summary>
        /// Sets the camera view and projection used to draw the particles.
        /// </summary>
        public void SetCamera(Matrix view, Matrix projection)
        {
            this.view = view;
            this.projection = projection;
        }

        // Age of a particle from 0 (new) to 1 (over); Random.R stretches its life.
        float NormalizedAge(ref ParticleVertex p)
        {
            float duration = (float)settings.Duration.TotalSeconds * (1 + p.Random.R / 255f * settings.DurationRandomness);
            return (currentTime - p.Time) / duration;
        }
    }
}

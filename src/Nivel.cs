#region Using Statements
using Microsoft.Xna.Framework;
#endregion

namespace The_War_of_the_end_of_the_days_II
{
    /// <summary>
    /// Base of the level scenery components. Under XNA, disposing a component takes it out of
    /// Game.Components; MonoGame keeps it there, still drawn, so a level does it here when Game1
    /// disposes it at a change of level.
    /// </summary>
    public class Nivel : DrawableGameComponent
    {
        public Nivel(Game game)
            : base(game)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Game.Components.Remove(this);
            base.Dispose(disposing);
        }
    }
}

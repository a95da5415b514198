#region Using Statements
using System;
#endregion

namespace The_War_of_the_end_of_the_days_II
{
    public static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            using (Game1 game = Crearjuego())
            {
                game.Run();
            }
        }

        /// <summary>
        /// The game with the controller stand-in (stubs/), whose buttons follow the keyboard.
        /// </summary>
        public static Game1 Crearjuego()
        {
            Game1 game = new Game1();
            game.Components.Add(new VirtualGamePad(game));
            return game;
        }
    }
}

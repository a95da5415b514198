// Stand-in for XNA 4.0's GamerServices, which MonoGame does not have: one local profile,
// never signed in to the online service, no marketplace, a trial game, and message boxes
// that print to the console and close at once.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Microsoft.Xna.Framework.GamerServices
{
    public enum MessageBoxIcon
    {
        None,
        Error,
        Warning,
        Alert
    }

    /// <summary>Starts each game with nobody signed in.</summary>
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
            Gamer.SignedInGamers.SignOutAll();
        }
    }

    public static class Guide
    {
        private static bool trialMode = true;

        /// <summary>True (a trial) unless a test called SetTrialModeForTests(false).</summary>
        public static bool IsTrialMode
        {
            get { return trialMode; }
        }

        /// <summary>The stand-in's guide screens close at once, so none is ever open.</summary>
        public static bool IsVisible
        {
            get { return false; }
        }

        /// <summary>For tests only: nothing in the game calls it.</summary>
        public static void SetTrialModeForTests(bool trial)
        {
            trialMode = trial;
        }

        /// <summary>Signs the local profile in as PlayerIndex.One.</summary>
        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
            if (onlineOnly)
            {
                Console.WriteLine("Guide: there is no online service; nobody signed in.");
                return;
            }
            Gamer.SignedInGamers.SignIn(PlayerIndex.One);
        }

        public static void ShowMarketplace(PlayerIndex player)
        {
            Console.WriteLine("Guide: there is no marketplace; nothing was bought.");
        }

        public static IAsyncResult BeginShowMessageBox(string title, string text, IEnumerable<string> buttons,
            int focusButton, MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            Console.WriteLine("[" + icon + "] " + title + ": " + text);
            CompletedAsyncResult result = new CompletedAsyncResult(state, focusButton);
            if (callback != null)
            {
                callback(result);
            }
            return result;
        }

        /// <summary>The button chosen: always the focus button.</summary>
        public static int? EndShowMessageBox(IAsyncResult result)
        {
            return (int?)((CompletedAsyncResult)result).Result;
        }
    }

    public abstract class Gamer
    {
        private static readonly SignedInGamerCollection signedInGamers = new SignedInGamerCollection();

        public static SignedInGamerCollection SignedInGamers
        {
            get { return signedInGamers; }
        }
    }

    public sealed class SignedInGamerCollection
    {
        private readonly SignedInGamer[] gamers = new SignedInGamer[4];

        /// <summary>The profile signed in on that controller, or null.</summary>
        public SignedInGamer this[PlayerIndex index]
        {
            get { return gamers[(int)index]; }
        }

        internal void SignIn(PlayerIndex index)
        {
            if (gamers[(int)index] == null)
            {
                gamers[(int)index] = new SignedInGamer(index);
            }
        }

        internal void SignOutAll()
        {
            Array.Clear(gamers, 0, gamers.Length);
        }
    }

    /// <summary>The local profile.</summary>
    public class SignedInGamer : Gamer
    {
        internal SignedInGamer(PlayerIndex playerIndex)
        {
            PlayerIndex = playerIndex;
        }

        public PlayerIndex PlayerIndex { get; private set; }

        /// <summary>Always false: there is no online service.</summary>
        public bool IsSignedInToLive
        {
            get { return false; }
        }
    }

    /// <summary>An operation that finished before its Begin call returned (also used by Storage).</summary>
    internal sealed class CompletedAsyncResult : IAsyncResult
    {
        private readonly ManualResetEvent waitHandle = new ManualResetEvent(true);

        public CompletedAsyncResult(object state, object result)
        {
            AsyncState = state;
            Result = result;
        }

        public object Result { get; private set; }

        public object AsyncState { get; private set; }

        public WaitHandle AsyncWaitHandle
        {
            get { return waitHandle; }
        }

        public bool CompletedSynchronously
        {
            get { return true; }
        }

        public bool IsCompleted
        {
            get { return true; }
        }
    }
}

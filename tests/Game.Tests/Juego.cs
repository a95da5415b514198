using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using The_War_of_the_end_of_the_days_II;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives Game1 as Program creates it, one frame at a time, through the controller stand-in and a
/// keyboard that the test holds (MonoGame's own list of pressed keys). One game per test.
/// </summary>
sealed class Juego : IDisposable
{
    public static readonly string Almacen = Path.Combine(Path.GetTempPath(), "war-tests-storage");
    // The platform hands its list to Keyboard when the game is made.
    static List<Keys> teclas => (List<Keys>)typeof(Keyboard)
        .GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

    public readonly Game1 Game;
    public readonly VirtualGamePad Pad;
    /// <summary>What the game prints (the stand-in's message boxes) while the test runs.</summary>
    public readonly StringWriter Consola = new StringWriter();
    readonly TextWriter salida = Console.Out;

    public Juego(bool almacenNuevo = true)
    {
        Environment.SetEnvironmentVariable("GAME_STORAGE_DIR", Almacen);
        if (almacenNuevo && Directory.Exists(Almacen))
            Directory.Delete(Almacen, true);
        Guide.SetTrialModeForTests(true);
        // MonoGame shuts its sound system down with a game but still counts it as started, so a
        // second game in the process would load sounds with no OpenAL context.
        FieldInfo sonido = typeof(SoundEffect).GetField("_systemState", BindingFlags.NonPublic | BindingFlags.Static);
        sonido.SetValue(null, Enum.ToObject(sonido.FieldType, 0));
        Console.SetOut(Consola);
        Game = Program.Crearjuego();
        teclas.Clear();
        Game.IsFixedTimeStep = false;
        Pad = Game.Components.OfType<VirtualGamePad>().Single();
        Frames(2);
    }

    public string Estado => Campo("currentGameState").ToString();
    public FirstPersonCamera Camara => (FirstPersonCamera)Campo("camera");
    public Bars Barra(int n) => (Bars)Campo("barra" + n);

    /// <summary>Game.Exit was called: the platform is on its way out.</summary>
    public bool Salio => (int)Campo(Campo(Game, "Platform"), "_isExiting") > 0 || (bool)Campo(Game, "_shouldExit");

    public object Campo(string nombre) => Field(Game, nombre).GetValue(Game);
    public void Poner(string nombre, object valor) => Field(Game, nombre).SetValue(Game, valor);
    public static object Campo(object objeto, string nombre) => Field(objeto, nombre).GetValue(objeto);
    static FieldInfo Field(object o, string nombre)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo campo = t.GetField(nombre, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (campo != null)
                return campo;
        }
        throw new MissingFieldException(o.GetType().Name, nombre);
    }

    public void Frames(int n)
    {
        for (int i = 0; i < n; i++)
            Game.RunOneFrame();
    }

    /// <summary>Steps frames until the condition holds, for at most the given seconds.</summary>
    public bool Hasta(Func<bool> condicion, double segundos = 30)
    {
        Stopwatch reloj = Stopwatch.StartNew();
        while (!condicion())
        {
            if (reloj.Elapsed.TotalSeconds > segundos)
                return false;
            Game.RunOneFrame();
        }
        return true;
    }

    public void Segundos(double segundos) => Hasta(() => false, segundos);

    /// <summary>A press of a controller button: held three frames, then let go.</summary>
    public void Boton(Buttons boton, int despues = 2)
    {
        Pad.Press(boton);
        Frames(3);
        Pad.Release(boton);
        Frames(despues);
    }

    public void Mantener(Keys tecla) => teclas.Add(tecla);
    public void Soltar(Keys tecla) => teclas.Remove(tecla);

    public void Tecla(Keys tecla)
    {
        Mantener(tecla);
        Frames(3);
        Soltar(tecla);
        Frames(2);
    }

    public void AlLobby()
    {
        Boton(Buttons.Start);
        Hasta(() => Estado == "INTRO");
        Boton(Buttons.B);
        Hasta(() => Estado == "LOBBY");
        // The lobby takes A once its fade-in is done.
        Frames(40);
    }

    /// <summary>New game on EASY; the loading countdown is cut short (the difficulty test waits it out).</summary>
    public void AlNivel1()
    {
        AlLobby();
        Boton(Buttons.A);
        Frames(40);
        Boton(Buttons.A);
        Poner("cargavalor", 0);
        Boton(Buttons.A);
        Boton(Buttons.B);
        Hasta(() => Estado == "LEVEL08");
        // The camera takes no input for 200 frames after a change of screen.
        Hasta(() => Camara.controleje <= 0);
    }

    public void Dispose()
    {
        teclas.Clear();
        Game.Dispose();
        Console.SetOut(salida);
    }
}

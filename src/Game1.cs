#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace The_War_of_the_end_of_the_days_II
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region Declaraciones globales
           
        // VIDEOS DE FONDO DE CARGA //
        Video videointro1;
        /// <summary>
        /// Each video has its own VideoPlayer, so playback state stays separate per video.
        /// </summary>
        VideoPlayer videointroinstancia1;    // para hacer la intro del videojuego
        Video videointro2;
        VideoPlayer videointroinstancia2;    // para hacer la intro del videojuego
        Video videodead;
        VideoPlayer videodeadinstancia;

        /* Radar with matrix calculate */
        Vector2 RadarImageCenter;
        // centro del radar en pantalla, a la derecha del HUD y de las barras
        Vector2 RadarCenterPos = new Vector2(1150, 120);
        Texture2D RadarImage;
        Texture2D Enemytankimage1;
        Texture2D Enemytankimage2;
        /// <summary>
        /// Radar blips are scaled into a circle of this radius in pixels.
        /// </summary>
        const float RadarScreenRadius = 90.0f;
        const float RadarRange = 8000;
        /// <summary>
        /// Squared range is 8000² = 64,000,000. Compare it against squared distances so no square
        /// root is needed.
        /// </summary>
        const float RadarRangeSquared = RadarRange * RadarRange;

        const float missilePower = 50.0f;
        const float missilePower2 = 100.0f;
        /// <summary>
        /// Each missile pool holds one missile.
        /// </summary>
        const int numMissiles1 = 1;
        const int numMissiles2 = 1;

        float angulodisparo1; // angulo real del disparo a objetivos en movimiento
        Octopus2 octopus1;
        Octopus2 octopus2;
        Octopus3 octopus3;
        Octopus4 octopus4;
        Bat1 bat1;
        Bat2 bat2;
        float tankrotation = 0.0f;
        float angulo1 = 0.0f; // angulo de entre el tanque y el enemigo 1
        float angulo2 = 0.0f;
        float angulo3 = 0.0f;
        float angulo4 = 0.0f;
        float angulo5 = 0.0f;
        float angulo6 = 0.0f;

        /// <summary>
        /// These are the enemy shot pools, kept apart from the player's missiles array.
        /// </summary>
        GameObject[] enemymissiles1; // valor implementado para los disparos de lo enemigos hacia el tanque
        GameObject[] enemymissiles2; // valor implementado para los disparos (misiles) de lo enemigos hacia el tanque

        // implementacion de valores para las explosiones //

        GameObject[] missiles; // para guardar los misiles //
        ParticleSystem explosionParticles;
        ParticleSystem explosionSmokeParticles;
        ParticleSystem projectileTrailParticles;
        ParticleSystem smokePlumeParticles;
        ParticleSystem fireParticles;
        ParticleSystem firemissileparticles;

        // valores de tiempo disparo//
        int controlvibration = 0;    // variable de control de vibracion del video juego
        bool controlcameraback = false;
        int level = 0;    // este valor es para el control de la ejecucion del juego
        int timedisparo = 0;
        int timewalk = 0; // variable que permite controlar el sonido de caminar del jugador
        float missilePower1 = 10.0f;
        /// <summary>
        /// The trial time is 8 minutes.
        /// </summary>
        TimeSpan timetrial = new TimeSpan(0, 8, 0);
        TimeSpan videointro;
        // objeto que encapsula las texturas del cielo
        SKYDOME skydome;
        Texture2D tanquedead;
        Texture2D sangre;
        //valores para el sistema que controlan la salud del tanque //
        int health;
        /// <summary>
        /// The player starts with 5 lives.
        /// </summary>
        int lives = 5;
        int controldead = 1000;
        int niveljugado = 1;
        /// <summary>
        /// Each hit takes 15 health.
        /// </summary>
        int healthdamage = 15;     // daño que hace el daño al tanque
        int controllevel = 0;       // variable que permite cambiar de niveles
        int Controlenergiaenemigo = 100;
        float velocityoctopus1 = 1.0f;
        float velocityoctopus2 = 0.56f;
        float velocityoctopus3 = 1.36f;
        float velocityoctopus4 = 0.75f;
        /// <summary>
        /// Play time starts at zero.
        /// </summary>
        TimeSpan tiempojuego = new TimeSpan(0, 0, 0);
        int score = 0;
        /// <summary>
        /// The player starts with 300 bullets.
        /// </summary>
        int bullets = 300;




        Vector3 controlposicionexplosion1; // control de la posicion de la explosion
        Vector3 controlposicionexplosion2;
        Vector3 controlposicionexplosion3;
        Vector3 controlposicionexplosion4;
        Vector3 controlposicionexplosion5;
        Vector3 controlposicionexplosion6;

        // para los niveles
        Level00 level00;
        Level01 level01;
        Level03 level03;
        Level04 level04;
        Level03 level05;
        Level07 level06;
        Level07 level07;
        Level08 level08;
        Level09 level09;

        /// <summary>
        /// The current state starts at START, the first screen on launch.
        /// </summary>
        enum GameState { START, ABOUT, TRIAL, FULL, HIGHSCORE, RETRY, Juego, Pausa, LOBBY, OPCION1, OPCION2, OPCION3, OTHER, INTRO, GAME, LEVEL_CHANGE, ESTADISTICAS, DEAD, DEAD1, LEVEL00, LEVEL01, LEVEL02, LEVEL03, LEVEL04, LEVEL05, LEVEL06, LEVEL07, LEVEL08, LEVEL09 };
        GameState currentGameState = GameState.START; // variable que controla el estado del juego una vez arranca
        /// <summary>
        /// The level enum runs from Cero to sexto, seven values.
        /// </summary>
        enum controlniveles { Cero, Primero, segundo, tercero, cuarto, quinto, sexto };
        // para definir los niveles en el modo aventura
        controlniveles currentcontrolniveles = controlniveles.Cero;
        // no se implementa para este prototipo, solo para el mismo juego
        enum Dificultadjuego { Easy, Normal, Hard };
        //enum parasaber la dificultad
        Dificultadjuego currentdificultadjuego = Dificultadjuego.Easy;

        /// <summary>
        /// Each enemy's energy starts at 100.
        /// </summary>
        int Controlenergiaenemigo1 = 100;
        int Controlenergiaenemigo2 = 100;
        int Controlenergiaenemigo3 = 100;
        int Controlenergiaenemigo4 = 100;
        int Controlenergiaenemigo5 = 100;
        int Controlenergiaenemigo6 = 100;

        int controlexplosion1 = 0;
        int controlexplosion2 = 0;
        int controlexplosion3 = 0;
        int controlexplosion4 = 0;
        int controlexplosion5 = 0;
        int controlexplosion6 = 0;
        int Controlposicionenemigo = 100;
        int controlpostank1 = 0;
        int controlpostank2 = 0;
        int controlpostank3 = 0;
        int controlpostank4 = 0;
        int controlpostank5 = 0;
        int controlpostank6 = 0;

        /// <summary>
        /// The tank starts at height 300 and 5000 units along negative Z.
        /// </summary>
        Vector3 tankposition = new Vector3(0, 300, -5000); // aqui se podria implementar la ubicacion del tanque al cambiar de prototipo-escenario//
        // implementaciones de datos del tanque para el juego//
        float velocidadoctopusvigilia = 1.5f;
        float velocidadoctopusataque = 10.0f;
        /// <summary>
        /// A single Random instance is shared, so repeated draws within the same tick do not repeat
        /// values.
        /// </summary>
        Random r = new Random();
        /// <summary>
        /// The min and max vectors bound the box where octopuses are placed: X from -896 to 650, Z
        /// from -2500 to -6800.
        /// </summary>
        Vector3 octopusposicionmin = new Vector3(-896, 0, -2500); // este valor es para el nivel 2
        Vector3 octopusposicionmax = new Vector3(650, 0, -6800);
        /// <summary>
        /// The bat box matches the octopus box in X and Z but sits between heights 800 and 2500.
        /// </summary>
        Vector3 batposicionmin= new Vector3(-896, 800, -2500);
        Vector3 batposicionmax = new Vector3(650, 2500, -6800);

        int numoctopus = 8;

        int mAlphaValue1 = 255;
        int mAlphaValue2 = 180;
        int mAlphaValue3 = 180;
        int mAlphaValue4 = 180;
        int mAlphaValue5 = 180;
        int mAlphaValue6 = 180;
        int mAlphaValue7 = 180;
        int mAlphaValue8 = 180;
        int mAlphaValue9 = 180;
        int mAlphaValue10 = 180;
        int mAlphaValue = 0;
        int mAlphaValue22 = 180;
        int mAlphaValue23 = 180;

        int mAlphaValue27 = 180;
        int mAlphaValue28 = 180;
        int mAlphaValue30 = 180;
        int mAlphaValue31 = 180;


        //** implementar archivos de sonidos para efectos de sonido**//
        SoundEffect soundrecarga;
        SoundEffectInstance soundrecargainstance;

        SoundEffect soundrespiracion;
        SoundEffectInstance soundrespiracioninstance;

        SoundEffect sounddisparos1;
        SoundEffectInstance sounddisparos1instance;

        SoundEffect sounddisparos2;
        SoundEffectInstance sounddisparos2instance;

        SoundEffect soundambiente1;
        SoundEffectInstance soundambiente1instance;

        SoundEffect soundambiente2;
        SoundEffectInstance soundambiente2instance;

        SoundEffect soundmovimiento1;
        SoundEffectInstance soundmovimiento1instance;

        SoundEffect soundmovimiento2;
        SoundEffectInstance soundmovimiento2instance;

        SoundEffect menuintro;
        SoundEffectInstance menuintroinstance;

        SoundEffect nivel00sound;
        SoundEffectInstance nivel00soundinstance;
        SoundEffect nivel01sound;
        SoundEffectInstance nivel01soundinstance;
        SoundEffect nivel02sound;
        SoundEffectInstance nivel02soundinstance;
        SoundEffect nivel03sound;
        SoundEffectInstance nivel03soundinstance;
        SoundEffect nivel04sound;
        SoundEffectInstance nivel04soundinstance;
        SoundEffect nivel05sound;
        SoundEffectInstance nivel05soundinstance;
        SoundEffect nivel06sound;
        SoundEffectInstance nivel06soundinstance;
        SoundEffect nivel07sound;
        SoundEffectInstance nivel07soundinstance;
        SoundEffect nivel08sound;
        SoundEffectInstance nivel08soundinstance;

        SoundEffect soundwalk;
        SoundEffectInstance soundwalkinstance;

        //valores implementados para el menu del juego
        #region menu
        Texture2D radarfondo;
        StorageDevice device;
        Texture2D background;
        Texture2D backgroundlobby;
        Texture2D backgroundhelp;
        Texture2D othergames;

        SpriteFont Puntaje;
        SpriteFont spritefontmenu;
        SpriteFont Estadisticas1;
        SpriteFont Estadisticas2;
        SpriteFont letrajuegos;

        int cargavalor = 1000;
        int lobbyarranque = 1000;
        int controlstorage = 100;
        int controlmenu = 0;
        int controlmenuopcion = 100;
        int controlmenuopcion1 = 100;

        /// <summary>
        /// These defaults are overwritten in Initialize with 1280×720.
        /// </summary>
        int windowWidth = 800;
        int windowHeight = 600;

        int pauselevel = 0;
        public bool menupause = false; // menu pause 
        int controlpausagame = 100;
        int controlpause9 = 100;
        int controlpause8 = 100;
        int controlpause7 = 100;
        bool paused = false;
        bool pauseKeyDown = false;
        // Tracks whether we paused the game due to 
        // the guide coming onto the screen.
        bool pausedForGuide = false;
        PlayerIndex usuarioconectado;
        //controles de menu//
        public bool key_Up_press = true;
        public bool key_Down_press = true;
        /// <summary>
        /// PRESIONABAJO and PRESIONARRIBA start at 50.
        /// </summary>
        int PRESIONABAJO = 50;
        int PRESIONARRIBA = 50;
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        #endregion
        //datos implementados para la parte grafica del videojuego
        #region graFICOS y modelos 3d
        /// Gets the default game font. 
        SpriteFont spriteFont;

        Texture2D _texture2D;
        Texture2D nullTexture;
        Texture2D brickColorMap;
        Texture2D brickNormalMap;
        Texture2D brickHeightMap;
        Texture2D stoneColorMap;
        Texture2D stoneNormalMap;
        Texture2D stoneHeightMap;
        Texture2D woodColorMap;
        Texture2D woodNormalMap;
        Texture2D woodHeightMap;
        Vector2 ViperPos;
        int ScrollHeight;
        //asteroid
        Viewport viewport;
        Texture2D ShipTexture;
        Texture2D StarTexture;
        //New asteroid
        Texture2D shipTexture;
        Vector2 shipPosition;

        /// <summary>
        /// Tile factors set how many times a texture repeats across a surface. A factor of 8 on a
        /// 1024 floor gives one repeat every 128 units.
        /// </summary>
        const float CEILING_TILE_FACTOR = 8f; // numero de repetición de la imagen de la textura en el techo
        const float FLOOR_PLANE_SIZE = 1024; // Size of the floor plane that will be made    // tamaño del plano del piso 1024
        const float FLOOR_TILE_FACTOR = 8; // numero de repetición de la imagen de la textura en el piso
        /// <summary>
        /// The player clip bound of 482 on X and Z lies inside the half floor size of 512.
        /// </summary>
        const float FLOOR_CLIP_BOUNDS = 482; // x an z plane bounds for the player
        const float WALL_HEIGHT = 256f; // Default height of walls
        const float WALL_TILE_FACTOR_X = 8; // numero de repetición de la imagen de la textura en el muro
        const float WALL_TILE_FACTOR_Y = 2; // numero de repetición de la imagen de la textura en el muro

        const float WEAPON_SCALE = 0.03f; // Default scale of the weapon
        /// <summary>
        /// These offsets place the weapon relative to the camera: right, down and forward.
        /// </summary>
        const float WEAPON_X_OFFSET = 0.45f; // Weapon offsets from the camera
        const float WEAPON_Y_OFFSET = -0.75f;
        const float WEAPON_Z_OFFSET = 1.65f;

        /// <summary>
        /// This is the horizontal field of view, given in degrees.
        /// </summary>
        const float CAMERA_FOVX = 85.0f; // in degrees
        /// <summary>
        /// The far to near ratio is 2048 / 0.01 ≈ 204,800, which costs depth precision at distance.
        /// </summary>
        const float CAMERA_ZNEAR = 0.01f; // in cm
        const float CAMERA_ZFAR = 2048.0f; // in cm
        const float CAMERA_PLAYER_EYE_HEIGHT = 110f; // where the player's eyes are from the ground
        const float CAMERA_ACCELERATION_X = 800.0f; // Accelerations of the camera
        const float CAMERA_ACCELERATION_Y = 800.0f;
        const float CAMERA_ACCELERATION_Z = 800.0f;
        const float CAMERA_VELOCITY_X = 200.0f; // Velocities of the camera
        const float CAMERA_VELOCITY_Y = 200.0f;
        const float CAMERA_VELOCITY_Z = 200.0f;
        const float CAMERA_RUNNING_MULTIPLIER = 2.0f; // Velocity multipliers when running
        const float CAMERA_RUNNING_JUMP_MULTIPLIER = 1.5f;
        /// <summary>
        /// This is the padding the camera keeps from the bounds.
        /// </summary>
        const float CAMERA_BOUNDS_PADDING = 30f; // Distance from the camera to the bounds

        Effect effect;
        KeyboardState currentKeyboardState;
        KeyboardState prevKeyboardState;

        FirstPersonCamera camera;

        Model weapon;
        /// <summary>
        /// This array is filled per bone from the weapon model.
        /// </summary>
        Matrix[] weaponTransforms;
        Matrix weaponWorldMatrix;

        Color globalAmbient;

        Vector2 scaleBias;
        Vector2 fontPos;

        int frames;
        int framesPerSecond;
        double accumElapsedTimeSec;

        bool enableColorMap;
        bool enableParallax;
        bool displayHelp;
        Effect MyEffect;
        private bool arranquegame;
        #endregion
        SpriteFont spritefontstart;
        SpriteFont spriteloading;
        SpriteFont spritefonttrial;

        Bars barra1;
        Bars barra2;
        Bars barra3;
        Bars barra4;

        // valores para guardar resultados //
        IAsyncResult result;
        object stateobj;
        int highScore =0;


        Vector3 posicionexplosiones1;
        Vector3 posicionexplosiones2;
        Vector3 posicionexplosiones3;
        Vector3 posicionexplosiones4;
        Vector3 posicionexplosiones5;
        Vector3 posicionexplosiones6;
        #endregion
        #region Constructor, inicialización y carga //
        /// <summary>
        /// Constructor del juego
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            // definicion de la camara en primera persona//
            camera = new FirstPersonCamera(this);
            // As a registered component, the camera is updated by the game loop each frame without
            // an explicit call.
            Components.Add(camera);  // implementacion de la camara dentro de la clase game//

            this.Window.Title = "The War of the End of the Days";
            // GamerServicesComponent is needed before the Guide or storage device APIs can be
            // used.
            Components.Add(new GamerServicesComponent(this));
        }
        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            octopus1 = new Octopus2();
            octopus2 = new Octopus2();
            octopus3 = new Octopus3();
            octopus4 = new Octopus4();
            // matries de guerra //
            bat1 = new Bat1();
            bat2 = new Bat2();
            // se implementa el sistema de partículas para la explosion //
            explosionParticles = new ExplosionParticleSystem(this, Content);
            explosionSmokeParticles = new ExplosionSmokeParticleSystem(this, Content);
            projectileTrailParticles = new ProjectileTrailParticleSystem(this, Content);
            smokePlumeParticles = new SmokePlumeParticleSystem(this, Content);
            fireParticles = new FireParticleSystem(this, Content);
            firemissileparticles = new Firemissileparticles(this, Content);
            // Components with a higher DrawOrder draw later. Smoke plumes draw first and missile
            // fire (600) draws on top of the other particles.
            smokePlumeParticles.DrawOrder = 100;
            explosionSmokeParticles.DrawOrder = 200;
            projectileTrailParticles.DrawOrder = 300;
            explosionParticles.DrawOrder = 400;
            fireParticles.DrawOrder = 500;
            firemissileparticles.DrawOrder = 600;


            Components.Add(explosionParticles);
            Components.Add(explosionSmokeParticles);
            Components.Add(projectileTrailParticles);
            Components.Add(smokePlumeParticles);
            Components.Add(fireParticles);
            Components.Add(firemissileparticles);

            // videos
            videointroinstancia1 = new VideoPlayer();
            videointroinstancia2 = new VideoPlayer();
            videodeadinstancia = new VideoPlayer();
            barra1 = new Bars(this);
            // The bars stack vertically in 40-pixel steps at x = 270 (y = 50, 90, 130, 170).
            barra1.Posicion = new Vector2(270, 50);
            Components.Add(barra1);
            // Each bar starts hidden and has to be made visible before it draws.
            barra1.Visible = false;
            // Bar DrawOrder 700–703 is above every particle system (100–600), so health bars draw
            // over explosions.
            barra1.DrawOrder = 700;
            barra2 = new Bars(this);
            barra2.Posicion = new Vector2(270, 90);
            Components.Add(barra2);
            barra2.Visible = false;
            barra2.DrawOrder = 701;

            barra3 = new Bars(this);
            barra3.Posicion = new Vector2(270, 130);
            Components.Add(barra3);
            barra3.Visible = false;
            barra3.DrawOrder = 702;

            barra4 = new Bars(this);
            barra4.Posicion = new Vector2(270, 170);
            Components.Add(barra4);
            barra4.Visible = false;
            barra4.DrawOrder = 703;


            // The skydome receives the camera by reference so it can follow the same camera
            // instance.
            skydome = new SKYDOME(this, ref camera);
            Components.Add(skydome);
            // The skydome is hidden at start and has to be made visible before it draws.
            skydome.Visible = false;


            // base.Initialize initializes every component added above (camera, particle systems,
            // bars, skydome) and then calls LoadContent. Components added after this point would
            // not be initialized by it.
            base.Initialize();

            // Vertical sync caps presentation to the display refresh rate.
            graphics.SynchronizeWithVerticalRetrace = true;
             

            // These replace the 800×600 field defaults. They set the back buffer and also feed the
            // camera aspect ratio below.
            windowWidth = 1280;
            windowHeight = 720;

            graphics.PreferredBackBufferWidth = windowWidth;
            graphics.PreferredBackBufferHeight = windowHeight;
            graphics.PreferMultiSampling = true;
            graphics.IsFullScreen = false;
            // The back buffer size, multisampling and windowed mode only take effect once
            // ApplyChanges runs, after the device already exists.
            graphics.ApplyChanges();
            // By default use parallax mapping with a color map.
            enableColorMap = true;
            enableParallax = true;

            // Tweak this to tweak the height and aggressiveness
            // of parallax mapping.
            fontPos = new Vector2(1, 1);
            // X scales and Y biases the height-map sample used for parallax offsets.
            scaleBias = new Vector2(0.04f, -0.03f);

            // Set global ambient lighting.
            globalAmbient = new Color(new Vector4(0.2f, 0.2f, 0.2f, 1.0f));

            // Initialize the camera with its default settings.
            camera.EyeHeightStanding = CAMERA_PLAYER_EYE_HEIGHT;
            camera.Acceleration = new Vector3(CAMERA_ACCELERATION_X,
                                              CAMERA_ACCELERATION_Y,
                                              CAMERA_ACCELERATION_Z);
            camera.VelocityWalking = new Vector3(CAMERA_VELOCITY_X,
                                                 CAMERA_VELOCITY_Y,
                                                 CAMERA_VELOCITY_Z);
            // Running speed is walking speed times the multipliers: X and Z 200 × 2 = 400, Y 200 ×
            // 1.5 = 300. Change the multipliers, not these products.
            camera.VelocityRunning = new Vector3(camera.VelocityWalking.X * CAMERA_RUNNING_MULTIPLIER,
                                                 camera.VelocityWalking.Y * CAMERA_RUNNING_JUMP_MULTIPLIER,
                                                 camera.VelocityWalking.Z * CAMERA_RUNNING_MULTIPLIER);
            // Both sizes are cast to float so the aspect ratio is 1280 / 720 ≈ 1.778. Integer
            // division would give 1 and stretch the view. This relies on windowWidth and
            // windowHeight already holding 1280 and 720.
            camera.Perspective(CAMERA_FOVX, (float)windowWidth / (float)windowHeight, // see where stuff is    // vista de perspectiva
                               CAMERA_ZNEAR, CAMERA_ZFAR);
            // The camera starts at the origin, raised to the player's eye height of 110.
            camera.Position = new Vector3(0f, CAMERA_PLAYER_EYE_HEIGHT, 0f);

            // Create some space for storing the bone transformations. We must do this
            // after we've loaded the model since we no longer hard-code the number of
            // bones in the weapon model.
            // Crea un poco de espacio para almacenar las transformaciones de los huesos. Debemos hacer esto
            // después de que haya cargado el modelo debido a que ya no codificamos
            // el número de huesos en el modelo.
            weaponTransforms = new Matrix[weapon.Bones.Count];

            // Set it to the Identity matrix.
            //conjunto del arma al centro de la vista
            weaponWorldMatrix = Matrix.Identity;
        }
       
        #endregion
    }
}

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace The_War_of_the_end_of_the_days_II
{
    /// <summary>
    /// Bar that shows valor from 0 to 1000. One half of the texture is the background and the other
    /// half is the fill, cut to length.
    /// </summary>
    public class Bars : DrawableGameComponent
    {
        private SpriteBatch sb;
        private Texture2D img;
        private Vector2 pos;

        private int imgh;
        private int imgw;
        private string file;
        private int valor;
        private bool horizontal;
        private bool inversa = false;

        private Rectangle rec1;
        private Rectangle rec2;


        public int Valor
        {
            get { return valor; }
            set { valor = value; }
        }

        public Vector2 Posicion
        {
            get { return pos; }
            set { pos = value; }
        }

        public string Imagen
        {
            get { return file; }
            set { file = value; }
        }

        public bool Inversa
        {
            get { return inversa; }
            set { inversa = value; }
        }



        public Bars(Game game)
            : base(game)
        {
            file = "Barra1";
            pos = Vector2.Zero;
            // Starts full. Values outside 0..1000 are clamped when the bar is drawn.
            valor = 1000;
        }

        protected override void LoadContent()
        {
            sb = new SpriteBatch(GraphicsDevice);

            //Se crea un objeto Texture2D con la textura del nombre del string file
            img = Game.Content.Load<Texture2D>(file);

            //se configura la altura y anchura de la imagen
            imgh = img.Height;
            // Orientation depends on the image shape: a wider image makes a horizontal bar, and a
            // square or taller one makes a vertical bar.
            imgw = img.Width;

            //se inicializa como horizontal la barra. Si la altura es mayor que la anchura, la barra es vertical.
            if (imgw > imgh)
            {
                horizontal = true;
            }
            else
            {
                horizontal = false;
            }

            base.LoadContent();
        }

        public override void Draw(GameTime gameTime)
        {
            sb.Begin();

            float posX;
            float posY;
            //no pueden haber valores fuera del rango 0-1000
            if (valor < 0) valor = 0;
            // The clamp keeps the clip sizes between 0 and the image size. It also writes the
            // clamped value back into valor.
            if (valor > 1000) valor = 1000;
            posX = pos.X;
            posY = pos.Y;

            if (horizontal)
            {
                //para ello se necesita un valor entre 0 y la anchura de la imagen
                int ancho = (1000 - valor) * imgw / 1000;


                //se configura el Rectangle de recorte:
                if (!inversa)
                {
                    // The horizontal background is the lower half of the image, and the fill is
                    // the upper half.
                    rec1 = new Rectangle(0, imgh / 2, imgw, imgh / 2);
                    // For example, with valor 750 and imgw 200, ancho = 250*200/1000 = 50, so 150
                    // pixels of fill show from the left.
                    rec2 = new Rectangle(0, 0, imgw - ancho, imgh / 2);
                }
                else
                {
                    rec1 = new Rectangle(0, imgh / 2, imgw, imgh / 2);
                    rec2 = new Rectangle(ancho, 0, imgw - ancho, imgh / 2);
                    // For a reversed bar the fill empties from the left, so the drawn part is
                    // moved right by the amount that is cut away.
                    posX = pos.X + ancho;
                }
            }
            else
            {
                // Multiplying before dividing keeps integer precision. For example, with valor 250
                // and imgh 400, alto is 300 and only the bottom 100 pixels show.
                int alto = (1000 - valor) * imgh / 1000;

                if (!inversa)
                {
                    // The vertical background is the right half of the image, and the fill is the
                    // left half.
                    rec1 = new Rectangle(imgw / 2, 0, imgw / 2, imgh);
                    rec2 = new Rectangle(0, alto, imgw / 2, imgh - alto);
                    // A normal vertical bar fills from the bottom, so the fill is moved down by
                    // the amount that is cut away.
                    posY = pos.Y + alto;
                }
                else
                {
                    rec1 = new Rectangle(imgw / 2, 0, imgw / 2, imgh);
                    rec2 = new Rectangle(0, 0, imgw / 2, imgh - alto);
                }
            }

            // The background is drawn first so the fill drawn next appears on top of it.
            sb.Draw(img, pos, rec1, Color.White);
            sb.Draw(img, new Vector2(posX, posY), rec2, Color.White);

            sb.End();

            base.Draw(gameTime);
        }

        /// <summary>
        /// Centrar uses imgw and imgh, so it must be called after LoadContent. Before that both are
        /// 0 and the bar's corner, not its middle, goes to the screen center.
        /// </summary>
        public void Centrar()
        {
            //pondrá el bar en el centro de la pantalla
            pos = new Vector2(GraphicsDevice.Viewport.Width / 2 - imgw / 2, GraphicsDevice.Viewport.Height / 2 - imgh / 2);
        }



    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace Office_Affairs
{
    class Game1 : Game
    {
        SpriteBatch spriteBatch;
        SpriteFont Font;

        public state State = state.Splash;
        PlayerIndex Player;
        GamePadState Pad, Old_Pad;
        KeyboardState Key, Old_Key;
        IAsyncResult Device_Result;
        StorageDevice Device;
        public error Error = new error();
        public highscore Highscore = new highscore(false);
        section Menu = new section { Choice_A = "A - Play", To_Option_A = (int)state.Play, Choice_B = "Y - High Scores", To_Option_B = (int)state.Highscores };

        public Game1()
        {
            new GraphicsDeviceManager(this) { PreferredBackBufferWidth = 1280, PreferredBackBufferHeight = 720 };
            Content.RootDirectory = "Content";
            for (int i = 0; i < 10; i++) Highscore.Score[i] = new score { Name = "---" };
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            Font = Content.Load<SpriteFont>("Font");
        }

        bool Pressed(Buttons button, Keys key) => Pad.IsButtonDown(button) && Old_Pad.IsButtonUp(button) || Key.IsKeyDown(key) && Old_Key.IsKeyUp(key);

        protected override void Update(GameTime gameTime)
        {
            Old_Pad = Pad;
            Old_Key = Key;
            Pad = GamePad.GetState(Player);
            Key = Keyboard.GetState();
            if (State == state.Splash && Pressed(Buttons.Start, Keys.Enter)) State = state.SDG;
            else if (State == state.SDG) Update_SDG();
            else if (State == state.Load) Update_Load();
            else if (State == state.Title && Pressed(Buttons.A, Keys.Enter)) State = (state)Menu.To_Option_A;
            else if (State == state.Title && Pressed(Buttons.Y, Keys.H)) State = (state)Menu.To_Option_B;
            else if (State == state.Title && Pressed(Buttons.Back, Keys.Escape)) Exit();
        }

        void Update_SDG()
        {
            if (Error.Show)
            {
                if (!Error.Requested) Error.Result = Guide.BeginShowMessageBox(Error.Player, Error.Title, Error.Text, Error.Buttons, 0, Error.Alert, null, null);
                Error.Requested = true;
                if (!Error.Result.IsCompleted) return;
                Error.Show = false;
                Device_Result = null;
                Error.No_Load = Guide.EndShowMessageBox(Error.Result) == 1;
                if (Error.No_Load) State = state.Title;
            }
            else if (Device_Result == null) Device_Result = StorageDevice.BeginShowSelector(Player, null, null);
            else if (Device_Result.IsCompleted)
            {
                Device = StorageDevice.EndShowSelector(Device_Result);
                if (Device?.IsConnected == true) State = state.Load;
                else Error = new error { Player = Player, Title = "Storage", Text = "No storage device.", Buttons = new List<string> { "Try again", "Play without saving" }, Alert = MessageBoxIcon.Warning, Show = true };
            }
        }

        StorageContainer Open_Container() => Device.EndOpenContainer(Device.BeginOpenContainer("Office Affairs", null, null));

        void Update_Load()
        {
            using (StorageContainer container = Open_Container())
                if (container.FileExists("highscores.xml"))
                    using (Stream stream = container.OpenFile("highscores.xml", FileMode.Open))
                        Highscore.Score = (score[])new XmlSerializer(typeof(score[])).Deserialize(stream);
            Highscore.Active = true;
            State = state.Title;
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            spriteBatch.Begin();
            string words = "Office Affairs\n\n" + (State == state.Title ? Menu.Choice_A + "\n" + Menu.Choice_B : "Press Start");
            spriteBatch.DrawString(Font, words, new Vector2(40, 40), Color.White);
            spriteBatch.End();
        }
    }
}

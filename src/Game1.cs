/*
 * Runs a scrolling dodge game as a state machine that Update steps once per frame: splash,
 * storage-device prompt, optional load of saved high scores, title menu, play and the high-score
 * screen. Guide and StorageDevice calls are asynchronous, so waiting states start an operation
 * once, keep its IAsyncResult in a field and poll IsCompleted on later frames. New_Round rebuilds
 * the round's objects, Update_Play moves them and Draw renders them. When life runs out, the score
 * is ranked into the top ten, which is written back only if storage was reached.
 */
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
        PlayerIndex Player = PlayerIndex.One;
        GamePadState Pad, Old_Pad;
        KeyboardState Key, Old_Key;
        IAsyncResult Device_Result;
        StorageDevice Device;
        public error Error = new error();
        /// <summary>
        /// Active is set only in Update_Load, which is reached only with a connected device, and it
        /// gates saving.
        /// </summary>
        public highscore Highscore = new highscore(false);
        section Menu = new section { Choice_A = "A - Play", To_Option_A = (int)state.Play, Choice_B = "Y - High Scores", To_Option_B = (int)state.Highscores };
        public man Man;
        CameraController Camera;
        CrowdFlow Crowd;
        public score Score;
        building[] Buildings;
        public List<scrap> Scraps;
        List<trail> Trails;
        public List<text> Texts;

        public Game1()
        {
            new GraphicsDeviceManager(this) { PreferredBackBufferWidth = 1280, PreferredBackBufferHeight = 720 };
            Content.RootDirectory = "Content";
            // Placeholder entries fill the top ten until a saved table replaces the whole array.
            for (int i = 0; i < 10; i++) Highscore.Score[i] = new score { Name = "---" };
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            Font = Content.Load<SpriteFont>("Font");
        }

        /// <summary>
        /// True only on the frame a button or key goes down; Down instead gives 1 for as long as it
        /// is held.
        /// </summary>
        bool Pressed(Buttons button, Keys key) => Pad.IsButtonDown(button) && Old_Pad.IsButtonUp(button) || Key.IsKeyDown(key) && Old_Key.IsKeyUp(key);

        int Down(Buttons button, Keys key) => Pad.IsButtonDown(button) || Key.IsKeyDown(key) ? 1 : 0;

        protected override void Update(GameTime gameTime)
        {
            // Old states are copied first; on the first frame they are defaults, so a key already
            // held counts as pressed.
            Old_Pad = Pad;
            Old_Key = Key;
            Pad = GamePad.GetState(Player);
            Key = Keyboard.GetState();
            if (State == state.Splash && Pressed(Buttons.Start, Keys.Enter)) State = state.SDG;
            else if (State == state.SDG) Update_SDG();
            else if (State == state.Load) Update_Load();
            else if (State == state.Title && Pressed(Buttons.A, Keys.Enter)) New_Round();
            else if (State == state.Title && Pressed(Buttons.Y, Keys.H)) State = (state)Menu.To_Option_B;
            else if (State == state.Title && Pressed(Buttons.Back, Keys.Escape)) Exit();
            else if (State == state.Play) Update_Play();
            else if (State == state.Highscores) Update_Highscores();
        }

        void Update_SDG()
        {
            // The box is opened once and then polled; returning early keeps the selector from
            // starting meanwhile.
            if (Error.Show)
            {
                if (!Error.Requested) Error.Result = Guide.BeginShowMessageBox(Error.Player, Error.Title, Error.Text, Error.Buttons, 0, Error.Alert, null, null);
                Error.Requested = true;
                if (!Error.Result.IsCompleted) return;
                Error.Show = false;
                Device_Result = null;
                // Button 1, Play without saving, goes to Title with saving off; any other answer,
                // null included, leaves Device_Result null so the selector reopens next frame.
                Error.No_Load = Guide.EndShowMessageBox(Error.Result) == 1;
                if (Error.No_Load) State = state.Title;
            }
            else if (Device_Result == null) Device_Result = StorageDevice.BeginShowSelector(Player, null, null);
            else if (Device_Result.IsCompleted)
            {
                // A null device fails the == true test and takes the error branch.
                Device = StorageDevice.EndShowSelector(Device_Result);
                if (Device?.IsConnected == true) State = state.Load;
                else Error = new error { Player = Player, Title = "Storage", Text = "No storage device.", Buttons = new List<string> { "Try again", "Play without saving" }, Alert = MessageBoxIcon.Warning, Show = true };
            }
        }

        /// <summary>
        /// End follows Begin at once, so opening blocks until done.
        /// </summary>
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

        public void New_Round()
        {
            // Rebuilds all per-round state; buildings at Y 0 and 720 stack two screen heights for
            // Update_Play to cycle.
            Man = new man { Colour = MyMath.Color_Pastel() };
            Camera = new CameraController();
            Crowd = new CrowdFlow();
            Score = new score();
            Texture2D image = Content.Load<Texture2D>("building");
            Buildings = new building[] { new building { Image = image }, new building { Image = image, Y = 720 } };
            Scraps = new List<scrap>();
            Trails = new List<trail>();
            Texts = new List<text>();
            State = (state)Menu.To_Option_A;
        }

        /// <summary>
        /// Counts down one per frame; at zero or below it adds a scrap at a new SpawnPoint,
        /// textured by the enum's name, and restarts from GetRandomInteger(min, max), e.g. 20 to 60
        /// for Small.
        /// </summary>
        void Spawn(ref int counter, scrap_type type, float radius, int min, int max)
        {
            if (--counter > 0) return;
            Scraps.Add(new scrap(Content.Load<Texture2D>(type.ToString()), new SpawnPoint().Position, MyMath.Lerp(3, 8), radius, type));
            counter = MyMath.GetRandomInteger(min, max);
        }

        public void Update_Play()
        {
            // Opposite D-pad directions cancel, giving -1, 0 or 1; stick Y is flipped since its up
            // is positive but screen Y grows down. Clamping keeps the man 75 pixels inside the
            // 1280x720 screen.
            Man.Position = Vector2.Clamp(Man.Position + new Vector2(Down(Buttons.DPadRight, Keys.Right) - Down(Buttons.DPadLeft, Keys.Left), Down(Buttons.DPadDown, Keys.Down) - Down(Buttons.DPadUp, Keys.Up)) * Camera.Speed_Dpad + Pad.ThumbSticks.Left * new Vector2(1, -1) * Camera.Speed_LS, new Vector2(75), new Vector2(1205, 645));
            Man.Boundry.Center = new Vector3(Man.Position, 0);
            // Hit counts invulnerable frames down only while positive, and the man blinks every
            // five frames: e.g. Hit 12 becomes 11, 11 % 10 is 1, so alpha is 100.
            Man.Trans = Man.Hit > 0 && --Man.Hit % 10 < 5 ? 100 : 255;

            foreach (building building in Buildings)
            {
                // Buildings rise 4 pixels a frame; at -720 one jumps 1440 down below the other,
                // e.g. -716 to -720 to 720, and each jump counts a floor.
                if ((building.Y -= 4) > -720) continue;
                building.Y += 1440;
                Score.Score2++;
            }

            Spawn(ref Crowd.Small_Counter, scrap_type.Small, 25, 20, 60);
            Spawn(ref Crowd.Girl_Counter, scrap_type.Girl, 40, 90, 180);
            Spawn(ref Crowd.Large_Counter, scrap_type.Large, 60, 150, 300);

            foreach (scrap scrap in Scraps)
            {
                scrap.Position.Y -= scrap.Speed;
                scrap.Rotation = MyMath.WrapAngle360(scrap.Rotation + (scrap.Rot_Right ? scrap.Rot_Speed : -scrap.Rot_Speed));
                scrap.Boundry.Center = new Vector3(scrap.Position, 0);
                scrap.Hit = scrap.Boundry.Intersects(Man.Boundry);
                // Girls always count an affair; other hits cost 0.1 or 0.25 life, and only when
                // the man is not already invulnerable.
                if (scrap.Hit && scrap.Type == scrap_type.Girl) Texts.Add(new text("Affair " + ++Score.Score1));
                else if (scrap.Hit && Man.Hit <= 0)
                {
                    Man.Life -= scrap.Type == scrap_type.Small ? 0.1f : 0.25f;
                    Man.Hit = Man.Hit_Max;
                }
            }
            // Hit scraps are removed even when they did no damage, as are those fully above the
            // top.
            Scraps.RemoveAll(scrap => scrap.Hit || scrap.Position.Y < -scrap.Boundry.Radius);

            foreach (trail trail in Trails)
            {
                trail.Life--;
                trail.Position.Y -= 4;
            }
            // Aging before adding lets the new trail start at full life.
            Trails.RemoveAll(trail => trail.Life <= 0);
            Trails.Add(new trail(Content.Load<Texture2D>("trail"), Man.Position));

            // Texts rise 3 pixels a frame until a full line is above the screen.
            foreach (text text in Texts) text.Active = (text.Y -= 3) > -Font.LineSpacing;
            Texts.RemoveAll(text => !text.Active);

            if (Man.Life > 0) return;
            // Beating the tenth entry makes the score new; clearing Entered and Keyboard_Result
            // lets the name prompt run once.
            Highscore.New = Beats(Score, Highscore.Score[9]);
            Highscore.Entered = false;
            Highscore.Keyboard_Result = null;
            State = state.Highscores;
        }

        /// <summary>
        /// Affairs rank first and floors break ties; equal scores don't beat, so 3 and 5 beats 3
        /// and 4 but not 3 and 5.
        /// </summary>
        static bool Beats(score a, score b) => a.Score1 > b.Score1 || a.Score1 == b.Score1 && a.Score2 > b.Score2;

        void Update_Highscores()
        {
            if (Highscore.New && !Highscore.Entered)
            {
                // Returning while the prompt is open also blocks leaving the screen until a name
                // comes back.
                Highscore.Keyboard_Result ??= Guide.BeginShowKeyboardInput(Player, "High score", "Your name", "", null, null);
                if (!Highscore.Keyboard_Result.IsCompleted) return;
                Score.Name = Guide.EndShowKeyboardInput(Highscore.Keyboard_Result);
                if (string.IsNullOrEmpty(Score.Name)) Score.Name = "Player";
                // Entries the score beats shift down one, and the tenth is overwritten; with
                // affairs 5, 3, 2 on top, a 4 moves 3 and 2 down and lands second.
                int rank = 9;
                while (rank > 0 && Beats(Score, Highscore.Score[rank - 1])) Highscore.Score[rank] = Highscore.Score[--rank];
                Highscore.Score[rank] = Score;
                Highscore.Entered = true;
                // Create replaces any earlier file with the whole table.
                if (Highscore.Active)
                    using (StorageContainer container = Open_Container())
                    using (Stream stream = container.OpenFile("highscores.xml", FileMode.Create))
                        new XmlSerializer(typeof(score[])).Serialize(stream, Highscore.Score);
            }
            for (int i = 0; i < 10; i++) Highscore.Display[i] = $"{i + 1}. {Highscore.Score[i].Name}   {Highscore.Score[i].Score1} affairs   {Highscore.Score[i].Score2} floors";
            if (Pressed(Buttons.B, Keys.Escape)) State = state.Title;
        }

        /// <summary>
        /// The image centre is the origin, so Position is the sprite's centre and rotation turns
        /// about it.
        /// </summary>
        void Draw_Centred(Texture2D image, Vector2 position, float angle, Color colour) => spriteBatch.Draw(image, position, null, colour, angle, image.Bounds.Center.ToVector2(), 1, SpriteEffects.None, 0);

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            spriteBatch.Begin();
            string words = "Office Affairs\n\n" + (State == state.Title ? Menu.Choice_A + "\n" + Menu.Choice_B : "Press Start");
            if (State == state.Highscores) words = string.Join("\n", Highscore.Display);
            if (State == state.Play)
            {
                foreach (building building in Buildings) spriteBatch.Draw(building.Image, new Vector2(0, building.Y), Color.White);
                foreach (trail trail in Trails) Draw_Centred(trail.Image, trail.Position, 0, Man.Colour * (trail.Life / trail.Life_Max));
                foreach (scrap scrap in Scraps) Draw_Centred(scrap.Image, scrap.Position, MathHelper.ToRadians(scrap.Rotation), Color.White);
                Draw_Centred(Content.Load<Texture2D>("man"), Man.Position, 0, Man.Colour * (Man.Trans / 255f));
                foreach (text text in Texts) spriteBatch.DrawString(Font, text.Word, new Vector2(900, text.Y), Color.White);
                words = $"Life {Math.Round(Man.Life * 100)}%   Affairs {Score.Score1}   Floors {Score.Score2}";
            }
            spriteBatch.DrawString(Font, words, new Vector2(40, 40), Color.White);
            spriteBatch.End();
        }
    }
}

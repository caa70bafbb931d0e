using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Solronor.Tests
{
    /// <summary>
    /// The game as the player starts it, run one frame at a time in a fresh folder (save_data.csv
    /// and asr.txt land there). Keys are held by putting them in MonoGame's keyboard state, so
    /// KeyInput reads them as it reads a real keyboard.
    /// </summary>
    sealed class GameRun : IDisposable
    {
        // Each game's window hands MonoGame a new list, so it is looked up every time.
        static List<Keys> keyboard => (List<Keys>)typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        readonly string home = Directory.GetCurrentDirectory();
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "solronor-" + Guid.NewGuid().ToString("N"));
        public readonly Game1 Game;

        public GameRun(string saveData = null)
        {
            Directory.CreateDirectory(Dir);
            Directory.SetCurrentDirectory(Dir);
            if (saveData != null) File.WriteAllText("save_data.csv", saveData);
            Game1.mainstep = 1;
            Game1.gameMode = 0;
            // MonoGame shuts its sound down with a game, and only a fresh process would start it
            // again; this puts it back to "not started" so each test's game starts it.
            var state = typeof(SoundEffect).GetField("_systemState", BindingFlags.NonPublic | BindingFlags.Static);
            state.SetValue(null, Enum.ToObject(state.FieldType, 0));
            Game = new Game1();
            Game.IsFixedTimeStep = false;
            Game.InactiveSleepTime = TimeSpan.Zero;
            Get<GraphicsDeviceManager>("graphics").SynchronizeWithVerticalRetrace = false;
        }

        /// <summary>The lines of save_data.csv.</summary>
        public static string[] SaveLines() => File.ReadAllLines("save_data.csv", System.Text.Encoding.GetEncoding("Shift_JIS"));

        /// <summary>The 40 records of a fresh save_data.csv: 20 best times of 9999, 20 coin scores of 0.</summary>
        public static int[] FreshRecords() => Enumerable.Repeat(9999, 20).Concat(Enumerable.Repeat(0, 20)).ToArray();

        /// <summary>A save_data.csv text of the records and a hash line.</summary>
        public static string SaveFile(int[] records, int hash) => string.Join("\n", records) + "\n" + hash + "\n";

        /// <summary>How many cells of the map hold a tile.</summary>
        public static int Count(int tile) => Stage.MAP_DATA.Cast<int>().Count(v => v == tile);

        /// <summary>Game1's own instance of a part, such as "STAGE" or "TIMER".</summary>
        public T Get<T>(string field) => (T)typeof(Game1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game);

        /// <summary>A private field of one of the game's parts.</summary>
        public static T Field<T>(object part, string field) => (T)part.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(part);

        /// <summary>A pixel of the screen; after the buffers swap it shows the frame before the last drawn.</summary>
        public Color Pixel(int x, int y)
        {
            var px = new Color[1];
            Game.GraphicsDevice.GetBackBufferData(new Rectangle(x, y, 1, 1), px, 0, 1);
            return px[0];
        }

        /// <summary>
        /// Drawing a frame in software is slow, so frames are drawn only when a test looks at the
        /// screen, and in the swap (555 to 557), which moves on in Actmain's drawing.
        /// </summary>
        public bool Draw;

        public void Frame(params Keys[] held)
        {
            keyboard.Clear();
            keyboard.AddRange(held);
            if (!Draw && Game1.mainstep != 554 && Game1.mainstep != 555 && Game1.mainstep != 556 && Game1.mainstep != 557) Game.SuppressDraw();
            Game.RunOneFrame();
        }

        public void Frames(int n, params Keys[] held)
        {
            for (int i = 0; i < n; i++) Frame(held);
        }

        /// <summary>One frame with the keys down, then one with them up: a single press.</summary>
        public void Press(params Keys[] keys)
        {
            Frame(keys);
            Frame();
        }

        /// <summary>Runs frames (keys held) until mainstep is the given state; fails after max.</summary>
        public void Until(int mainstep, int max = 600, params Keys[] held)
        {
            for (int i = 0; i < max && Game1.mainstep != mainstep; i++) Frame(held);
            Assert.Equal(mainstep, Game1.mainstep);
        }

        /// <summary>
        /// Plays a key script: tokens of held keys (R, L, Z) and a frame count, "W" for none, such as
        /// "R30 RZ R10 W5". Returns at the end of the script or as soon as the stage is cleared.
        /// </summary>
        public void Play(string script)
        {
            foreach (string token in script.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                var held = new List<Keys>();
                int i = 0;
                for (; i < token.Length && char.IsLetter(token[i]); i++)
                {
                    if (token[i] == 'R') held.Add(Keys.Right);
                    if (token[i] == 'L') held.Add(Keys.Left);
                    if (token[i] == 'Z') held.Add(Keys.Z);
                }
                int n = i < token.Length ? int.Parse(token.Substring(i)) : 1;
                for (int f = 0; f < n; f++)
                {
                    // Z counts only on the frame it goes down, so a held Z jumps once.
                    Frame(held.ToArray());
                    if (Game1.mainstep == 60 || Game1.mainstep == 6) return;
                }
            }
        }

        /// <summary>From the game's start through the title to the stage select (state 3).</summary>
        public void ToStageSelect()
        {
            Until(21);
            Frame(Keys.Enter);
            Until(3);
        }

        /// <summary>From the game's start to play (state 5) on a stage, through the stage select.</summary>
        public void StartStage(int stage, int mode = 0)
        {
            ToStageSelect();
            if (mode == 1) Press(Keys.Space);
            for (int i = 1; i < stage; i++) Press(Keys.Right);
            Frame(Keys.Enter);
            ToPlay();
        }

        /// <summary>Runs on to play (state 5); a guide page (state 41) is closed with Enter.</summary>
        public void ToPlay()
        {
            for (int i = 0; i < 600 && Game1.mainstep != 5; i++)
            {
                if (Game1.mainstep == 41) Press(Keys.Enter); else Frame();
            }
            Assert.Equal(5, Game1.mainstep);
        }

        public void Dispose()
        {
            keyboard.Clear();
            Game.Dispose();
            Directory.SetCurrentDirectory(home);
            Directory.Delete(Dir, true);
        }
    }
}

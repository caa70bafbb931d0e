/*
 * Drives the stage editor from the title as a player would. It paints cells with number-key
 * brushes and mouse clicks, sets both heroes' starts with right clicks, and saves with Space. It
 * then checks that asr.txt holds the start positions and a stageData line that Stage.mapLoadSet
 * rebuilds into the painted map. Next it test-plays the map twice, once to a clear and once ended
 * with Enter, and checks that both times the editor (state 1000) comes back with the same map.
 * Last, A+L must empty the map to match the "0*630" room.
 */
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Solronor.Tests
{
    /// <summary>The stage editor, opened with X on the title.</summary>
    public class EditorTests
    {
        [Fact]
        public void EditorPaintsSavesTestPlaysAndComesBackToThePaintedMap()
        {
            using var run = new GameRun();
            run.Until(21);
            run.Frame(Keys.X);
            run.Until(1000);
            var edit = run.Get<EditMord>("EDITMORD");
            var light = run.Get<player>("PLAYER");
            var dark = run.Get<player2>("PLAYER2");
            // The mouse is the editor's own MouseInput, as MouseInput.update leaves it.
            void Click(KeyInput brush, int cellX, int cellY, int held = 1)
            {
                // Each cell is 32 pixels, so adding 5 puts the click inside cell (cellX, cellY).
                edit.upDate(light, dark, brush, new MouseInput { leftClick = held, X = cellX * 32 + 5, Y = cellY * 32 + 5 });
            }
            Click(new KeyInput { N7 = 1 }, 3, 22);   // a red key where the light hero lands
            Click(new KeyInput { N9 = 1 }, 3, 19);   // the light goal
            Click(new KeyInput { N9 = 1 }, 18, 19);
            Click(new KeyInput(), 18, 19, 2);        // held: stays the light goal
            Click(new KeyInput(), 18, 19);           // a fresh click: the dark goal
            Click(new KeyInput { N1 = 1 }, 25, 22);
            // The four cells are compared in the order they were painted above.
            Assert.Equal(new[] { 42, 151, 161, 1 }, new[] { Stage.MAP_DATA[22, 3], Stage.MAP_DATA[19, 3], Stage.MAP_DATA[19, 18], Stage.MAP_DATA[22, 25] });
            // The right clicks' pixel positions become the heroes' saved starts, checked on the
            // asr.txt line and again when play begins.
            edit.upDate(light, dark, new KeyInput(), new MouseInput { RightClick = 1, X = 100, Y = 700 });
            edit.upDate(light, dark, new KeyInput(), new MouseInput { RightClick = 1, X = 600, Y = 700 });
            // The map is copied here because later steps change MAP_DATA and the copy is what the
            // rebuilt map must equal.
            var painted = (int[,])Stage.MAP_DATA.Clone();

            edit.upDate(light, dark, new KeyInput { SPACE = 1 }, new MouseInput());
            string[] asr = File.ReadAllLines("asr.txt", Encoding.GetEncoding("Shift_JIS"));
            Assert.Equal("PLAYER.PlX = 100; PLAYER.PlY = 700; PLAYER2.PlX = 600; PLAYER2.PlY = 700; break;", asr[1]);
            // The first line of asr.txt is "stageData = ...;". A zeroed grid makes sure the
            // equality below comes only from mapLoadSet.
            Stage.stageData = Regex.Match(asr[0], "^stageData = (.*);$").Groups[1].Value;
            Stage.MAP_DATA = new int[Define.CHIP_Y, Define.CHIP_X];
            run.Get<Stage>("STAGE").mapLoadSet();
            Assert.Equal(painted, Stage.MAP_DATA);

            run.Frame(Keys.Enter);
            run.ToPlay();
            // The test play starts the heroes exactly at the right-click positions.
            Assert.Equal((100f, 700f, 600f, 700f), (light.PlX, light.PlY, dark.PlX, dark.PlY));
            run.Frames(20);
            // The light hero lands on the red key at (3, 22) within 20 frames and takes it.
            Assert.Equal(mapNomber.SPACE, Stage.MAP_DATA[22, 3]); // the key is taken
            run.Play("Z W40");                                     // both goals: cleared
            run.Until(1000);
            Assert.Equal(painted, Stage.MAP_DATA);

            run.Frame(Keys.Enter);
            run.ToPlay();
            run.Frames(20);
            run.Frame(Keys.Enter);                                 // Enter ends the test play
            run.Until(1000);
            Assert.Equal(painted, Stage.MAP_DATA);

            // A and L held together reset the editor's map.
            edit.upDate(light, dark, new KeyInput { A = 1, L = 1 }, new MouseInput());
            var emptied = (int[,])Stage.MAP_DATA.Clone();
            Stage.stageData = "0*630";                             // the empty room
            run.Get<Stage>("STAGE").mapLoadSet();
            Assert.Equal(Stage.MAP_DATA, emptied);
        }
    }
}

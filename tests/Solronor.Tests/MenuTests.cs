/*
 * Checks the menus through key presses on a running game. The title prompt blinks and Z fades to
 * the stage select. The stage select cursor wraps, and the map preview and coin mode follow it. A
 * stage's guide page shows before it is first played but not on a retry. The pause menu pauses the
 * music, pages the guides in a loop, and resumes, retries or quits. Each test gets a fresh
 * GameRun, and some start from a prepared save_data.csv.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Solronor.Tests
{
    /// <summary>The title, the stage select, the guide pages and the pause menu.</summary>
    public class MenuTests
    {
        [Fact]
        public void TitlePromptBlinksAndZFadesToTheStageSelect()
        {
            using var run = new GameRun { Draw = true };
            run.Until(21);
            var shown = new HashSet<bool>();
            // 121 frames at a pixel of the prompt must see it both white and not white, so the
            // prompt blinks.
            for (int i = 0; i < 121; i++)
            {
                run.Frame();
                shown.Add(run.Pixel(400, 560) == Color.White);
            }
            Assert.Equal(2, shown.Count);
            run.Frame(Keys.Z);
            run.Until(3);
            // The fade is fully undone by the time the stage select is reached.
            Assert.Equal(0, run.Get<BlackOut>("BLACKOUT").blackLevel);
        }

        [Fact]
        public void StageSelectCursorWrapsThePreviewFollowsAndSpaceTogglesTheMode()
        {
            int[] records = GameRun.FreshRecords();
            records[10] = 1234; // stage 11's best time, 123.4 s
            // The check line comes from the records. Nineteen times 9999 plus 1234 is 191215;
            // halved with integer division that is 95607, times 3 is 286821, and plus 43 gives
            // 286864.
            using var run = new GameRun(GameRun.SaveFile(records, records.Sum() / 2 * 3 + 43));
            run.ToStageSelect();
            var choose = run.Get<StageChoose>("STAGECHOOSE");
            // From 1, Left wraps to 20; Up and Down move by 10 and wrap (20 to 10, 10 to 20, 1 to
            // 11); Right from 20 wraps to 1.
            foreach (var (key, cursor) in new[] { (Keys.Left, 20), (Keys.Up, 10), (Keys.Down, 20), (Keys.Right, 1), (Keys.Down, 11) })
            {
                run.Press(key);
                Assert.Equal(cursor, choose.cursor);
            }
            // The preview map is already stage 11's, so the grid follows the cursor.
            Assert.Equal(mapNomber.HAGURUMA_RIGHT, Stage.MAP_DATA[11, 5]); // stage 11's floor of gears
            Assert.Equal(4, run.Get<BackDraw>("BACKDRAW").haikeiNomber);
            // Four private fields of StageChoose, read by name.
            Assert.Equal(new[] { 1, 2, 3, 4 }, new[] { "a", "b", "c", "d" }.Select(f => GameRun.Field<int>(choose, f)));
            // The preview holds no coins out of coin mode; Space switches to mode 1 and the same
            // stage shows 2 coins, and a second Space removes them again.
            Assert.Equal(0, GameRun.Count(mapNomber.COIN));
            run.Press(Keys.Space);
            Assert.Equal(1, Game1.gameMode);
            Assert.Equal(2, GameRun.Count(mapNomber.COIN));
            run.Press(Keys.Space);
            Assert.Equal(0, Game1.gameMode);
            Assert.Equal(0, GameRun.Count(mapNomber.COIN));
            // Escape leaves the stage select for the title (state 21).
            run.Press(Keys.Escape);
            run.Until(21);
        }

        [Fact]
        public void GuidePagePlaysBeforeItsStageTheFirstTimeOnly()
        {
            using var run = new GameRun();
            run.ToStageSelect();
            run.Frame(Keys.Enter);
            // The first Enter on stage 1 opens its guide (state 41) instead of play.
            run.Until(41);
            var move = run.Get<TuatMove>("TUATMOVE");
            Assert.Equal(1, move.guideNo);
            var steps = new HashSet<int>();
            for (int i = 0; i < 400; i++)
            {
                run.Frame();
                steps.Add(move.guidestep);
            }
            Assert.Equal(41, Game1.mainstep);
            // Over 400 frames the guide stays open and guidestep takes more than three values, so
            // it plays on until closed.
            Assert.True(steps.Count > 3);
            run.ToPlay();
            run.Press(Keys.R);
            // After R, play comes back without passing through state 41, so the guide doesn't show
            // a second time.
            for (int i = 0; i < 300 && Game1.mainstep != 5; i++)
            {
                run.Frame();
                Assert.NotEqual(41, Game1.mainstep);
            }
            int[] withGuide = { 1, 2, 3, 4, 6, 7, 8, 9, 13, 16 };
            var tuatrial = new Tuatrial();
            for (int stage = 1; stage <= 20; stage++)
            {
                // A fresh Tuatrial returns true from guideLoad only for the stages in withGuide.
                Assert.Equal(withGuide.Contains(stage), tuatrial.guideLoad(null, new Pause(), stage, move));
            }
        }

        [Fact]
        public void PauseMenuResumesRetriesQuitsAndPagesThroughTheGuides()
        {
            using var run = new GameRun();
            run.StartStage(1);
            var bgm = run.Get<Bgm>("BGM");
            var pause = run.Get<Pause>("PAUSE");
            var move = run.Get<TuatMove>("TUATMOVE");
            var light = run.Get<player>("PLAYER");
            run.Frame();
            run.Press(Keys.Escape);
            run.Until(52);
            // Escape opens the pause menu (state 52) and pauses the first song.
            Assert.Equal(SoundState.Paused, bgm.songData[0].State);
            for (int page = 2; page <= 11; page++)
            {
                run.Press(Keys.Right);
                // Right pages through 10 guides in a loop: page 11 gives guideNo 1.
                Assert.Equal((page - 1) % 10 + 1, move.guideNo);
                run.Frames(300);
            }
            run.Press(Keys.Left);
            // Left from guide 1 wraps back to 10.
            Assert.Equal(10, pause.guidedraw);
            run.Press(Keys.Up);
            // The pause choices wrap: Up from 0 gives 2 and Down from 2 gives 0.
            Assert.Equal(2, pause.pauseSentaku);
            run.Press(Keys.Down);
            Assert.Equal(0, pause.pauseSentaku);
            run.Press(Keys.Enter);
            run.Until(5);
            // Choice 0 resumes play and the song plays again.
            Assert.Equal(SoundState.Playing, bgm.songData[0].State);
            run.Press(Keys.Escape);
            run.Until(52);
            // X also leaves the pause menu for play.
            run.Press(Keys.X);
            run.Until(5);
            run.Frames(20, Keys.Right);
            run.Press(Keys.Escape);
            run.Until(52);
            run.Press(Keys.Down);
            run.Press(Keys.Enter);
            run.ToPlay();
            // Choice 1 restarts the stage, so the light hero is back at x 80 after walking right.
            Assert.Equal(80, light.PlX);
            run.Press(Keys.Escape);
            run.Until(52);
            run.Press(Keys.Down);
            run.Press(Keys.Down);
            // Choice 2 quits to the stage select (state 3).
            run.Press(Keys.Enter);
            run.Until(3);
        }
    }
}

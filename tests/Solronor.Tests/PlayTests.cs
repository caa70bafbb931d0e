/*
 * Drives a whole game through GameRun by feeding key scripts frame by frame, then reads the
 * objects it fetches by name, such as the timer, the stage chooser and the clear screen. Clears
 * holds one key script per stage. Tests that clear a stage play its script and call Until(6)
 * before reading the records the clear wrote. Times are compared in tenths of a second, timeSec *
 * 10 + timeSyousu, and the save file is read back line by line through GameRun.SaveLines.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Solronor.Tests
{
    /// <summary>Play, retry, the clear screen and its records, coin mode, music and sounds.</summary>
    public class PlayTests
    {
        /// <summary>The keys that clear each stage from its start, as the README lists them.</summary>
        static readonly string[] Clears =
        {
            "R40 RZ R84 W2 Z W40",
            "R120 Z W40",
            "R140 Z W40",
            "R140 Z W40",
            "R190 Z W40",
            "R200 W Z W40",
            "R400 Z W40",
            "R20 Z W200 R150 Z W40",
            "R200 LZ L4 W40 RZ R90 Z W40",
            "R42 RZ R166 W Z W40",
            "R140 W250 Z W40",
            "R37 Z W150 R150 Z W40",
            "R80 Z W60 Z W60 Z W60 RZ R150 L8 Z W40",
            "R80 Z W60 Z W60 Z W60 Z W60 L18 RZ R300 Z W40",
            "R210 W Z W40",
            "R150 Z W40",
            "R16 Z W150 R60 Z W40",
            "R300 Z W40",
            "R70 Z W60 Z W60 Z W60 L14 RZ R200 Z W40",
            "R300 Z W60 Z W60 Z W60 L18 RZ R150 L48 Z W150 R60 Z W40",
        };

        /// <summary>
        /// Each pass checks that the chooser's cursor names the stage about to be played, clears it
        /// with its script, and confirms mainstep 60 and a positive time. It then presses Enter on
        /// the clear screen, so the next pass finds the cursor one higher.
        /// </summary>
        [Fact]
        public void EveryStageIsClearedWithItsKeysAndNextStageLeadsOn()
        {
            using var run = new GameRun();
            run.StartStage(1);
            var choose = run.Get<StageChoose>("STAGECHOOSE");
            var timer = run.Get<timer>("TIMER");
            for (int stage = 1; stage <= 20; stage++)
            {
                Assert.Equal(stage, choose.cursor);
                run.Play(Clears[stage - 1]);
                Assert.Equal(60, Game1.mainstep);
                // The clock counts tenths, so 8 seconds and 5 tenths reads as 85; a clear at zero
                // would mean the clock never ran.
                Assert.True(timer.timeSec * 10 + timer.timeSyousu > 0);
                run.Until(6);
                run.Frames(12);
                run.Press(Keys.Enter);
                run.ToPlay();
            }
            Assert.Equal(20, choose.cursor); // the last stage is played again
        }

        [Fact]
        public void AWallStopsTheHeroFlushAgainstItOnEitherSide()
        {
            using var run = new GameRun();
            run.StartStage(2); // a wall at column 14 stands in the light hero's way only
            var light = run.Get<player>("PLAYER");
            run.Frames(80, Keys.Right);
            // Tiles are 32 pixels wide and the hero's half-width is 13, so the wall at column 14
            // starts at pixel 448 and PlX stops at 434.
            Assert.Equal(14 * 32 - 1, light.PlX + 13); // its right edge on the last pixel before the wall
            Assert.True(run.Get<player2>("PLAYER2").PlX > 14 * 32);
            // Going left stops against the border column 0, whose last pixel is 31, so PlX ends at
            // 45.
            run.Frames(80, Keys.Left);
            Assert.Equal(32, light.PlX - 13); // its left edge on the first pixel after the border
        }

        [Fact]
        public void RRestartsTheStageItsMapAndItsClock()
        {
            using var run = new GameRun();
            run.StartStage(4);
            var light = run.Get<player>("PLAYER");
            var timer = run.Get<timer>("TIMER");
            run.Frames(30, Keys.Right);
            // Thirty frames of walking right take the stage's one red key out of the map, and R
            // must put it back.
            Assert.Equal(0, GameRun.Count(mapNomber.KEY_RED));
            run.Press(Keys.R);
            run.ToPlay();
            Assert.Equal(1, GameRun.Count(mapNomber.KEY_RED));
            // The restart sets the hero back to x 80 and the clock back to zero.
            Assert.Equal(80, light.PlX);
            Assert.Equal(0, timer.timeSec * 10 + timer.timeSyousu);
        }

        [Fact]
        public void ClearScreenKeepsTheBestTimeAndOffersRetryAndStageSelect()
        {
            using var run = new GameRun();
            run.StartStage(1);
            var clear = run.Get<Clear>("CLEAR");
            var timer = run.Get<timer>("TIMER");
            run.Play(Clears[0]);
            run.Until(6);
            int best = timer.timeSec * 10 + timer.timeSyousu;
            Assert.True(clear.hiscoreFlag);
            Assert.Equal(best.ToString(), GameRun.SaveLines()[0]);
            run.Frames(12);
            // Down moves to choice 1, and Enter on it replays the same stage.
            run.Press(Keys.Down);
            Assert.Equal(1, clear.sentakushi);
            run.Press(Keys.Enter);
            run.ToPlay();
            run.Play("W30 " + Clears[0]);
            run.Until(6);
            Assert.False(clear.hiscoreFlag);
            Assert.Equal(best.ToString(), GameRun.SaveLines()[0]);
            run.Frames(12);
            // Up moves to choice 2, and Enter on it leads back to stage select with the cursor
            // still on stage 1.
            run.Press(Keys.Up);
            Assert.Equal(2, clear.sentakushi);
            run.Press(Keys.Enter);
            run.Until(3);
            Assert.Equal(1, run.Get<StageChoose>("STAGECHOOSE").cursor);
        }

        [Fact]
        public void CoinModeCountsTheCoinsTakenAndSavesAHigherScore()
        {
            using var run = new GameRun();
            run.StartStage(1, mode: 1);
            run.Draw = true;
            run.Frames(2); // the screen read is the frame before the last
            run.Draw = false;
            Assert.Equal(new Color(255, 215, 0), run.Pixel(770, 24)); // the coin counter
            var timer = run.Get<timer>("TIMER");
            var clear = run.Get<Clear>("CLEAR");
            // coins counts the coin cells in the map before play; the clear route takes two of
            // them out of the map.
            int coins = GameRun.Count(mapNomber.COIN);
            run.Play(Clears[0]);
            Assert.Equal(2, timer.coin);
            Assert.Equal(coins - 2, GameRun.Count(mapNomber.COIN));
            run.Until(6);
            int time = timer.timeSec * 10 + timer.timeSyousu;
            // The coin score is 10000 minus 10 per tenth plus 50 per coin: a time of 85 with two
            // coins gives 10000 - 850 + 100 = 9250.
            Assert.Equal(10000 - time * 10 + 2 * 50, clear.coinMordScore);
            Assert.True(clear.hiscoreFlag);
            Assert.Equal(clear.coinMordScore.ToString(), GameRun.SaveLines()[20]);
            Assert.Equal("9999", GameRun.SaveLines()[0]);
        }

        [Fact]
        public void MusicFollowsTheStageGroupsAndSoundsPlay()
        {
            using var run = new GameRun();
            run.StartStage(1, mode: 1);
            var bgm = run.Get<Bgm>("BGM");
            var se = run.Get<Se>("SE");
            var content = run.Game.Content;
            // song[1] is the second music layer; on stage 1 it is bgm1_2 at volume 0, silent while
            // the first layer plays.
            Assert.Same(content.Load<SoundEffect>("bgm1_2"), bgm.song[1]);
            Assert.Equal(0f, bgm.songData[1].Volume);
            run.Play("R40 RZ R10"); // both heroes jump, and a coin is taken
            Assert.Equal(SoundState.Playing, bgm.songData[0].State);
            // The jumps and the coin pickup fill sound slots 0, 1 and 5.
            Assert.NotNull(se.SeData[0]);
            Assert.NotNull(se.SeData[1]);
            Assert.NotNull(se.SeData[5]);
            var next = run.Get<NextStage>("NEXTSTAGE");
            var choose = run.Get<StageChoose>("STAGECHOOSE");
            // Maps the stage reached to the second layer's expected track and volume, and stages
            // missing from it are not checked. Within a group the layer rises through 0.5, 0.8 and
            // 1, and stages 10 and 16 open new tracks at volume 0.
            var layer = new System.Collections.Generic.Dictionary<int, (string, float)>
            {
                [4] = ("bgm1_2", 0.5f), [5] = ("bgm1_2", 0.8f), [6] = ("bgm1_2", 1f), [10] = ("bgm2_2", 0f),
                [12] = ("bgm2_2", 0.5f), [13] = ("bgm2_2", 0.8f), [14] = ("bgm2_2", 1f), [16] = ("bgm3_1", 0f),
            };
            for (int stage = 3; stage < 16; stage++)
            {
                // The cursor is set directly and NextStage.update is called once, so each stage
                // change is checked without playing the stage; update must move the cursor up by
                // one.
                choose.cursor = stage;
                next.update(choose, run.Get<Clear>("CLEAR"), bgm, content);
                Assert.Equal(stage + 1, choose.cursor);
                if (layer.TryGetValue(stage + 1, out var expected))
                {
                    Assert.Same(content.Load<SoundEffect>(expected.Item1), bgm.song[1]);
                    Assert.Equal(expected.Item2, bgm.songData[1].Volume);
                }
            }
        }
    }
}

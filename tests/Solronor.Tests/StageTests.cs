/*
 * Runs single map pieces through the calls a play frame makes: Actmain.update for the light hero,
 * then Stage.rakkaBox for falling pieces. These run on an empty room that the constructor loads in
 * place of the stage. Each test writes cells into the static Stage.MAP_DATA, indexed [row, column]
 * with 32-pixel tiles, and steps frames until the pieces come to rest.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Solronor.Tests
{
    /// <summary>The pieces that move in the map, run through Actmain and Stage as a play frame runs them.</summary>
    public class StageTests : IDisposable
    {
        readonly GameRun run = new GameRun();
        readonly Stage stage;
        readonly player light;

        public StageTests()
        {
            // The run is advanced to 21 so the named objects exist before the map is replaced.
            run.Until(21);
            stage = run.Get<Stage>("STAGE");
            light = run.Get<player>("PLAYER");
            Stage.stageData = "0*630"; // the editor's empty room
            stage.mapLoadSet();
        }

        public void Dispose() => run.Dispose();

        /// <summary>One play frame of the light hero with keys, then the map's pieces.</summary>
        void Frame(KeyInput keys)
        {
            run.Get<Actmain>("ACTMAIN").update(light, keys, stage, run.Get<SwitchButton>("SWITCHBUTTON"), run.Get<Se>("SE"), 0);
            stage.rakkaBox(run.Get<Se>("SE"));
        }

        [Fact]
        public void BambooWithNothingUnderItFallsAndSettlesOnWhatStopsIt()
        {
            Stage.MAP_DATA[5, 10] = Stage.MAP_DATA[6, 10] = mapNomber.TAKE;
            Stage.MAP_DATA[20, 10] = mapNomber.NORMAL_BOX;
            stage.rakkaBox(run.Get<Se>("SE"));
            // One rakkaBox call lifts both bamboo cells out of the map as falling pieces, counted
            // in kibakocnt, and leaves their cells empty.
            Assert.Equal(2, stage.kibakocnt);
            Assert.Equal(mapNomber.SPACE, Stage.MAP_DATA[5, 10]);
            for (int i = 0; i < 60; i++) stage.rakkaBox(run.Get<Se>("SE"));
            Assert.Equal(0, stage.kibakocnt);
            // The bamboo, code 31, lands in rows 18 and 19 on the box, code 1, at row 20, with row
            // 17 left empty.
            Assert.Equal(new[] { 0, 31, 31, 1 }, new[] { 17, 18, 19, 20 }.Select(y => Stage.MAP_DATA[y, 10]));
        }

        [Fact]
        public void AHeadOnTheAxeCutsTheBambooBesideItAndWhatStoodOnItFalls()
        {
            for (int y = 15; y <= 22; y++) Stage.MAP_DATA[y, 10] = mapNomber.TAKE;
            Stage.MAP_DATA[18, 9] = mapNomber.ONO;
            // The hero stands centred in column 9, the axe's column, beside the bamboo in column
            // 10.
            light.PlX = 9 * 32 + 16;
            light.PlY = 716;
            Frame(new KeyInput { Z = 1 });
            for (int i = 0; i < 60; i++) Frame(new KeyInput());
            Assert.False(stage.onoFlag);
            // Seven bamboo cells remain, shifted down to rows 16 to 22, so one cell was cut and
            // those above it dropped a row.
            Assert.Equal(new[] { 0, 31, 31, 31, 31, 31, 31, 31 }, new[] { 15, 16, 17, 18, 19, 20, 21, 22 }.Select(y => Stage.MAP_DATA[y, 10]));
        }

        [Fact]
        public void AFiredSpringShowsPressedThenComesBack()
        {
            Stage.MAP_DATA[22, 10] = mapNomber.SPRING_TATE;
            light.PlX = 10 * 32 + 16;
            // The hero starts above the spring and falls onto it; the loop ends when the cell
            // changes, or after 60 frames at most.
            light.PlY = 600;
            int i = 0;
            while (Stage.MAP_DATA[22, 10] == mapNomber.SPRING_TATE && i++ < 60) Frame(new KeyInput());
            Assert.Equal(102, Stage.MAP_DATA[22, 10]);
            // A DownSp below -14 shows the spring threw the hero upward.
            Assert.True(light.DownSp < -14f);
            for (i = 0; i < 10; i++) Frame(new KeyInput());
            Assert.Equal(mapNomber.SPRING_TATE, Stage.MAP_DATA[22, 10]);
        }
    }
}

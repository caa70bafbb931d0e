/*
 * Starts the game with no records, or with a file built by GameRun.SaveFile, and checks the save
 * data once the run reaches 21. The file holds 20 best times, then 20 coin scores, then a hash:
 * the sum of the records, halved, tripled and plus 43.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace Solronor.Tests
{
    /// <summary>The start: state 1 reads save_data.csv (or writes it) and goes on to the title.</summary>
    public class StartTests
    {
        [Fact]
        public void FirstStartWritesFreshRecordsAndShowsTheTitle()
        {
            using var run = new GameRun();
            run.Until(21);
            string[] lines = GameRun.SaveLines();
            Assert.All(lines.Take(20), l => Assert.Equal("9999", l));
            Assert.All(lines.Skip(20).Take(20), l => Assert.Equal("0", l));
            // The default hash: 20 × 9999 = 199980, halved 99990, tripled 299970, plus 43 gives
            // 300013.
            Assert.Equal("300013", lines[40]);
        }

        [Fact]
        public void SavedRecordsAreReadAtStart()
        {
            int[] values = GameRun.FreshRecords();
            values[2] = 123;   // stage 3's best time, 12.3 s
            values[21] = 9870; // stage 2's coin score
            string file = GameRun.SaveFile(values, values.Sum() / 2 * 3 + 43);
            using var run = new GameRun(file);
            run.Until(21);
            var save = run.Get<SaveData>("SAVEDATA");
            // hiscore and coinScore are indexed by stage from 1, so value 2 lands in hiscore[3]
            // and value 21 in coinScore[2].
            Assert.Equal(123, save.hiscore[3]);
            Assert.Equal(9870, save.coinScore[2]);
            Assert.Equal(file, File.ReadAllText("save_data.csv"));
        }

        [Fact]
        public void RecordsWithAWrongHashAreReplacedByTheDefaults()
        {
            int[] values = GameRun.FreshRecords();
            values[0] = 1;
            using var run = new GameRun(GameRun.SaveFile(values, 300013));
            run.Until(21);
            Assert.Equal(9999, run.Get<SaveData>("SAVEDATA").hiscore[1]);
            Assert.Equal("9999", GameRun.SaveLines()[0]);
        }
    }
}

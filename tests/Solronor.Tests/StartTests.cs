using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Solronor.Tests
{
    /// <summary>The start: state 1 reads save_data.csv (or writes it) and goes on to the title.</summary>
    public class StartTests
    {
        static string[] Lines() => File.ReadAllLines("save_data.csv", Encoding.GetEncoding("Shift_JIS"));

        static string SaveFile(int[] values, int hash) => string.Join("\n", values) + "\n" + hash + "\n";

        [Fact]
        public void FirstStartWritesFreshRecordsAndShowsTheTitle()
        {
            using var run = new GameRun();
            run.Until(21);
            string[] lines = Lines();
            Assert.All(lines.Take(20), l => Assert.Equal("9999", l));
            Assert.All(lines.Skip(20).Take(20), l => Assert.Equal("0", l));
            Assert.Equal("300013", lines[40]);
        }

        [Fact]
        public void SavedRecordsAreReadAtStart()
        {
            int[] values = Enumerable.Repeat(9999, 20).Concat(Enumerable.Repeat(0, 20)).ToArray();
            values[2] = 123;   // stage 3's best time, 12.3 s
            values[21] = 9870; // stage 2's coin score
            string file = SaveFile(values, values.Sum() / 2 * 3 + 43);
            using var run = new GameRun(file);
            run.Until(21);
            var save = run.Get<SaveData>("SAVEDATA");
            Assert.Equal(123, save.hiscore[3]);
            Assert.Equal(9870, save.coinScore[2]);
            Assert.Equal(file, File.ReadAllText("save_data.csv"));
        }

        [Fact]
        public void RecordsWithAWrongHashAreReplacedByTheDefaults()
        {
            int[] values = Enumerable.Repeat(9999, 20).Concat(Enumerable.Repeat(0, 20)).ToArray();
            values[0] = 1;
            using var run = new GameRun(SaveFile(values, 300013));
            run.Until(21);
            Assert.Equal(9999, run.Get<SaveData>("SAVEDATA").hiscore[1]);
            Assert.Equal("9999", Lines()[0]);
        }
    }
}

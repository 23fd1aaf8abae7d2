/*
 * Tests that JobsList files round-trip. Saved jobs must load back field by field, and a file
 * missing some elements must leave the JobItem defaults, which the test expects to be Dimension
 * "Height" and Mask "%F-%W-%H.%E".
 */
using System.IO;
using Xunit;

namespace MultiResize {
    public class JobsListTests {
        [Fact]
        public void savedJobsLoadBack() {
            string file = Path.GetTempFileName();
            JobsList saved = new JobsList();
            saved.Jobs.Add(new JobItem("Width", 640, "%F-small.%E"));
            saved.Jobs.Add(new JobItem("Height", 1080, "%F-%H.%E"));
            saved.save(file);
            JobsList loaded = new JobsList();
            // A stale entry is added before loading, and the count must then be exactly 2, so load
            // has to replace the list rather than append to it.
            loaded.Jobs.Add(new JobItem("Width", 1, "old"));
            loaded.load(file);
            Assert.Equal(2, loaded.Jobs.Count);
            for (int i = 0; i < 2; i++) {
                Assert.Equal(saved.Jobs[i].Dimension, loaded.Jobs[i].Dimension);
                Assert.Equal(saved.Jobs[i].Size, loaded.Jobs[i].Size);
                Assert.Equal(saved.Jobs[i].Mask, loaded.Jobs[i].Mask);
            }
        }

        [Fact]
        public void missingFieldKeepsDefault() {
            string file = Path.GetTempFileName();
            // The XML holds only Size, so every other field must come from JobItem's defaults.
            File.WriteAllText(file, "<ArrayOfJobItem><JobItem><Size>320</Size></JobItem></ArrayOfJobItem>");
            JobsList list = new JobsList();
            list.load(file);
            Assert.Equal(320, list.Jobs[0].Size);
            Assert.Equal("Height", list.Jobs[0].Dimension);
            Assert.Equal("%F-%W-%H.%E", list.Jobs[0].Mask);
        }
    }
}

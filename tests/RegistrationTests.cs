/*
 * Tests the registration check, each one starting from an empty per-user registry key. They cover
 * first start, a wrong code, a short user name, and refusal of save and load while unregistered.
 */
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace MultiResize {
    public class RegistrationTests {
        const string key = @"Software\Examplesoft\MultiResize";

        /// <summary>
        /// Passing false makes DeleteSubKeyTree skip an absent key instead of throwing, so every
        /// test starts clean, even on the first run.
        /// </summary>
        public RegistrationTests() {
            Registry.CurrentUser.DeleteSubKeyTree(key, false);
        }

        [Fact]
        public void firstStartIsUnregisteredAndWritesPlaceholders() {
            Assert.False(Registration.validate());
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(key)) {
                Assert.Equal("unregistered", rk.GetValue("user"));
                Assert.Equal("unregistered", rk.GetValue("code"));
            }
        }

        [Fact]
        public void wrongCodeStaysUnregistered() {
            // The name is stored even though the code fails, so username returns it while Main
            // still exits with 1.
            Assert.Equal(1, Program.Main(new[] { "register", "Jane Doe", "ABCD-EFG" }));
            Assert.Equal("Jane Doe", Registration.username());
        }

        [Fact]
        public void shortNameDoesNotThrow() {
            Registration.register("Bob", "WRONG");
            Assert.False(Registration.validate());
        }

        [Fact]
        public void jobsAreRefusedWhileUnregistered() {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Assert.Equal(1, Program.Main(new[] { "save", file, "Width", "640", "%F-small.%E" }));
            Assert.Equal(1, Program.Main(new[] { "load", file }));
            // Main returns before reaching JobsList.save, so no file may exist afterwards.
            Assert.False(File.Exists(file));
        }
    }
}

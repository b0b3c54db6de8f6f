/*
 * Checks the PublicCode text helpers directly on small files in fresh folders. The checks cover
 * cleaning, stop-word removal, file reading, encoding detection and synonym replacement.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace Portal.Tests
{
    public class PublicCodeTests
    {
        static string[] Words(string text)
        {
            // Results are compared as words, so extra spaces left by cleaning do not matter.
            return text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void CleaningKeepsLinesApartAndRemovesEveryStopWord()
        {
            // Punctuation goes and both CRLF and LF become separators, so words on adjacent lines
            // never merge.
            Assert.Equal(new[] { "apple", "banana", "cherry" }, Words(PublicCode.NormalStr("apple,\r\nbanana!\ncherry.")));

            string dir = FormRunner.NewFolder();
            File.WriteAllText(Path.Combine(dir, "text.txt"), "banana the the the apple");
            File.WriteAllText(Path.Combine(dir, "stop.txt"), "the\r\n");
            // All three repeats of "the" are removed, not only the first.
            Assert.Equal(new[] { "banana", "apple" }, Words(PublicCode.DeleteWord(Path.Combine(dir, "text.txt"), Path.Combine(dir, "stop.txt"))));
        }

        [Fact]
        public void ReadTextFileDecodesResultFilesAsUtf8AndTakesShortNames()
        {
            string dir = FormRunner.NewFolder();
            File.WriteAllText(Path.Combine(dir, "x_Result.txt"), "Café", new UTF8Encoding(false));
            // The _Result.txt name makes the file decode as UTF-8 despite the "ASCII" argument,
            // and the text comes back lowercased.
            Assert.Equal("café", PublicCode.ReadTextFile(Path.Combine(dir, "x_Result.txt"), "ASCII"));

            File.WriteAllText(Path.Combine(dir, "s.txt"), "The");
            string before = Environment.CurrentDirectory;
            // The short name resolves against the current directory, which is restored in finally.
            Environment.CurrentDirectory = dir;
            try { Assert.Equal("the", PublicCode.ReadTextFile("s.txt", "ASCII")); }
            finally { Environment.CurrentDirectory = before; }
        }

        [Fact]
        public void GetTypeTakesTextEndingInsideACharacterAsNotUtf8()
        {
            string dir = FormRunner.NewFolder();
            // The last two bytes open a three-byte UTF-8 sequence that the file ends before
            // completing.
            File.WriteAllBytes(Path.Combine(dir, "cut.txt"), new byte[] { 0x61, 0x62, 0xE4, 0xB8 });
            Assert.Equal(Encoding.Default, PublicCode.GetType(Path.Combine(dir, "cut.txt")));
        }

        [Fact]
        public void RepSynWordStopsAtLineWithoutSpaceButKeepsEarlierReplacements()
        {
            string dir = FormRunner.NewFolder();
            File.WriteAllText(Path.Combine(dir, "text.txt"), "cars hotels");
            File.WriteAllText(Path.Combine(dir, "syn.txt"), "cars car\r\nbroken\r\nhotels hotel\r\n");
            // The line "broken" has no space, so processing stops there: cars has already become
            // car, while hotels stays.
            Assert.Equal(new[] { "car", "hotels" }, Words(PublicCode.RepSynWord(Path.Combine(dir, "text.txt"), Path.Combine(dir, "syn.txt"))));
        }
    }
}

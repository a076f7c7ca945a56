/*
 * Tests that a Dress written with WriteLine, which emits its "Name;Size" text form, reads back
 * through Dress.parse with the same name and size. Also tests that parse throws FormatException
 * for a line with no semicolon, a non-number after the last semicolon, or a fractional size.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace ManDressEvidence.Tests
{
    public class DressTests
    {
        [Fact]
        public void SavedCostumesAreOpenedAgain()
        {
            // GetTempFileName already creates the file, so the finally block deletes it even when
            // an assertion fails.
            String filename = Path.GetTempFileName();
            try
            {
                // jako MainWindow.SaveData
                using (StreamWriter writer = new StreamWriter(filename))
                {
                    writer.WriteLine(new Dress { Name = "Cert", Size = 180 });
                    writer.WriteLine(new Dress { Name = "Princezna", Size = 165 });
                    // The semicolon inside the name is written as is, so reading it back works
                    // only if parse splits at the last semicolon.
                    writer.WriteLine(new Dress { Name = "Kral;koruna", Size = 190 });
                }
                Assert.Equal(new[] { "Cert;180", "Princezna;165", "Kral;koruna;190" }, File.ReadAllLines(filename));

                // jako MainWindow.LoadData
                List<Dress> dresses = new List<Dress>();
                using (StreamReader reader = new StreamReader(filename))
                {
                    String line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        dresses.Add(Dress.parse(line));
                    }
                }
                Assert.Equal(3, dresses.Count);
                Assert.Equal("Cert", dresses[0].Name);
                // The u suffix gives the expected values an unsigned type to compare against Size.
                Assert.Equal(180u, dresses[0].Size);
                Assert.Equal("Princezna", dresses[1].Name);
                Assert.Equal(165u, dresses[1].Size);
                Assert.Equal("Kral;koruna", dresses[2].Name);
                Assert.Equal(190u, dresses[2].Size);
            }
            finally
            {
                File.Delete(filename);
            }
        }

        [Fact]
        public void MalformedLineIsRejected()
        {
            Assert.Throws<FormatException>(() => Dress.parse("Cert 180"));
            // The text after the last semicolon is not a number, so this line fails even though
            // the three-part line above parses.
            Assert.Throws<FormatException>(() => Dress.parse("Cert;180;rohy"));
        }

        [Fact]
        public void HeightMustBeWholeNumber()
        {
            Assert.Throws<FormatException>(() => Dress.parse("Cert;1.5"));
        }
    }
}

/*
 * Holds one costume record and turns it into, and back from, a single text line of the form
 * name;size.
 */
using System;

namespace ManDressEvidence
{
    public class Dress
    {
        public String Name { get; set; }            //jmeno kostymu
        public UInt32 Size { get; set; }            //vyska kostymu

        public override string ToString()
        {
            return String.Format("{0};{1}", Name, Size);
        }

        public static Dress parse(String line)
        {
            Dress d = new Dress();
            String[] items = line.Split(';');
            if (items.Length < 2)
            {
                throw new System.FormatException("Invalid input line format.");
            }
            // Everything before the last semicolon is the name, so "a;b;7" gives name "a;b" and
            // size 7.
            d.Name = String.Join(";", items, 0, items.Length - 1);
            d.Size = UInt32.Parse(items[items.Length - 1]);

            return d;
        }
    }
}

/*
 * Answers, for one material, which bodies list it and with what estimated share, from a fixed
 * in-memory table keyed by body name. PerMateriale reads the whole table on every call and copies
 * matches into a fresh list, so callers may sort or change the result without affecting the data.
 * A material can appear under many bodies, often with identical values.
 */
using System;
using System.Collections.Generic;

namespace NexusTradeManager
{
    // Percentuali di spawn stimate dalla community (NON dati di gioco, NON accurate).
    // Coprono materiali dove mining.json non basta da solo a dire dove convenga minare.
    internal static class MiningPercentualiComunita
    {
        public const string Disclaimer =
            "Stima non ufficiale (non dati di gioco) - fonte: community";

        // Su quali corpi spawna $materiale, con la % associata, ordinato dalla piu' alta
        // alla piu' bassa (la stessa % puo' comparire su piu' corpi).
        // Materiali non presenti nel dizionario -> lista vuota (nessun dato fonte per loro).
        public static List<(string Corpo, double Percentuale)> PerMateriale(string materiale)
        {
            // A new list on each call, so the table is never exposed or altered through the
            // result.
            var risultato = new List<(string Corpo, double Percentuale)>();
            // Null, empty or blank input returns the empty list without scanning.
            if (string.IsNullOrWhiteSpace(materiale)) return risultato;
            // Linear scan over every body and every entry, matching the material
            // case-insensitively but with no trimming or aliasing. For example, "iron" matches
            // twelve bodies, from Vatra at 43.5 down to Glaciem Ring and Keeger Belt at 13.8.
            foreach (var kv in dati)
                foreach (var voce in kv.Value)
                    if (string.Equals(voce.Materiale, materiale, StringComparison.OrdinalIgnoreCase))
                        risultato.Add((kv.Key, voce.Percentuale));
            // Comparing b to a gives descending order, so for Iron, Vatra 43.5 comes first, then
            // Bloom 35.8 and Lyria 34.8. List.Sort is not stable, so bodies with equal values,
            // such as Pyro I, Monox and Calliope at 32.7, may come back in any relative order.
            risultato.Sort((a, b) => b.Percentuale.CompareTo(a.Percentuale));
            return risultato;
        }

        /// <summary>
        /// Body name to material and percentage pairs, with a case-insensitive key comparer. A
        /// body's values need not sum to 100; Glaciem Ring totals 88. Static initializers run
        /// before PerMateriale can be called, so the table is always filled when it is read.
        /// </summary>
        private static readonly Dictionary<string, List<(string Materiale, double Percentuale)>> dati =
            new Dictionary<string, List<(string, double)>>(StringComparer.OrdinalIgnoreCase)
        {
            { "Breaker Stations Large Geode",      new() { ("Savrilium", 100.0) } },
            { "Glaciem Ring",                      new() { ("Torite",28.5),("Bexalite",18.0),("Ice",13.9),("Aluminum",13.8),("Iron",13.8) } },
            { "Keeger Belt",                       new() { ("Torite",28.5),("Bexalite",18.0),("Ice",13.9),("Aluminum",13.8),("Iron",13.8) } },
            { "Pyro Deep Space Asteroids",         new() { ("Torite",28.5),("Aluminum",14.9),("Corundum",14.9),("Quartz",14.9),("Tin",14.9) } },
            { "Pyro I",                            new() { ("Iron",32.7) } },
            { "Monox",                             new() { ("Hephaestanite",32.7),("Iron",32.7) } },
            { "Bloom",                             new() { ("Quartz",35.8),("Iron",35.8) } },
            { "Ignis",                             new() { ("Tin",36.0),("Silicon",36.0) } },
            { "Vatra",                             new() { ("Iron",43.5),("Silicon",36.0) } },
            { "Adir",                              new() { ("Tungsten",28.5),("Silicon",26.8) } },
            { "Fairo",                             new() { ("Aslarite",28.5),("Iron",26.8) } },
            { "Fuego",                             new() { ("Hephaestanite",26.8),("Iron",26.8) } },
            { "Vuur",                              new() { ("Aslarite",26.8),("Iron",26.8) } },
            { "Terminus",                          new() { ("Ice",28.2),("Copper",28.2) } },
            { "Aaron Halo",                        new() { ("Beryl",18.0),("Aslarite",14.2),("Titanium",14.2),("Ice",10.4),("Silicon",10.3) } },
            { "Calliope",                          new() { ("Iron",32.7),("Agricium",32.6) } },
            { "Clio",                              new() { ("Ice",48.0),("Copper",48.0) } },
            { "Euterpe",                           new() { ("Ice",49.0),("Copper",49.0) } },
            { "Hurston",                           new() { ("Aluminum",44.0),("Tin",44.0) } },
            { "Ita",                               new() { ("Tin",34.8),("Aluminum",34.7) } },
            { "Lyria",                             new() { ("Iron",34.8) } },
            { "Magda",                             new() { ("Aluminum",34.8) } },
            { "Wala",                              new() { ("Laranite",28.5) } },
            { "Yela",                              new() { ("Agricium",28.5),("Silicon",25.8) } },
            { "Yela Asteroid Belt",                new() { ("Titanium",28.5),("Iron",28.5),("Ice",28.5),("Copper",28.5),("Ouratite",18.0) } },
            { "microTech",                         new() { ("Copper",32.7),("Aluminum",27.3) } },
            { "Aberdeen",                          new() { ("Corundum",29.8) } },
        };
    }
}

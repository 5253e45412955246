// ================================================================
// CLASSE DATABASE
// Gestisce tutte le operazioni sul database SQLite locale
// Crea il DB se non esiste, salva e legge i materiali
// ================================================================
using System;
using System.Data;
using System.Data.SQLite;

namespace NexusTradeManager
{
    public static class Database
    {
        // Connection string costruita dinamicamente in base al PC dell'utente
        private static readonly string connectionString = CostruisciConnectionString();

        private static string CostruisciConnectionString()
        {
            string cartella = System.IO.Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "NexusTradeManager"
            );
            // Does nothing if the folder already exists; SQLite creates the file itself on the
            // first Open but not the folder.
            System.IO.Directory.CreateDirectory(cartella);
            string percorso = System.IO.Path.Combine(cartella, "NexusTrade.db");
            return $"Data Source={percorso};Version=3;";
        }

        // ================================================================
        // INIZIALIZZA IL DATABASE
        // Crea il file NexusTrade.db e la tabella Materials se non esistono
        // ================================================================
        public static void Initialize()
        {
            using (var conn = new SQLiteConnection(connectionString))
            {
                conn.Open();
                // IF NOT EXISTS makes this safe to call on every start; an existing table with a
                // different schema is left as is.
                string createTable = @"
            CREATE TABLE IF NOT EXISTS Materials
            (
                Id INTEGER PRIMARY KEY AUTOINCREMENT,
                Materiale TEXT NOT NULL,
                BuyPrice REAL NOT NULL,
                SellPrice REAL NOT NULL
            );";
                // Each method opens and closes its own connection, so calls are independent and
                // share no transaction.
                using (var cmd = new SQLiteCommand(createTable, conn))
                    cmd.ExecuteNonQuery();
            }
        }
        // ================================================================
        // AGGIUNGI MATERIALE
        // Riceve nome, prezzo acquisto e prezzo vendita
        // Salva tutto nel database SQLite
        // ================================================================
        public static void AggiungiMateriale(string materiale, double buyPrice, double sellPrice)
        {
            using (var conn = new SQLiteConnection(connectionString))
            {
                conn.Open();
                string query = @"
            INSERT INTO Materials
            (
                Materiale,
                BuyPrice,
                SellPrice
            )
            VALUES
            (
                @materiale,
                @buyPrice,
                @sellPrice
            );";
                using (SQLiteCommand cmd = new SQLiteCommand(query, conn))
                {
                    // Parameters keep names containing quotes from breaking the SQL.
                    cmd.Parameters.AddWithValue("@materiale", materiale);
                    cmd.Parameters.AddWithValue("@buyPrice", buyPrice);
                    cmd.Parameters.AddWithValue("@sellPrice", sellPrice);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        // ================================================================
        // CARICA MATERIALI
        // Legge tutti i materiali dal database in ordine inverso (più recenti prima)
        // Restituisce un DataTable
        // ================================================================
        public static DataTable CaricaMateriali()
        {
            using (var conn = new SQLiteConnection(connectionString))
            {
                conn.Open();
                SQLiteDataAdapter adapter =
                    new SQLiteDataAdapter("SELECT * FROM Materials ORDER BY Id DESC", conn);
                DataTable dt = new DataTable();
                // Fill loads every row into memory; the table stays usable after the connection
                // closes.
                adapter.Fill(dt);
                return dt;
            }
        }
    }
}

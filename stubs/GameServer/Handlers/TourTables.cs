// Game server stand-in: the client's tables of the tournaments, the world tour and the players' progress
// (Resources/Parameters/<name>.json beside the program), read once each.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace GameServer.Handlers
{
    public static class TourTables
    {
        const string Folder = "Resources/Parameters";

        static readonly Dictionary<string, object> _loaded = new Dictionary<string, object>();

        public static T Load<T>(string name)
        {
            lock (_loaded)
            {
                object table;
                if (!_loaded.TryGetValue(name, out table))
                {
                    table = JsonSerializer.Deserialize<T>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, Folder, name + ".json")));
                    _loaded.Add(name, table);
                }
                return (T)table;
            }
        }
    }
}
